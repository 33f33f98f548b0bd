using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DiscInstaller
{
    /// <summary>
    /// The wizard's texts in the current language. Each language ships as one plain strings file
    /// beside the program, Strings\&lt;language&gt;.txt, with a "key=text" line for each text.
    /// </summary>
    public class StringHandler
    {
        private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        public StringHandler()
        {
            SetLanguage("en");
        }

        /// <summary>
        /// The code of the current language, e.g. "en".
        /// </summary>
        public string Language { get; private set; }

        private static string StringsFolder
        {
            get { return Path.Combine(Application.StartupPath, "Strings"); }
        }

        /// <summary>
        /// The codes of the languages that ship, in the order of their names.
        /// </summary>
        public static string[] Languages()
        {
            return Directory.GetFiles(StringsFolder, "*.txt")
                .Select(Path.GetFileNameWithoutExtension)
                .OrderBy(DisplayName, StringComparer.CurrentCulture)
                .ToArray();
        }

        /// <summary>
        /// The language's name in that language, e.g. "Deutsch" for "de".
        /// </summary>
        public static string DisplayName(string language)
        {
            return CultureInfo.GetCultureInfo(language).NativeName;
        }

        public void SetLanguage(string language)
        {
            _strings.Clear();
            foreach (string line in File.ReadAllLines(Path.Combine(StringsFolder, language + ".txt"), Encoding.UTF8))
            {
                int equals = line.IndexOf('=');
                if (equals > 0)
                    _strings[line.Substring(0, equals)] = line.Substring(equals + 1);
            }
            Language = language;
        }

        /// <summary>
        /// The text of the key in the current language; the key itself when the language lacks it.
        /// </summary>
        public string Get(string key)
        {
            string text;
            return _strings.TryGetValue(key, out text) ? text : key;
        }
    }
}
