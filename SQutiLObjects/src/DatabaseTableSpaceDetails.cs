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
        /// The reserved space, which already holds the data, index and unused space.
        /// </summary>
        public double TotalMB => ReservedMB;

        public double RowCount { get; set; }

        public int Compare(
            DatabaseTableSpaceDetails x,
            DatabaseTableSpaceDetails y)
        {
            // A larger TotalMB sorts later and equal totals give 0; x or y being null throws
            // NullReferenceException.
            return x.TotalMB.CompareTo(y.TotalMB);
        }

        public int CompareTo(DatabaseTableSpaceDetails other)
        {
            return Compare(this, other);
        }
    }
}
