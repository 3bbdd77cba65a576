/*
 * Keeps four per-program settings, stored as XML in the configuration, and builds (Code, Name,
 * Note) lookup lists from either built-in data sets or custom CSV lists. LOAD reads the settings
 * and SAVE writes them. INIT runs on a BackgroundWorker and fills potaIndex, sotaIndex, wwffIndex
 * and fieldDayIndex from settings slots 0 to 3 in that order, checking for cancellation as it
 * goes. All state is static and shared across the program. Data sources are created the first time
 * INIT needs them and are reused on later calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorneTo.LOGBOOK.MAP
{
    /// <summary>
    /// One entry of a custom list. INIT copies Code and Name into the index tuple and stores
    /// Description as its Note.
    /// </summary>
    public readonly struct customField(string code, string name, double longitude, double latitude, string description)
    {
        public readonly string Code = code;
        public readonly string Name = name;
        public readonly double Longitude = longitude;
        public readonly double Latitude = latitude;
        public readonly string Description = description;
    }

    public class programField
    {
        public bool skipValidation;

        /// <summary>
        /// True when any of the four map or autocomplete flags is set. useDef and useCustom split
        /// the same test by source.
        /// </summary>
        public bool useDefOrCustom =>
            useDefaultForMap || useDefaultForAutocomplete || useCustomForMap || useCustomForAutocomplete;

        public bool useDef => useDefaultForMap || useDefaultForAutocomplete;

        public bool useCustom => useCustomForMap || useCustomForAutocomplete;

        /// <summary>
        /// INIT uses this to choose the branch. The flags count only inside the matching branch, so
        /// a DEFAULT setting with only custom flags set builds nothing.
        /// </summary>
        public ProgramFieldType fieldType = ProgramFieldType.DEFAULT;
        public bool useDefaultForMap = false;
        public bool useDefaultForAutocomplete = false;
        public bool useCustomForMap = false;
        public bool useCustomForAutocomplete = false;
        public string customMyFieldName = "";
        public string customTheirFieldName = "";
        /// <summary>
        /// Passed to the customFields constructor only when that source is first created.
        /// </summary>
        public string csvFileName = "";

        public programField()
        {
        }
    }
    
    public static class myFields
    {
        /// <summary>
        /// Null until INIT reaches the matching section. A section whose setting is off leaves its
        /// list untouched, including entries from an earlier INIT.
        /// </summary>
        public static List<(string Code, string Name, string Note)> sotaIndex;
        public static List<(string Code, string Name, string Note)> potaIndex;
        public static List<(string Code, string Name, string Note)> wwffIndex;
        public static List<(string Code, string Name, string Note)> fieldDayIndex;

        public static potaParks        pParks;
        public static sotaSummits      sSummits;
        public static wwFloraFauna     wwFloraF;
        public static customFields     customPota;
        public static customFields     customSota;
        public static customFields     customWWFF;
        public static customFields     customFieldDay;

        public static bool helpSpeeling;

        /// <summary>
        /// The position in this list picks the program: 0 pota, 1 sota, 2 wwff, 3 field day.
        /// </summary>
        public static List<programField> fields = new List<programField>(4);
        
        public static void LOAD()
        {
            // An empty stored value keeps the current list. A parse failure is logged and also
            // keeps the current list.
            string data = Config.ReadMultiLineValue("PROGRAMS", "PROGRAM_FIELDS", "");
            if (!string.IsNullOrEmpty(data))
            {
                try
                {
                    fields = (List<programField>)PROCKI.XmlToObject(typeof(List<programField>), data);
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                }
            }

            helpSpeeling = Config.ReadBoolValue("PROGRAMS", "helpSpeeling", helpSpeeling);

            // Padding to four entries keeps INIT's fields[0] to fields[3] in range. For example,
            // stored XML with two entries gets two defaults appended. Those defaults are DEFAULT
            // with every flag false, so INIT skips them.
            if (fields == null) fields = new List<programField>(4);
            while (fields.Count < 4) fields.Add(new programField());
        }

        public static void SAVE()
        {
            try
            {
                // Any exception from serializing or writing is logged and not rethrown.
                Config.WriteMultiLineValue("PROGRAMS", "PROGRAM_FIELDS", PROCKI.ObjectToXML(fields));
                Config.WriteValue("PROGRAMS", "helpSpeeling", helpSpeeling);
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
        }

        /// <summary>
        /// Pads the list to four entries like LOAD does, because INIT may run without LOAD. A
        /// cancellation found partway through returns at once, so the list being filled may hold
        /// only some entries.
        /// </summary>
        internal static void INIT(BackgroundWorker backgroundWorker1)
        {
            if (fields == null) fields = new List<programField>(4);
            while (fields.Count < 4) fields.Add(new programField());

            // Parks
            programField potaSetting = fields[0];
            if (potaSetting.fieldType == ProgramFieldType.DEFAULT && (potaSetting.useDefaultForMap || potaSetting.useDefaultForAutocomplete))
            {
                if (pParks == null) pParks = new potaParks();

                // The initial capacity comes from the source count. Reusing the list with Clear
                // keeps the same list object for anything already holding it.
                if (potaIndex == null) potaIndex = new List<(string Code, string Name, string Note)>(pParks.Parks.Count);
                else potaIndex.Clear();

                if (pParks.Loaded)
                {
                    foreach (potaPark park in pParks.Parks)
                    {
                        potaIndex.Add((park.parkCode, park.parkName, ""));
                        // Checked after every added entry, so a cancel request stops large sources
                        // quickly.
                        if (backgroundWorker1.CancellationPending) return;
                    }
                }
            }
            else if (potaSetting.fieldType == ProgramFieldType.CUSTOM && (potaSetting.useCustomForMap || potaSetting.useCustomForAutocomplete))
            {
                if (customPota == null) customPota = new customFields(potaSetting.csvFileName);

                if (potaIndex == null) potaIndex = new List<(string Code, string Name, string Note)>();
                else potaIndex.Clear();

                if (customPota.Loaded)
                {
                    foreach (customField field in customPota.Fields)
                    {
                        potaIndex.Add((field.Code, field.Name, field.Description));
                        if (backgroundWorker1.CancellationPending) return;
                    }
                }
            }

            // The check between sections stops INIT before it starts the next source.
            if (backgroundWorker1.CancellationPending) return;

            // Summits
            programField sotaSetting = fields[1];
            if (sotaSetting.fieldType == ProgramFieldType.DEFAULT && (sotaSetting.useDefaultForMap || sotaSetting.useDefaultForAutocomplete))
            {
                if (sSummits == null) sSummits = new sotaSummits();

                if (sotaIndex == null) sotaIndex = new List<(string Code, string Name, string Note)>(sSummits.Summits.Count);
                else sotaIndex.Clear();

                if (sSummits.Loaded)
                {
                    foreach (sotaSummit summit in sSummits.Summits)
                    {
                        // For summits the Note is the region name. For default parks it is empty,
                        // and for flora and fauna it is the country.
                        sotaIndex.Add((summit.SummitCode, summit.SummitName, summit.RegionName));
                        if (backgroundWorker1.CancellationPending) return;
                    }
                }
            }
            else if (sotaSetting.fieldType == ProgramFieldType.CUSTOM && (sotaSetting.useCustomForMap || sotaSetting.useCustomForAutocomplete))
            {
                if (customSota == null) customSota = new customFields(sotaSetting.csvFileName);

                if (sotaIndex == null) sotaIndex = new List<(string Code, string Name, string Note)>();
                else sotaIndex.Clear();

                if (customSota.Loaded)
                {
                    foreach (customField field in customSota.Fields)
                    {
                        sotaIndex.Add((field.Code, field.Name, field.Description));
                        if (backgroundWorker1.CancellationPending) return;
                    }
                }
            }

            if (backgroundWorker1.CancellationPending) return;

            // Flora & fauna
            programField wwffSetting = fields[2];
            if (wwffSetting.fieldType == ProgramFieldType.DEFAULT && (wwffSetting.useDefaultForMap || wwffSetting.useDefaultForAutocomplete))
            {
                if (wwFloraF == null) wwFloraF = new wwFloraFauna();

                if (wwffIndex == null) wwffIndex = new List<(string Code, string Name, string Note)>(wwFloraF.Fauna.Count);
                else wwffIndex.Clear();

                if (wwFloraF.Loaded)
                {
                    foreach (wwFloraFaunaField reference in wwFloraF.Fauna)
                    {
                        wwffIndex.Add((reference.reference, reference.name, reference.country));
                        if (backgroundWorker1.CancellationPending) return;
                    }
                }
            }
            else if (wwffSetting.fieldType == ProgramFieldType.CUSTOM && (wwffSetting.useCustomForMap || wwffSetting.useCustomForAutocomplete))
            {
                if (customWWFF == null) customWWFF = new customFields(wwffSetting.csvFileName);

                if (wwffIndex == null) wwffIndex = new List<(string Code, string Name, string Note)>();
                else wwffIndex.Clear();

                if (customWWFF.Loaded)
                {
                    foreach (customField field in customWWFF.Fields)
                    {
                        wwffIndex.Add((field.Code, field.Name, field.Description));
                        if (backgroundWorker1.CancellationPending) return;
                    }
                }
            }

            if (backgroundWorker1.CancellationPending) return;

            // Field day (custom list only)
            programField fieldDaySetting = fields[3];
            // Slot 3 has no built-in data set, so only a CUSTOM setting builds fieldDayIndex.
            if (fieldDaySetting.fieldType == ProgramFieldType.CUSTOM && (fieldDaySetting.useCustomForMap || fieldDaySetting.useCustomForAutocomplete))
            {
                if (customFieldDay == null) customFieldDay = new customFields(fieldDaySetting.csvFileName);

                if (fieldDayIndex == null) fieldDayIndex = new List<(string Code, string Name, string Note)>();
                else fieldDayIndex.Clear();

                if (customFieldDay.Loaded)
                {
                    foreach (customField field in customFieldDay.Fields)
                    {
                        fieldDayIndex.Add((field.Code, field.Name, field.Description));
                        if (backgroundWorker1.CancellationPending) return;
                    }
                }
            }
        }

        /// <summary>
        /// These report whether a source object exists and holds at least one entry. They look at
        /// the sources themselves, not at the index lists built from them.
        /// </summary>
        internal static bool pCustomLoaded()        => customPota     != null && customPota.Fields     is { Count: > 0 };
        internal static bool sCustomLoaded()        => customSota     != null && customSota.Fields     is { Count: > 0 };
        internal static bool wwFFCustomLoaded()     => customWWFF     != null && customWWFF.Fields     is { Count: > 0 };
        internal static bool pParksLoaded()         => pParks         != null && pParks.Parks          is { Count: > 0 };
        internal static bool wwFFLoaded()           => wwFloraF       != null && wwFloraF.Fauna        is { Count: > 0 };
        internal static bool fieldDayCustomLoaded() => customFieldDay != null && customFieldDay.Fields is { Count: > 0 };
    }
}
