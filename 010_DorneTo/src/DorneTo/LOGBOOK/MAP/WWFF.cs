/*
 * Holds a string pool separate from the SOTA one but working the same way, and the readonly record
 * for one flora and fauna reference. INIT turns each record's reference, name and country into an
 * index entry's Code, Name and Note.
 */
using System;
using System.Collections.Generic;

namespace DorneTo.LOGBOOK.MAP
{
    public static class StringCachePoolWWFF
    {
        private static readonly Dictionary<string, string> _pool =
            new Dictionary<string, string>(StringComparer.Ordinal);

        public static string Get(string s)
        {
            if (string.IsNullOrEmpty(s)) return string.Empty;
            // The assignment expression stores s and also yields it, so a first sighting returns
            // the same instance it has just pooled.
            return _pool.TryGetValue(s, out string cached) ? cached : (_pool[s] = s);
        }

        public static void Clear() => _pool.Clear();

        public static int Count => _pool.Count;
    }

    public readonly struct wwFloraFaunaField
    {
        public readonly string reference;
        public readonly string name;
        public readonly string iaruLocator;
        public readonly double latitude;
        public readonly double longitude;
        public readonly string notes;
        public readonly string country;
        public readonly int qsoCount;
        public readonly DateTime lastAct;

        /// <summary>
        /// The parameter order differs from the field order: latitude comes before longitude, and
        /// the locator comes last, so callers must match this order.
        /// </summary>
        public wwFloraFaunaField(string _reference,
                string _name,
                double _latitude,
                double _longitude,
                string _notes,
                string _country,
                int _qsoCount,
                DateTime _lastAct,
                string _iaru)
        {
            reference = _reference;
            name = _name;
            latitude = _latitude;
            longitude = _longitude;
            notes = _notes;
            country = _country;
            qsoCount = _qsoCount;
            lastAct = _lastAct;
            iaruLocator = _iaru;
        }
    }
}
