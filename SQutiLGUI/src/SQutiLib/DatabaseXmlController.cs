/*
 * Reads the project's database through the DAL access factories and builds one Database element,
 * named after the connection's database, holding a child for each table, view, stored procedure
 * and function of the kinds the document preferences include. Each object becomes an element named
 * for its kind, carrying name, schema and description attributes, with Column or Parameter
 * children. The finished tree is kept as text in Xml. Null values become absent attributes rather
 * than empty ones, and the element names must match those that SQutiLFormPDF looks up.
 */
using DAL;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SQutiLib
{
    /// <summary>
    /// The project's database described as XML (schema: squtil.xsd), holding only the kinds of
    /// object that the project's document preferences include.
    /// </summary>
    public class DatabaseXmlController
    {
        /// <summary>
        /// Set only through GetDataBaseObjects.
        /// </summary>
        public string Xml { get; private set; }

        /// <summary>
        /// Kinds are queried in a fixed order, tables through aggregate functions, each only when
        /// its preference is on; every access call gets project.PropertyName.
        /// </summary>
        public static DatabaseXmlController GetDataBaseObjects(Project project)
        {
            DocumentPreferences preferences = project.DocumentPreferences;
            XElement database = new XElement("Database", Attribute("name", project.Connection.database));

            // With IncludeTableColumns off, the children are null, which XElement ignores, so
            // tables come out with no Column elements; views always carry theirs.
            if (preferences.IncludeTables)
                foreach (Table table in TableAccessFactory.GetInstance(project).GetTables(project.PropertyName))
                    database.Add(DbObject("Table", table.name, table.schema, table.Description, preferences.IncludeTableColumns ? table.Columns.Select(Column) : null));
            if (preferences.IncludeViews)
                foreach (View view in ViewAccessFactory.GetInstance(project).GetViews(project.PropertyName))
                    database.Add(DbObject("View", view.name, view.schema, view.Description, view.Columns.Select(Column)));
            // Procedures and the three function kinds map their parameters alike, with
            // CHARACTER_MAXIMUM_LENGTH as length and PARAMETER_MODE as mode.
            if (preferences.IncludeStoredProcedures)
                foreach (StoredProcedure procedure in StoredProcedureAccessFactory.GetInstance(project).GetStoredProcedures(project.PropertyName))
                    database.Add(DbObject("StoredProcedure", procedure.name, procedure.schema, procedure.Description,
                        procedure.Parameters.Select(p => Parameter(p.Name, p.DATA_TYPE, p.CHARACTER_MAXIMUM_LENGTH, p.PARAMETER_MODE, p.Description))));
            if (preferences.IncludeScalarFunctions)
                AddFunctions(database, "ScalarFunction", ScalarFunctionAccessFactory.GetInstance(project), project);
            if (preferences.IncludeTableFunctions)
                AddFunctions(database, "TableFunction", TableFunctionAccessFactory.GetInstance(project), project);
            if (preferences.IncludeAggregateFunctions)
                AddFunctions(database, "AggregateFunction", AggregateFunctionAccessFactory.GetInstance(project), project);

            return new DatabaseXmlController { Xml = database.ToString() };
        }

        /// <summary>
        /// Shared by the three function kinds; kind becomes the element name, e.g.
        /// "ScalarFunction".
        /// </summary>
        private static void AddFunctions(XElement database, string kind, IFunctionAccess access, Project project)
        {
            foreach (Function function in access.GetFunctions(project.PropertyName))
                database.Add(DbObject(kind, function.name, function.schema, function.Description,
                    function.Parameters.Select(p => Parameter(p.Name, p.DATA_TYPE, p.CHARACTER_MAXIMUM_LENGTH, p.PARAMETER_MODE, p.Description))));
        }

        /// <summary>
        /// Attributes come before the children; a null children sequence adds nothing.
        /// </summary>
        private static XElement DbObject(string kind, string name, string schema, string description, IEnumerable<XElement> children)
        {
            return new XElement(kind, Attribute("name", name), Attribute("schema", schema), Attribute("description", description), children);
        }

        private static XElement Column(Column column)
        {
            // Each value goes through Attribute, so a NULL length, description or foreign key
            // leaves that attribute out; XAttribute writes non-string values in their XML text
            // form.
            return new XElement("Column", Attribute("name", column.Name), Attribute("type", column.DataType), Attribute("length", column.MaxLength),
                Attribute("nullable", column.IsNullable), Attribute("primaryKey", column.IsPrimaryKey), Attribute("foreignKey", column.ForeignKeyName), Attribute("description", column.Description));
        }

        /// <summary>
        /// Every argument is a string, and a null one drops its attribute, which the PDF grid shows
        /// as an empty cell.
        /// </summary>
        private static XElement Parameter(string name, string type, string length, string mode, string description)
        {
            return new XElement("Parameter", Attribute("name", name), Attribute("type", type), Attribute("length", length),
                Attribute("mode", mode), Attribute("description", description));
        }

        /// <summary>
        /// No attribute for a null value (a NULL read from the database).
        /// </summary>
        private static XAttribute Attribute(string name, object value)
        {
            // Returning null works because XElement skips null content.
            return value == null ? null : new XAttribute(name, value);
        }
    }
}
