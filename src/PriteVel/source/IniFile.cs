using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace PriteVel
{
	/// <summary>A plain INI file: sections of key=value lines.</summary>
	public class IniFile
	{
		private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();

		/// <summary>
		/// Names are compared case-sensitively; a section is made with its first key, and setting a
		/// key again replaces its value.
		/// </summary>
		public void SetKeyValue(string section, string key, string value)
		{
			Dictionary<string, string> keys;
			if (!this.sections.TryGetValue(section, out keys))
			{
				keys = new Dictionary<string, string>();
				this.sections.Add(section, keys);
			}
			keys[key] = value;
		}

		/// <summary>A secret such as a document password, encrypted for the current user (DPAPI) as Base64: no file holds it in plain text.</summary>
		public static string Protect(string secret)
		{
			// Null and empty give an empty string. Only the same Windows user can decrypt the
			// result, and Base64 keeps it on one line of the file.
			return string.IsNullOrEmpty(secret) ? string.Empty : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(secret), null, DataProtectionScope.CurrentUser));
		}

		public void Save(string path)
		{
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, Dictionary<string, string>> section in this.sections)
			{
				text.AppendLine("[" + section.Key + "]");
				foreach (KeyValuePair<string, string> key in section.Value)
				{
					text.AppendLine(key.Key + "=" + key.Value);
				}
				text.AppendLine();
			}
			// Replaces any file already at the path.
			File.WriteAllText(path, text.ToString());
		}
	}
}
