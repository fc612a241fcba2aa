/*
 * Zero-based field positions for stored procedure parameter rows. The names follow those of
 * INFORMATION_SCHEMA.PARAMETERS, with Description added at 12.
 */
namespace DAL.enums
{
    /// <summary>
    /// StoredProcedure Parameter Access Columns
    /// </summary>
    public enum ParameterColumns
    {
        ORDINAL_POSITION = 0,
        PARAMETER_MODE = 1,
        IS_RESULT = 2,
        AS_LOCATOR = 3,
        PARAMETER_NAME = 4,
        DATA_TYPE = 5,
        CHARACTER_MAXIMUM_LENGTH = 6,
        NUMERIC_PRECISION = 7,
        NUMERIC_SCALE = 8,
        DATETIME_PRECISION = 9,
        INTERVAL_TYPE = 10,
        INTERVAL_PRECISION = 11,
        Description = 12
    }
}
