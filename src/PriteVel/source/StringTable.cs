using System.Collections.Generic;

/// <summary>The program's string table: texts by id, read through Get and amd alike.</summary>
internal static class StringTable
{
	private static readonly Dictionary<int, string> Texts = new Dictionary<int, string>
	{
		{ 0xca8, "eng" },
		{ 0x1803, "\"" },
	};

	public static string Get(int id)
	{
		string text;
		return Texts.TryGetValue(id, out text) ? text : string.Empty;
	}
}
