/*
 * Builds a MigraDoc document from the database XML: a title page from the preferences, an optional
 * table of contents, then one section per included kind of object. In each section every object
 * gets a heading, its schema, its description and a grid of its columns or parameters. The
 * constructor parses the XML once and CreateDocument reads it, skipping the kinds the preferences
 * leave out in both the contents and the body. Contents lines point at bookmarks that the body
 * headings add under the same names, so the two must stay in step.
 */
using System.Linq;
using System.Xml.Linq;
using DAL;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;

namespace PDF
{
    /// <summary>
    /// The MigraDoc document of the database XML (schema: squtil.xsd): a title page, a table of
    /// contents and one section per kind of object that the preferences include.
    /// </summary>
    public class SQutiLFormPDF
    {
        /// <summary>
        /// The field, header and width arrays are read index by index, so each set must have equal
        /// lengths; these widths add up to 16cm (3.5+2.5+1.5+1.5+1.5+5.5), the same as the contents
        /// tab stop.
        /// </summary>
        private static readonly string[] columnFields = { "name", "type", "length", "nullable", "primaryKey", "description" };
        private static readonly string[] columnHeaders = { "Name", "Type", "Length", "Nullable", "Primary Key", "Description" };
        private static readonly string[] columnWidths = { "3.5cm", "2.5cm", "1.5cm", "1.5cm", "1.5cm", "5.5cm" };
        /// <summary>
        /// The parameter widths also total 16cm: 3.5+2.5+1.5+2+6.5.
        /// </summary>
        private static readonly string[] parameterFields = { "name", "type", "length", "mode", "description" };
        private static readonly string[] parameterHeaders = { "Name", "Type", "Length", "Mode", "Description" };
        private static readonly string[] parameterWidths = { "3.5cm", "2.5cm", "1.5cm", "2cm", "6.5cm" };

        private XElement database;
        private DocumentPreferences preferences;

        public SQutiLFormPDF(string xml, DocumentPreferences preferences)
        {
            // Malformed XML throws here, before any document is built.
            database = XElement.Parse(xml);
            this.preferences = preferences;
        }

        public Document CreateDocument()
        {
            Document document = new Document();
            document.Info.Title = preferences.Title;
            document.Info.Author = preferences.Author;
            document.Info.Subject = preferences.Subject;
            // Under Linux PdfSharpCore finds the fonts in /usr/share/fonts (Debian: fonts-dejavu-core).
            document.Styles["Normal"].Font.Name = "DejaVu Sans";
            document.Styles["Heading1"].Font.Size = 16;
            document.Styles["Heading1"].Font.Bold = true;
            document.Styles["Heading1"].ParagraphFormat.SpaceAfter = "0.5cm";
            document.Styles["Heading2"].Font.Size = 12;
            document.Styles["Heading2"].Font.Bold = true;
            document.Styles["Heading2"].ParagraphFormat.SpaceBefore = "0.5cm";

            // The kinds in the order of the XML: element name, heading, included or not.
            var kinds = new[] {
                ("Table", "Tables", preferences.IncludeTables),
                ("View", "Views", preferences.IncludeViews),
                ("StoredProcedure", "Stored Procedures", preferences.IncludeStoredProcedures),
                ("ScalarFunction", "Scalar Functions", preferences.IncludeScalarFunctions),
                ("TableFunction", "Table Functions", preferences.IncludeTableFunctions),
                ("AggregateFunction", "Aggregate Functions", preferences.IncludeAggregateFunctions)
            }.Where(k => k.Item3).ToArray();

            // title page
            Section section = document.AddSection();
            Paragraph paragraph = section.AddParagraph(preferences.Title);
            paragraph.Format.Font.Size = 26;
            paragraph.Format.SpaceBefore = "7cm";
            paragraph.Format.SpaceAfter = "1cm";
            section.AddParagraph(preferences.Subject).Format.Font.Size = 16;
            section.AddParagraph(preferences.Author).Format.Font.Size = 14;
            // A missing name attribute casts to null, so the line reads just "Database: ".
            section.AddParagraph("Database: " + (string)database.Attribute("name"));

            // Page numbers come from page-reference fields that are filled in when the document is
            // rendered, so they can point forward to bookmarks added later in the body.
            if (preferences.IncludeTableOfContents)
            {
                section = document.AddSection();
                section.AddParagraph("Table of Contents", "Heading1");
                foreach (var kind in kinds)
                {
                    // The kind line at level 0 links to the heading bookmark named by the element
                    // name, e.g. "Table"; its objects follow at level 1.
                    AddContentsLine(section, kind.Item2, kind.Item1, 0);
                    foreach (XElement dbObject in database.Elements(kind.Item1))
                        AddContentsLine(section, (string)dbObject.Attribute("name"), Bookmark(dbObject), 1);
                }
            }

            foreach (var kind in kinds)
            {
                // Each kind opens its own section, so it starts on a new page.
                section = document.AddSection();
                section.AddParagraph(kind.Item2, "Heading1").AddBookmark(kind.Item1);
                foreach (XElement dbObject in database.Elements(kind.Item1))
                {
                    // This bookmark must equal the one the contents line used for the object.
                    section.AddParagraph((string)dbObject.Attribute("name"), "Heading2").AddBookmark(Bookmark(dbObject));
                    section.AddParagraph("Schema: " + (string)dbObject.Attribute("schema"));
                    // An absent description still gives a paragraph, so the 0.3cm spacing after it
                    // holds.
                    section.AddParagraph((string)dbObject.Attribute("description") ?? "").Format.SpaceAfter = "0.3cm";
                    // Tables show columns only when IncludeTableColumns is set; otherwise, or with
                    // no Column elements, the parameter grid is tried, and with neither no grid is
                    // added.
                    if (dbObject.Elements("Column").Any() && (kind.Item1 != "Table" || preferences.IncludeTableColumns))
                        AddTable(section, dbObject.Elements("Column"), columnFields, columnHeaders, columnWidths);
                    else if (dbObject.Elements("Parameter").Any())
                        AddTable(section, dbObject.Elements("Parameter"), parameterFields, parameterHeaders, parameterWidths);
                }
            }
            return document;
        }

        /// <summary>
        /// Joins kind, schema and name with dots; a View in schema dbo named vOrders gives
        /// "View.dbo.vOrders", so equal names in other kinds or schemas stay distinct.
        /// </summary>
        private static string Bookmark(XElement dbObject)
        {
            return dbObject.Name.LocalName + "." + (string)dbObject.Attribute("schema") + "." + (string)dbObject.Attribute("name");
        }

        /// <summary>
        /// Level 0 has no indent and level 1 is indented 1cm; the right-aligned tab at 16cm with a
        /// dot leader pushes the page number to the right edge.
        /// </summary>
        private static void AddContentsLine(Section section, string text, string bookmark, int level)
        {
            Paragraph paragraph = section.AddParagraph();
            paragraph.Format.LeftIndent = Unit.FromCentimeter(level);
            paragraph.Format.AddTabStop("16cm", TabAlignment.Right, TabLeader.Dots);
            paragraph.AddText(text);
            paragraph.AddTab();
            paragraph.AddPageRefField(bookmark);
        }

        /// <summary>
        /// The header row has HeadingFormat, so it repeats when the table runs onto another page; a
        /// missing attribute gives an empty cell, and the trailing paragraph leaves 0.5cm before
        /// the next heading.
        /// </summary>
        private static void AddTable(Section section, System.Collections.Generic.IEnumerable<XElement> rows, string[] fields, string[] headers, string[] widths)
        {
            var table = section.AddTable();
            table.Borders.Width = 0.5;
            table.Format.Font.Size = 8;
            foreach (string width in widths)
                table.AddColumn(width);
            Row row = table.AddRow();
            row.HeadingFormat = true;
            row.Format.Font.Bold = true;
            for (int i = 0; i < headers.Length; i++)
                row.Cells[i].AddParagraph(headers[i]);
            foreach (XElement element in rows)
            {
                row = table.AddRow();
                for (int i = 0; i < fields.Length; i++)
                    row.Cells[i].AddParagraph((string)element.Attribute(fields[i]) ?? "");
            }
            section.AddParagraph().Format.SpaceAfter = "0.5cm";
        }
    }
}
