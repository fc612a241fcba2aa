/*
 * Reads index fragmentation and table space usage for the current database and runs ALTER INDEX
 * commands against it, using the connection string given at construction. Each read method sends a
 * fixed catalog query through SQLServerAccess.GetReader, copies every row into a details object by
 * column alias, closes the reader and the connection, and returns the list. IndexAction is the
 * only method that changes the database, and it reports success as a bool. No state is shared
 * between calls except the connection string, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DAL.SQLServer;
using System.Data.SqlClient;
using System.Data;
using SQutiLObjects;

namespace DAL.Classes.SQLServer
{
    /// <summary>
    /// This class will be used on the Instance Explorer.
    /// It will show: fragmented Indexes and Used Space.
    /// </summary>
    public class AnalyseAccess : IAnalyseAccess
    {
        /// <summary>
        /// Every method opens its own SqlConnection and SQLServerAccess with this string, so
        /// nothing stays open between calls.
        /// </summary>
        private string _connectionString;
        public AnalyseAccess(string connectionString)
        {
            _connectionString = connectionString;
        }
        /// <summary>
        /// Returns the indexes of the current database whose average fragmentation is above 0.5
        /// percent, most fragmented first, with schema, table, index name and page count.
        /// </summary>
        public IList<DatabaseIndexDetails> GetIndexesFragmentation()
        {
            // DB_ID() with no argument limits both the DMV call and the WHERE clause to the
            // database the connection string opens. STR(value, 3, 2) turns the percentage into
            // text at most three characters wide, so 7.25 comes back as "7.3" but 45.6 comes back
            // as " 46". That text is parsed back into a double below.
            string query = @"SELECT dbschemas.[name] as 'Schema', 
                                    dbtables.[name] as 'Table', 
                                    dbindexes.[name] as 'Index',
                                    Str(indexstats.avg_fragmentation_in_percent, 3,2) as 'AvgPercFrag',
                                    indexstats.page_count
                                    FROM sys.dm_db_index_physical_stats (DB_ID(), NULL, NULL, NULL, NULL) AS indexstats
                                    INNER JOIN sys.tables dbtables on dbtables.[object_id] = indexstats.[object_id]
                                    INNER JOIN sys.schemas dbschemas on dbtables.[schema_id] = dbschemas.[schema_id]
                                    INNER JOIN sys.indexes AS dbindexes ON dbindexes.[object_id] = indexstats.[object_id]
                                    AND indexstats.index_id = dbindexes.index_id
                                    WHERE indexstats.database_id = DB_ID()
                                    AND indexstats.avg_fragmentation_in_percent > 0.5
                                    ORDER BY indexstats.avg_fragmentation_in_percent desc";
            // The command gets its own new SqlConnection, which is closed through com.Connection
            // once the reader is done.
            SqlCommand com = new SqlCommand(query, new SqlConnection(_connectionString));
            com.CommandType = CommandType.Text;
            var db = new SQLServerAccess(_connectionString);
            List<DatabaseIndexDetails> indexes = new List<DatabaseIndexDetails>();
            // Columns are read by their alias in the query, so renaming an alias in the SQL text
            // means changing the matching reader["..."] lookup as well.
            SqlDataReader reader = db.GetReader(com, true);
            // AvgPercFrag is parsed with InvariantCulture because STR always writes a dot as the
            // decimal separator. A culture that uses a comma would misread "7.3".
            while (reader.Read())            
                indexes.Add(new DatabaseIndexDetails() { 
                    Schema = reader["Schema"].ToString(),
                    Table = reader["Table"].ToString(), 
                    Name = reader["Index"].ToString(), 
                    AvgFragmentationInPercentage = Double.Parse(reader["AvgPercFrag"].ToString(), CultureInfo.InvariantCulture),
                    PageCount = Int32.Parse(reader["page_count"].ToString())
                });
            // The reader is closed before its connection, and the list is returned only after both
            // are closed.
            reader.Close();
            com.Connection.Close();
            return indexes;            
        }

        /// <summary>
        /// Builds the statement "ALTER INDEX &lt;Key&gt; ON &lt;Value&gt; &lt;action&gt;; " from
        /// the pair and the action text. For example, the pair ("IX_Orders_Date", "dbo.Orders")
        /// with "REBUILD" gives "ALTER INDEX IX_Orders_Date ON dbo.Orders REBUILD; ". Key must be
        /// the index name and Value the table name, in that order.
        /// </summary>
        public bool IndexAction(KeyValuePair<string, string> TableIndexPair, string action)
        {
            string query = "ALTER INDEX " + TableIndexPair.Key + " ON " + TableIndexPair.Value + " " + action + "; ";
            SqlCommand com = new SqlCommand(query, new SqlConnection(_connectionString));
            com.CommandType = CommandType.Text;
            var db = new SQLServerAccess(_connectionString);
            // Any exception thrown while executing, whether from SQL Server or from opening the
            // connection, is swallowed and reported only as false. The caller never sees the error
            // message.
            try
            {
                db.ExecuteNonQuery(com, true);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns one row per table for its heap or clustered index, with row count, page counts
        /// and sizes in whole megabytes, largest total size first.
        /// </summary>
        public IList<DatabaseTableDetails> GetTablesAndIndexesDetails()
        {
            // The filter i.index_id <= 1 keeps only the heap (0) or the clustered index (1), so
            // nonclustered indexes are not counted. Pages are 8 KB, and the integer division
            // rounds down. For example, 1000 total pages give 8000 / 1024 = 7 MB, and any table
            // under 128 pages shows 0 MB.
            string query = @"SELECT 
                                 t.NAME AS TableName,
                                 i.name AS indexName,
                                 SUM(p.rows) AS RowCounts,
                                 SUM(a.total_pages) AS TotalPages, 
                                 SUM(a.used_pages) AS UsedPages, 
                                 SUM(a.data_pages) AS DataPages,
                                 (SUM(a.total_pages) * 8) / 1024 AS TotalSpaceMB, 
                                 (SUM(a.used_pages) * 8) / 1024 AS UsedSpaceMB, 
                                 (SUM(a.data_pages) * 8) / 1024 AS DataSpaceMB
                                FROM 
                                 sys.tables t
                                INNER JOIN  
                                 sys.indexes i ON t.OBJECT_ID = i.object_id
                                INNER JOIN 
                                 sys.partitions p ON i.object_id = p.OBJECT_ID AND i.index_id = p.index_id
                                INNER JOIN 
                                 sys.allocation_units a ON p.partition_id = a.container_id
                                WHERE 
                                 t.NAME NOT LIKE 'dt%' AND
                                 i.OBJECT_ID > 255 AND  
                                 i.index_id <= 1
                                GROUP BY 
                                 t.NAME, i.object_id, i.index_id, i.name 
                                ORDER BY TotalSpaceMB DESC";
            SqlCommand com = new SqlCommand(query, new SqlConnection(_connectionString));
            com.CommandType = CommandType.Text;
            var db = new SQLServerAccess(_connectionString);
            List<DatabaseTableDetails> tables = new List<DatabaseTableDetails>();
            SqlDataReader reader = db.GetReader(com, true);
            // Each aggregate is parsed into an int, so a sum larger than Int32.MaxValue would make
            // int.Parse throw.
            while (reader.Read())           
                tables.Add(new DatabaseTableDetails() { 
                    Name = reader["TableName"].ToString(), 
                    IndexName = reader["indexName"].ToString(), 
                    RowCounts = int.Parse(reader["RowCounts"].ToString()),
                    TotalPages = int.Parse(reader["TotalPages"].ToString()), 
                    UsedPages = int.Parse(reader["UsedPages"].ToString()), 
                    DataPages = int.Parse(reader["DataPages"].ToString()),
                    TotalSpaceMB = int.Parse(reader["TotalSpaceMB"].ToString()), 
                    UsedSpaceMB = int.Parse(reader["UsedSpaceMB"].ToString()), 
                    DataSpaceMB = int.Parse(reader["DataSpaceMB"].ToString())
                   }); 
            reader.Close();
            com.Connection.Close();
            return tables;
        }
        /// <summary>
        /// Returns the space used by user tables whose data size in whole MB is larger than
        /// MinTableSize. Sizes are converted to fractional MB, and only rows whose TotalMB is over
        /// 1 are kept, largest first.
        /// </summary>
        public IList<DatabaseTableSpaceDetails> GetTablesSpaceDetails(int MinTableSize)
        {
            // The pages CTE counts in-row, LOB and row-overflow pages for the heap or clustered
            // index (index_id < 2), and only LOB and overflow pages for other indexes. The extra
            // CTE adds pages from internal tables of the listed types. Index size is used minus
            // data pages, and unused size is reserved minus used pages; each is floored at 0 and
            // then multiplied by 8 to give KB. MinTableSize is placed into the text by
            // string.Format, and the comparison uses integer MB. For example, with MinTableSize
            // 10, 1400 data pages give 11200 / 1024 = 10, so that table is left out.
            string query = string.Format(@"with pages as (
SELECT object_id, SUM (reserved_page_count) as reserved_pages, SUM (used_page_count) as used_pages,
        SUM (case 
                when (index_id < 2) then (in_row_data_page_count + lob_used_page_count + row_overflow_used_page_count)
                else lob_used_page_count + row_overflow_used_page_count
                end) as pages, row_count 
FROM sys.dm_db_partition_stats
group by object_id, row_count
), extra as (
SELECT p.object_id, sum(reserved_page_count) as reserved_pages, sum(used_page_count) as used_pages  
FROM sys.dm_db_partition_stats p, sys.internal_tables it
WHERE it.internal_type IN (202,204,211,212,213,214,215,216) AND p.object_id = it.object_id
group by p.object_id
)
SELECT object_schema_name(p.object_id) as SchemaName,  object_name(p.object_id) as TableName, (p.reserved_pages + isnull(e.reserved_pages, 0)) * 8 as reserved_kb,
    pages * 8 as data_kb,
    (CASE WHEN p.used_pages + isnull(e.used_pages, 0) > pages THEN (p.used_pages + isnull(e.used_pages, 0) - pages) ELSE 0 END) * 8 as index_kb,
    (CASE WHEN p.reserved_pages + isnull(e.reserved_pages, 0) > p.used_pages + isnull(e.used_pages, 0) THEN (p.reserved_pages + isnull(e.reserved_pages, 0) - (p.used_pages + isnull(e.used_pages, 0))) else 0 end) * 8 as unused_kb
	, p.row_count
from pages p
left outer join extra e on p.object_id = e.object_id
WHERE object_schema_name(p.object_id) <> 'sys' and (pages * 8 )/1024 > {0} ", MinTableSize.ToString());
            SqlCommand com = new SqlCommand(query, new SqlConnection(_connectionString));
            com.CommandType = CommandType.Text;
            var db = new SQLServerAccess(_connectionString);
            var tables = new List<DatabaseTableSpaceDetails>();
            SqlDataReader reader = db.GetReader(com, true);
            // The KB columns are divided by 1024 in double arithmetic, so 11200 KB becomes 10.9375
            // MB rather than being rounded down as in the SQL filter.
            while (reader.Read())
                tables.Add(new DatabaseTableSpaceDetails()
                {
                    Name = reader["TableName"].ToString(),
                    ReservedMB = Double.Parse(reader["reserved_kb"].ToString()) / 1024,
                    DataMB = Double.Parse(reader["data_kb"].ToString()) / 1024,
                    IndexMB = Double.Parse(reader["index_kb"].ToString()) / 1024,
                    UnusedMB = Double.Parse(reader["unused_kb"].ToString()) / 1024,
                    RowCount = Double.Parse(reader["row_count"].ToString()),
                    Schema = reader["SchemaName"].ToString()

                });
            reader.Close();
            com.Connection.Close();
            // TotalMB is a property of DatabaseTableSpaceDetails computed from the values set
            // above. The > 1 filter is applied in memory after every row has been read.
            return tables.Where(x => x.TotalMB > 1).OrderByDescending(x => x.TotalMB).ToList();
        }
    }
}
