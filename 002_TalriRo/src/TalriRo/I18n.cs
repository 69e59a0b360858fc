using System.Collections.Generic;

namespace TalriRo
{
    /// <summary>
    /// Captions looked up by key; a key without a caption is shown as it is.
    /// </summary>
    public static class I18n
    {
        private static IDictionary<string, string> store = new Dictionary<string, string>();

        public static void Override(IDictionary<string, string> captions)
        {
            store = captions ?? new Dictionary<string, string>();
        }

        public static string Get(string key)
        {
            string text;
            return key != null && store.TryGetValue(key, out text) ? text : key;
        }
    }
}
