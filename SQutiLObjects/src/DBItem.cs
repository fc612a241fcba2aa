/*
 * Names the kinds of database object, and holds one object's kind, name and column name in a
 * mutable record.
 */
using System;

namespace SQutiLObjects
{
    public enum DBTypes
    {
        Table,
        TableColumn,
        View,
        StoredProcedure,
        TableFunction,
        ScalarFunction,
        InlineTableFunction,
        AggregateFunction,
        Trigger,
        Unknown
    }

    public class DBItem
    {
        public DBTypes Type { get; set; }

        public String Name { get; set; }

        public String ColumnName { get; set; }

        /// <summary>
        /// Stores the three arguments as given, with no null or empty checks.
        /// </summary>
        public DBItem (DBTypes type, String name, String columnName)
        {
            Type = type;
            Name = name;
            ColumnName = columnName;
        }
    }
}
