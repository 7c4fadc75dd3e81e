namespace SolmeTix
{
	/// <summary>
	/// Global language setting and the current language's translations, which the app fills.
	/// </summary>
	public static class Language
	{
		public static bool TranslationEnabled { get; set; }

		public static IDictionary<string, string> Translations { get; } = new Dictionary<string, string>();

		/// <summary>
		/// The text's translation, else the text itself; null stays null.
		/// </summary>
		public static string Translate(string text)
			=> text != null && Translations.TryGetValue(text, out var translation) ? translation : text;
	}
}
