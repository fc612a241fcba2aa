/*
 * Plain data holder for a table's name, an index name, its row count, total, used and data pages,
 * and the matching space figures.
 */
namespace SQutiLObjects
{
    public class DatabaseTableDetails
    {
        public string Name { get; set; }

        public string IndexName { get; set; }

        public int RowCounts { get; set; }

        public int TotalPages { get; set; }

        public int UsedPages { get; set; }

        public int DataPages { get; set; }

        public int TotalSpaceMB { get; set; }

        public int UsedSpaceMB { get; set; }

        public int DataSpaceMB { get; set; }
    }
}
