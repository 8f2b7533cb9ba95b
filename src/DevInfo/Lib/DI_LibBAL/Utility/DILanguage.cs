using System;
using System.Collections.Generic;
using System.Xml;

namespace DevInfo.Lib.DI_LibBAL.Utility
{
    /// <summary>
    /// The open language file: its captions and messages by key, and whether it is written right
    /// to left. A language file is a root element with an RTL attribute and one String element per
    /// key: &lt;Language RTL="false"&gt;&lt;String Key="PAGE"&gt;Page&lt;/String&gt;&lt;/Language&gt;.
    /// </summary>
    public static class DILanguage
    {
        // English text for the keys the program asks for whether or not a language file is open.
        private static readonly Dictionary<string, string> EnglishStrings = new Dictionary<string, string>
        {
            { "PAGE", "Page" }, { "ADVMAP_CUSTOM", "Custom" }, { "NEW", "New" }, { "DELETE", "Delete" },
            { "SAVE", "Save" }, { "ADD", "Add" }, { "MSG_SELECT_GALLERY_PATH", "Select a gallery folder." }
        };

        private static Dictionary<string, string> LanguageStrings = new Dictionary<string, string>();
        private static string LanguageFileNameWPath = string.Empty;
        private static bool _IsRTL = false;

        public static bool IsRTL
        {
            get { return _IsRTL; }
        }

        /// <summary>
        /// The language file that is open, or an empty string before one is opened.
        /// </summary>
        public static string GetLanguageFile()
        {
            return LanguageFileNameWPath;
        }

        public static void Open(string languageFileNameWPath)
        {
            bool isRTL;

            LanguageStrings = ReadStrings(languageFileNameWPath, out isRTL);
            LanguageFileNameWPath = languageFileNameWPath;
            _IsRTL = isRTL;
        }

        /// <summary>
        /// The open language file's text for the key; else the English text; else the key itself.
        /// </summary>
        public static string GetLanguageString(string key)
        {
            string text;

            if (LanguageStrings.TryGetValue(key, out text) || EnglishStrings.TryGetValue(key, out text))
            {
                return text;
            }

            return key;
        }

        internal static Dictionary<string, string> ReadStrings(string languageFileNameWPath, out bool isRTL)
        {
            Dictionary<string, string> strings = new Dictionary<string, string>();
            XmlDocument language = new XmlDocument();

            language.Load(languageFileNameWPath);
            isRTL = string.Equals(language.DocumentElement.GetAttribute("RTL"), "true", StringComparison.OrdinalIgnoreCase);

            foreach (XmlElement item in language.DocumentElement.SelectNodes("String"))
            {
                strings[item.GetAttribute("Key")] = item.InnerText;
            }

            return strings;
        }
    }
}
