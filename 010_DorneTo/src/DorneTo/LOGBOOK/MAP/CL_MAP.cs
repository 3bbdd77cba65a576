/*
 * Two enums: which program a field belongs to, and default or custom.
 */
namespace DorneTo.LOGBOOK.MAP
{
    public enum ProgramFieldName { POTA, SOTA, WWFF, FIELD_DAY}
    public enum ProgramFieldType { DEFAULT, CUSTOM }
}
