// Replacement for I2 Localization's LocalizationManager, which can't be had here. It reads the
// languages and terms from the language source that ships with the game's scripts,
// Resources/I2Languages.csv: a header of Key and the language names, then a term a line.
using System;
using System.Collections.Generic;
using System.IO;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		private static List<string> languages;

		private static Dictionary<string, string[]> terms;

		private static string current;

		/// <summary>
		/// The first language of the source until another is set; a language that the source lacks
		/// is not taken.
		/// </summary>
		public static string CurrentLanguage
		{
			get
			{
				LoadSource();
				return current;
			}
			set
			{
				current = Find(value, true) ?? CurrentLanguage;
			}
		}

		/// <summary>
		/// With AllowDiscardingRegion, "English (Canada)" finds English. The source is read on first
		/// use, whatever Initialize says.
		/// </summary>
		public static bool HasLanguage(string Language, bool AllowDiscardingRegion = true, bool Initialize = true)
		{
			return Find(Language, AllowDiscardingRegion) != null;
		}

		/// <summary>
		/// The source's name for the language, or null.
		/// </summary>
		private static string Find(string language, bool allowDiscardingRegion)
		{
			LoadSource();
			int region = language == null ? -1 : language.IndexOf(" (");
			string name = allowDiscardingRegion && region > 0 ? language.Substring(0, region) : language;
			return languages.Contains(language) ? language : languages.Contains(name) ? name : null;
		}

		/// <summary>
		/// The term in the current language, or null when the source lacks it.
		/// </summary>
		public static string GetTermTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0)
		{
			LoadSource();
			return terms.TryGetValue(Term, out string[] row) ? row[languages.IndexOf(current) + 1] : null;
		}

		private static void LoadSource()
		{
			if (languages != null)
			{
				return;
			}
			string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.csv"));
			languages = new List<string>(lines[0].Split(','));
			languages.RemoveAt(0);
			terms = new Dictionary<string, string[]>();
			for (int i = 1; i < lines.Length; i++)
			{
				string[] row = lines[i].Split(',');
				terms[row[0]] = row;
			}
			current = languages[0];
		}

		internal static void Reset()
		{
			current = languages?[0];
		}
	}
}
