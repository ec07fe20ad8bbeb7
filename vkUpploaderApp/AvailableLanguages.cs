/*
 * Holds a fixed list of supported culture codes with their display names, built once by the static
 * constructor, and looks up a name from its code by a linear search.
 */
using System.Collections.Generic;
using vkUpploaderLib;

namespace vkUpploaderApp
{
    public static class AvailableLanguages
    {
        public static IList<KeyValuePair<string, string>> Languages;

        static AvailableLanguages()
        {
            Languages = new List<KeyValuePair<string, string>>();
            Languages.Add(new KeyValuePair<string, string>("en", "English"));
            Languages.Add(new KeyValuePair<string, string>("ru", "Русский (Russian)"));
        }

        public static string GetName(string culture)
        {
            // This is an exact, case-sensitive match on the code, so a code that is unknown or
            // null returns null.
            foreach (var kvp in Languages)
            {
                if(kvp.Key == culture)
                    return kvp.Value;
            }
            return null;
        }

    }
}
