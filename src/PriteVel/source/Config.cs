/*
 * Keeps the viewer settings as properties, each stored as a child element of the same name under a
 * Config root in one XML file; the constructor loads them and Save writes them all back,
 * converting through each property's TypeConverter in invariant culture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;

namespace PriteVel
{
	/// <summary>The viewer's settings, read when created and written by Save() to one XML file in the user's application data.</summary>
	public class Config
	{
		public static string FileName = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PriteVel"), "Config.xml");

		public Config()
		{
			// Set first because a failed load returns early; the bools default to false.
			this.LastOpenFolder = string.Empty;
			this.LastSaveFolder = string.Empty;
			XmlDocument document = new XmlDocument();
			try
			{
				document.Load(FileName);
			}
			catch (Exception)
			{
				return; // a missing or unreadable file gives the defaults
			}
			foreach (PropertyInfo property in this.GetType().GetProperties())
			{
				// No element leaves the property at its default.
				XmlNode node = document.DocumentElement.SelectSingleNode(property.Name);
				try
				{
					if (node != null)
					{
						// A value that fails to convert is skipped alone; the other properties
						// still load.
						property.SetValue(this, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(node.InnerText), null);
					}
				}
				catch (Exception)
				{
				}
			}
		}

		public string LastOpenFolder { get; set; }

		public string LastSaveFolder { get; set; }

		public bool OpenOutputFile { get; set; }

		public bool OpenOutputFolder { get; set; }

		public bool ShowOpenFileOnStartup { get; set; }

		public bool ShowStartupMenu { get; set; }

		public bool MaximizeOnStart { get; set; }

		public bool IsMaximized { get; set; }

		public Rectangle WindowPlacement { get; set; }

		public void Save()
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = (XmlElement)document.AppendChild(document.CreateElement("Config"));
			foreach (PropertyInfo property in this.GetType().GetProperties())
			{
				string text = TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(property.GetValue(this, null));
				XmlNode element = root.AppendChild(document.CreateElement(property.Name));
				// An empty string makes an empty element, which reads back as an empty string.
				if (!string.IsNullOrEmpty(text))
				{
					element.InnerText = text;
				}
			}
			// Needed on the first save, when the PriteVel folder may not exist yet.
			Directory.CreateDirectory(Path.GetDirectoryName(FileName));
			document.Save(FileName);
		}
	}
}
