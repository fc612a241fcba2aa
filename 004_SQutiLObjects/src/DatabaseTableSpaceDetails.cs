using System;
using System.Collections.Generic;

namespace SQutiLObjects
{
    public class DatabaseTableSpaceDetails : IComparable<DatabaseTableSpaceDetails>, IComparer<DatabaseTableSpaceDetails>
    {
        public string Schema { get; set; }

        public string Name { get; set; }

        public double ReservedMB { get; set; }

        public double DataMB { get; set; }

        public double IndexMB { get; set; }

        public double UnusedMB { get; set; }

        /// <summary>
        /// Adds ReservedMB to DataMB, IndexMB and UnusedMB as four separate terms.
        /// </summary>
        public double TotalMB => ReservedMB + DataMB + IndexMB + UnusedMB;

        public double RowCount { get; set; }

        public int Compare(
            DatabaseTableSpaceDetails x,
            DatabaseTableSpaceDetails y)
        {
            // Sums the same four fields as TotalMB, so a larger total sorts later; e.g. totals
            // 12.5 and 12.5 both give 1.
            if (x.DataMB + x.IndexMB + x.ReservedMB + x.UnusedMB >=
                y.DataMB + y.IndexMB + y.ReservedMB + y.UnusedMB) {
                return 1;
            }
            // Never returns 0, so two items with equal totals each compare as greater than the
            // other; x or y being null throws NullReferenceException.
            return -1;
        }

        public int CompareTo(DatabaseTableSpaceDetails other)
        {
            return Compare(this, other);
        }
    }
}
