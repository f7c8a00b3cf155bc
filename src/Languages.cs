/*
 * Maps language names to cultures. GetAllLanguages lists the choices with the placeholder
 * "Language" first, NormalizeLanguage folds input case-insensitively onto one of those three
 * strings, and GetDesiredCulture turns a recognised name into a CultureInfo.
 */
using System.Collections.Generic;

namespace SharedChests
{
    internal static class Languages
    {
        public static IEnumerable<string> GetAllLanguages()
        {
            yield return "Language";
            yield return "English";
            yield return "简体中文";
        }

        public static System.Globalization.CultureInfo GetDesiredCulture(string language)
        {
            if ("简体中文".Equals(language, System.StringComparison.OrdinalIgnoreCase))
                return new System.Globalization.CultureInfo("zh-CHS");
            if ("English".Equals(language, System.StringComparison.OrdinalIgnoreCase))
                return new System.Globalization.CultureInfo("en");
            // Null for the placeholder, any unknown name, or null input, because Equals on a
            // literal returns false for null.
            return null;
        }

        public static string NormalizeLanguage(string language)
        {
            if ("简体中文".Equals(language, System.StringComparison.OrdinalIgnoreCase))
                return "简体中文";
            if ("English".Equals(language, System.StringComparison.OrdinalIgnoreCase))
                return "English";
            // Unrecognised or null input falls back to the placeholder entry.
            return "Language";
        }
    }
}
