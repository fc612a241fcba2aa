namespace DAL.enums
{
    /// <summary>
    /// Supported Databases
    /// </summary>
    public enum DatabaseTypes
    {
        /// <summary>
        /// The values are fixed numbers, so reordering the members would change any stored values.
        /// </summary>
        MSSQL = 0,
        MySQL = 1,
    }
}
