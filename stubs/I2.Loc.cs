// Stand-in for the I2 Localization plug-in's LocalizationManager: the languages offered and the
// current one. Not the plug-in's own code.
using System.Collections.Generic;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		/// <summary>
		/// The languages the game offers, filled by whoever plays the game's language source.
		/// </summary>
		public static List<string> Languages = new List<string>();

		public static string CurrentLanguage { get; set; }

		/// <summary>
		/// With allowDiscardingRegion, "English (Canada)" is offered when "English" is. The stand-in
		/// has nothing to initialise.
		/// </summary>
		public static bool HasLanguage(string language, bool allowDiscardingRegion, bool initialize)
		{
			if (Languages.Contains(language))
				return true;
			int region = language.IndexOf(" (");
			return allowDiscardingRegion && region > 0 && Languages.Contains(language.Substring(0, region));
		}
	}
}
