/*
 * Looks up translated UI text by key for the session's language. L offers the short calls.
 * LocaleHelper loads each locale's Translations rows once into a shared case-insensitive cache and
 * falls back from the user's locale to EN, then to the key itself. LocalizationService supplies
 * the session culture, and InvalidateCache empties the cache so the next lookup reloads from the
 * database.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using bravator.Localization;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// Translated UI strings from the Translations table; a key with no translation shows the key.
    /// </summary>
    public static class L
    {
        public static string __(this string key)
        {
            // Uses the current request's context, so outside a request the default culture
            // applies.
            return __(key, HttpContext.Current);
        }

        public static string __(this string key, HttpContext context)
        {
            return LocaleHelper.Translate(key, LocaleHelper.LocaleOf(LocalizationService.GetUserCulture(context)));
        }

        public static string GetEN(string key)
        {
            return LocaleHelper.Translate(key, "EN");
        }

        public static string[] GetAll(string[] keys)
        {
            var locale = LocaleHelper.LocaleOf(LocalizationService.GetUserCulture());
            return keys.Select(k => LocaleHelper.Translate(k, locale)).ToArray();
        }
    }

    public static class LocaleHelper
    {
        private static readonly ConcurrentDictionary<string, Dictionary<string, string>> cache =
            new ConcurrentDictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        internal static string LocaleOf(CultureInfo culture)
        {
            // Example: en-US gives EN and de-DE gives DE, so regional variants share one set of
            // translations.
            return culture.TwoLetterISOLanguageName.ToUpperInvariant();
        }

        private static Dictionary<string, string> Load(string locale)
        {
            // Each locale is loaded once and reused until InvalidateCache; under concurrent first
            // use the factory may run more than once, but only one dictionary is kept.
            return cache.GetOrAdd(locale, loc =>
            {
                var dict = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using (var db = new CymeToDataContext())
                {
                    // Rows are read in nLineNumber order and the first row for a key wins, matched
                    // without regard to case; rows without a key are skipped.
                    foreach (var t in db.Translations.Where(t => t.cLocale == loc && t.lActive != 0 && t.lDeleted == 0)
                                                     .OrderBy(t => t.nLineNumber).Select(t => new { t.cKey, t.mValue }))
                    {
                        if (t.cKey != null && !dict.ContainsKey(t.cKey))
                            dict[t.cKey] = t.mValue;
                    }
                }
                return dict;
            });
        }

        internal static string Translate(string key, string locale)
        {
            if (string.IsNullOrEmpty(key))
                return key;
            string value;
            // Example: a key missing in DE but present in EN returns the English text, and a key
            // missing in both returns the key.
            if (Load(locale).TryGetValue(key, out value) || Load("EN").TryGetValue(key, out value))
                return value;
            return key;
        }

        public static CultureInfo GetUserLocale()
        {
            return LocalizationService.GetUserCulture();
        }

        /// <summary>
        /// The user's translations over the English ones, for the client.
        /// </summary>
        public static Dictionary<string, string> GetDictionary()
        {
            // Starting from a copy of the English set guarantees every key is present; entries in
            // the user's locale then replace their English counterparts.
            var result = new Dictionary<string, string>(Load("EN"), StringComparer.OrdinalIgnoreCase);
            foreach (var pair in Load(LocaleOf(GetUserLocale())))
                result[pair.Key] = pair.Value;
            return result;
        }

        public static void InvalidateCache()
        {
            cache.Clear();
        }

        /// <summary>
        /// The key whose translation is the given text (user's language, then English), else the text.
        /// </summary>
        public static string GetLocaleKey(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            foreach (var locale in new[] { LocaleOf(GetUserLocale()), "EN" })
            {
                // A default KeyValuePair has a null Key, which is how a missing match is detected.
                var key = Load(locale).FirstOrDefault(p => string.Equals(p.Value, text, StringComparison.OrdinalIgnoreCase)).Key;
                if (key != null)
                    return key;
            }
            return text;
        }

        /// <summary>
        /// The stored combo text of table/column that is, or translates to, the given text; null if none.
        /// </summary>
        public static string GetDropdownKey(CymeToDataContext db, string table, string column, string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            var items = db.ComboData.Where(c => c.cModel == table && c.cField == column && c.lDeleted == 0)
                                    .Select(c => c.AvailableComboData.cText).Distinct().ToList();
            // A stored text equal to the input, ignoring case, takes precedence over one whose
            // translation matches.
            return items.FirstOrDefault(c => string.Equals(c, text, StringComparison.OrdinalIgnoreCase))
                ?? items.FirstOrDefault(c => string.Equals(L.__(c), text, StringComparison.OrdinalIgnoreCase));
        }
    }
}

namespace bravator.Localization
{
    public static class LocalizationService
    {
        private static readonly CultureInfo defaultCulture = CultureInfo.GetCultureInfo("en-US");

        public static CultureInfo GetDefaultCulture()
        {
            return defaultCulture;
        }

        /// <summary>
        /// The session's language (set at the first request of a session), else the default.
        /// </summary>
        public static CultureInfo GetUserCulture(HttpContext context = null)
        {
            context = context ?? HttpContext.Current;
            // No context, no session, or a lang value that is not a CultureInfo each yield en-US.
            return (context?.Session?["lang"] as CultureInfo) ?? defaultCulture;
        }
    }
}
