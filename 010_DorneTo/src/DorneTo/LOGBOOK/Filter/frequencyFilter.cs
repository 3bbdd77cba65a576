namespace DorneTo.LOGBOOK.Filter
{
    /// <summary>
    /// The main window's first run of a new version sets newVersion when it removes the old
    /// version's firstRun keys.
    /// </summary>
    public static class frequencyFilter
    {
        public static bool newVersion = false;
    }
}
