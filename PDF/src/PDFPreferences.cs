/*
 * Carries the settings for one generated PDF: the output file path, the title, subject and author
 * text, and one flag for each section that may be included.
 */
using System;

namespace PDF
{
    public class PDFPreferences
    {
        public string PDFFilePath { get; set; }


        public bool IncludeTableOfContents { get; set; }
        public bool IncludeStoreProcedures { get; set; }
        public bool IncludeViews { get; set; }
        public bool IncludeTables { get; set; }
        public bool IncludeTableColumns { get; set; }
        public bool IncludeScalarFunctions { get; set; }
        public bool IncludeTableFunctions { get; set; }
        public bool IncludeAggregateFunctions { get; set; }

        public String Title { get; set; }
        public String Author { get; set; }
        public String Subject { get; set; }


        /// <summary>
        /// Every Include flag starts true, so all sections are on until a caller clears some;
        /// PDFFilePath starts as fixed text, so callers set their own path.
        /// </summary>
        public PDFPreferences()
        {
            Title = @"My SQutiL Document";
            Subject = @"SQutiL Documentation";
            Author = @"Zalnolor Software Ltd";

            PDFFilePath = @"PDF File Path";

            IncludeStoreProcedures = true;
            IncludeTableColumns = true;
            IncludeTableOfContents = true;
            IncludeTables = true;
            IncludeViews = true;
            IncludeScalarFunctions = true;
            IncludeTableFunctions = true;
            IncludeAggregateFunctions = true;

        }
    }
}
