namespace DAL.enums
{
    /// <summary>
    /// Columns Details returned by Database Stored Procedure
    /// </summary>
    public enum ColumnColumns
    {
        /// <summary>
        /// These values are column positions in the returned result set, so their order must match
        /// the query.
        /// </summary>
        COLUMN_NAME = 0,
        COLUMN_ID = 1,
        IS_NULLABLE = 2,
        DATATYPE = 3,
        MAXLENGTH = 4,
        PRECISION = 5,
        SCALE = 6,
        IS_IDENTITY = 7,
        EXTENDED_PROPERTY_VALUE = 8,
        DEFAULT_DEFINITION = 9,
        IS_PK_COLUMN = 10,
        ForeignKey_Name = 11
    }
}
