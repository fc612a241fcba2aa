using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Access Table or Views Columns
    /// </summary>
    public interface IColumnAccess
    {
        /// <summary>
        /// The parent receives the change events forwarded from the returned columns.
        /// </summary>
        List<Column> GetColumns(string tableName, IDBUpdatable parent);
    }
}
