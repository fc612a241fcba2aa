namespace DAL.enums
{
    /// <summary>
    /// Table Access Columns
    /// </summary>
    public enum TableColumns
    {
        /// <summary>
        /// Positions in the result row; they must match the query's column order.
        /// </summary>
        Name = 0,
        ObjectID = 1,
        CreateDate = 2,
        ModifyDate = 3,
        SchemaName = 4,
        Description = 5
    }
}
