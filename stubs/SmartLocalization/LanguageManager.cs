// A small stand-in for SmartLocalization's LanguageManager: only what this game calls
// (the lazily created Instance and ChangeLanguage), plus the current language code so callers can read it.
namespace SmartLocalization
{
    public class LanguageManager
    {
        private static LanguageManager instance;

        public static LanguageManager Instance
        {
            get { return instance ?? (instance = new LanguageManager()); }
        }

        /// <summary>The code of the current language (null until ChangeLanguage is called).</summary>
        public string CurrentLanguage { get; private set; }

        public void ChangeLanguage(string languageCode)
        {
            CurrentLanguage = languageCode;
        }
    }
}
