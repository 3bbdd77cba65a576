/*
 * Keeps one process-wide, unlocked ordinal pool that returns the first-seen instance of each equal
 * string. Null and empty input map to string.Empty. Clear empties the pool, and Count reports its
 * size.
 */
using System;
using System.Collections.Generic;

namespace DorneTo.LOGBOOK.MAP
{
    public static class StringCachePoolSota
    {
        private static readonly Dictionary<string, string> _pool =
            new Dictionary<string, string>(StringComparer.Ordinal);

        public static string Get(string s)
        {
            if (string.IsNullOrEmpty(s)) return string.Empty;

            if (_pool.TryGetValue(s, out string cached))
                return cached;

            // pierwszy raz → zapisz i zwróć
            _pool[s] = s;
            return s;
        }

        public static void Clear() => _pool.Clear();

        public static int Count => _pool.Count;
    }
}
