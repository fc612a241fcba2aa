/*
 * Holds the codes that the SQL Server command texts splice into T-SQL, each written between N'...'
 * quotes: sys.objects.type values, and the level type names given to the extended-property
 * procedures.
 */
namespace DAL.SQLServer
{
    /// <summary>
    /// sys.objects.type codes.
    /// </summary>
    public static class SysObjectTypes
    {
        public const string USER_TABLE = "U";
        public const string VIEW = "V";
        /// <summary>
        /// getParameters passes this as the object type when it reads procedure parameters.
        /// </summary>
        public const string SQL_STORED_PROCEDURE = "P";
        public const string EXTENDED_STORED_PROCEDURE = "X";
        public const string SCALAR_FUNCTION = "FN";
        public const string INLINED_TABLE_FUNCTION = "IF";
        public const string AGGREGATE = "AF";
        public const string TRIGGER = "TR";
    }

    /// <summary>
    /// Level types taken by the extended property procedures.
    /// </summary>
    public static class Level0ObjectTypes
    {
        public const string SCHEMA = "SCHEMA";
    }

    public static class Level1ObjectTypes
    {
        public const string TABLE = "TABLE";
        public const string VIEW = "VIEW";
        public const string PROCEDURE = "PROCEDURE";
        public const string FUNCTION = "FUNCTION";
        public const string AGGREGATE = "AGGREGATE";
    }

    public static class Level2ObjectTypes
    {
        public const string COLUMN = "COLUMN";
        public const string PARAMETER = "PARAMETER";
        public const string TRIGGER = "TRIGGER";
    }
}
