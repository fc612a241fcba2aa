using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Access Database Table Details
    /// </summary>
    public interface ITableAccess
    {
        /// <summary>
        /// Get Tables with the same schema as the connection.
        /// Filter the selection with the extendedPropertyName parameter or set the filter.
        /// </summary>
        List<Table> GetTables(string extendedPropertyname = null, string filter = null);

        /// <summary>
        /// Get single table that has the input name
        /// </summary>
        Table GetSingle(string extendedPropertyName, string tableName);
    }
}
