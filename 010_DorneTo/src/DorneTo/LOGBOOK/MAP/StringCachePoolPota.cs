/*
 * Keeps one process-wide instance for each distinct string value: Get returns the first stored
 * instance and adds new values, while null and empty both map to string.Empty. Clear empties the
 * pool.
 */
using System;
using System.Collections.Generic;

namespace DorneTo.LOGBOOK.MAP
{
    public static class StringCachePoolPota
    {
        private static readonly Dictionary<string, string> _pool =
            new Dictionary<string, string>(StringComparer.Ordinal);

        public static string Get(string s)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;

            if (_pool.TryGetValue(s, out var v))
                return v;

            _pool[s] = s;
            return s;
        }

        // volitelné – pokud chceš cache per debug session
        public static void Clear()
        {
            _pool.Clear();
        }

        public static int Count => _pool.Count;
    }
}
