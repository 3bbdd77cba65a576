/*
 * Lists the three element kinds: background, text and rectangle.
 */
namespace DorneTo.LOGBOOK.IMPORT_EXPORT
{
    public enum elType { BACKGROUND, TEXT, RECTANGLE };
}
