/*
 * Carries an index's schema, table, name, average fragmentation percentage and page count as plain
 * settable properties.
 */
namespace SQutiLObjects
{
    public class DatabaseIndexDetails
    {
        public string Schema { get; set; }

        public string Table { get; set; }

        public string Name { get; set; }

        public double AvgFragmentationInPercentage { get; set; }

        public int PageCount { get; set; }
    }
}
