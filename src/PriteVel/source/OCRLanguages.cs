/*
 * Holds code and label pairs in a two-column table: GetAvailableLanguages returns the codes in
 * table order, and GetLabelByCode maps a code back to its label.
 */
using System.Collections.Generic;

namespace PriteVel
{
	/// <summary>The OCR language codes the panels offer, and their labels.</summary>
	public static class OCRLanguages
	{
		private static readonly string[,] Languages = new string[,]
		{
			{ "eng", "English" },
		};

		public static List<string> GetAvailableLanguages()
		{
			List<string> codes = new List<string>();
			for (int i = 0; i < Languages.GetLength(0); i++)
			{
				codes.Add(Languages[i, 0]);
			}
			return codes;
		}

		public static string GetLabelByCode(string code)
		{
			for (int i = 0; i < Languages.GetLength(0); i++)
			{
				if (Languages[i, 0] == code)
				{
					return Languages[i, 1];
				}
			}
			// An unknown code comes back unchanged, so "deu" gives "deu".
			return code;
		}
	}
}
