#region Using Directives

// Use the managed namespace for ADO.NET.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
#endregion

namespace DAL.SQLServer {
    /// <summary>
    /// Looks up table-valued functions of both kinds: the "TF" type code and the inlined table
    /// function type. It uses the same shared object query as the scalar lookup and reuses the
    /// SQLServerAccess created in the constructor.
    /// </summary>
    public class SQLServerTableFunctionAccess : IFunctionAccess {

        private Project project;
        private SQLServerAccess db;

        public SQLServerTableFunctionAccess(Project project) {
            this.project = project;
            this.db = new SQLServerAccess(project.Connection.connectionString());
        }

        public List<Function> GetFunctions(string extendedPropertyName, string filter) {
            List <Function> functions = new List<Function>();
            SqlConnection connection = new SqlConnection(project.Connection.connectionString());

            // Passing both type codes makes the result mix the two kinds of function. The filter
            // is wrapped in % wildcards for a contains-style match, so "Order" is sent as
            // "%Order%".
            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { "TF", SysObjectTypes.INLINED_TABLE_FUNCTION }, filter, false), connection);
            // A null property name is sent as DBNull.Value, because a parameter whose value is
            // null is not sent to the server at all.
            sqlCommand.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? System.DBNull.Value);
            sqlCommand.Parameters.AddWithValue("@filter", "%" + filter + "%");
            sqlCommand.CommandType = CommandType.Text;
            
            SqlDataReader r = db.GetReader(sqlCommand, true);
            while (r.Read()) {
                functions.Add(new Function(
                    SQLServerAccess.GetSafeString(r, 0), //name  
                    SQLServerAccess.GetSafeString(r, 4), //additional properties
                    SQLServerAccess.GetSafeString(r, 5),
                    r.GetDateTime(2), r.GetDateTime(3), project,
                    r.GetString(6) == "TF" ? "TF" : SysObjectTypes.INLINED_TABLE_FUNCTION,
                    false
                ));
            }
            r.Close();
            
            sqlCommand.Connection.Close();

            return functions;
        }

        public Function GetSingle(string extendedPropertyName, string filter) {
            Function function = null;
            SqlConnection connection = new SqlConnection(project.Connection.connectionString());
            // Unlike GetFunctions, the filter is bound with no wildcards and only the first row is
            // read, so the match depends on the exact filter value.
            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { "TF", SysObjectTypes.INLINED_TABLE_FUNCTION }, filter, true), connection);
            sqlCommand.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? System.DBNull.Value);
            sqlCommand.Parameters.AddWithValue("@filter", filter);
            sqlCommand.CommandType = CommandType.Text;

            SqlDataReader r = db.GetReader(sqlCommand, true);
            if (r.Read()) {
                function = new Function(
                    SQLServerAccess.GetSafeString(r, 0), //name
                    SQLServerAccess.GetSafeString(r, 4), // additional properties
                    SQLServerAccess.GetSafeString(r, 5),
                    r.GetDateTime(2), r.GetDateTime(3), project,
                    r.GetString(6) == "TF" ? "TF" : SysObjectTypes.INLINED_TABLE_FUNCTION,
                    false);
            }
            r.Close();

            sqlCommand.Connection.Close();

            // The definition is fetched by a second query keyed on the same filter text, using the
            // procedure-definition command text for functions as well. This query runs even when
            // no function matched.
            SqlCommand defCommand = new SqlCommand(SQLServerCommandTexts.GetProcedureDefinition(filter), new SqlConnection(project.Connection.connectionString()));
            defCommand.Parameters.AddWithValue("@name", filter);
            defCommand.CommandType = CommandType.Text;
            SqlDataReader defReader = db.GetReader(defCommand, true);
            // Definition is set only when both a function row and a definition row were found.
            // Otherwise the function, or null, is returned as it was.
            if (function != null && defReader.Read()) {
                function.Definition = defReader.GetString(0);
            }
            defReader.Close();

            return function;
        }
    }
}
