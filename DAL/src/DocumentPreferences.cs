/*
 * Serializable options for generating a database document: the output path, title, author and
 * subject, and one switch for each kind of object to include.
 */
using System;

namespace DAL
{
    [Serializable()]
    public class DocumentPreferences
    {
        public string DocumentFilePath { get; set; }

        public bool IncludeTableOfContents { get; set; }

        public bool IncludeStoredProcedures { get; set; }

        public bool IncludeViews { get; set; }

        public bool IncludeTables { get; set; }

        public bool IncludeTableColumns { get; set; }

        public bool IncludeScalarFunctions { get; set; }

        public bool IncludeTableFunctions { get; set; }

        public bool IncludeAggregateFunctions { get; set; }

        public string Title { get; set; }

        public string Author { get; set; }

        public string Subject { get; set; }

        /// <summary>
        /// A new instance includes every section and uses empty strings rather than null for the
        /// text fields, so callers can read them without null checks.
        /// </summary>
        public DocumentPreferences()
        {
            this.Title = "";
            this.Subject = "";
            this.Author = "";
            this.DocumentFilePath = "";
            this.IncludeStoredProcedures = true;
            this.IncludeTableColumns = true;
            this.IncludeTableOfContents = true;
            this.IncludeTables = true;
            this.IncludeViews = true;
            this.IncludeScalarFunctions = true;
            this.IncludeTableFunctions = true;
            this.IncludeAggregateFunctions = true;
        }
    }
}
