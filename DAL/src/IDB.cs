/*
 * Contract for a database source that holds a Connection and lists its tables, views, columns,
 * stored procedures, functions and triggers, each narrowed by a filter string.
 */
using System.Collections.Generic;
using SQutiLObjects;

using DAL.SQLServer;

namespace DAL
{
    public interface IDB
    {
        Connection connection { get; set; }
		
        List<Table> GetTables(string filter);

		List<View> GetViews(string filter);

		List<Column> GetColumns(string filter);

        List<StoredProcedure> GetStoredProcedures(string filter);

        List<Function> GetFunctions(string filter);

        List<Trigger> GetTriggers(string filter);
    }
}
