#region Using Directives

// Use the managed namespace for ADO.NET.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
#endregion


namespace DAL.SQLServer {
    /// <summary>
    /// Looks up the scalar functions of a project through the shared object query, limited to the
    /// scalar function type, and builds a Function from each row. The SQLServerAccess created in
    /// the constructor serves every query.
    /// </summary>
    public class SQLServerScalarFunctionAccess : IFunctionAccess {

        private Project project;
        private SQLServerAccess db;

        public SQLServerScalarFunctionAccess(Project project) {
            this.project = project;
            this.db = new SQLServerAccess(project.Connection.connectionString());
        }

        /// <summary>
        /// Returns every scalar function that matches the filter. The filter is wrapped in %
        /// wildcards for a contains-style match, so "Get" is sent as "%Get%".
        /// </summary>
        public List<Function> GetFunctions(string extendedPropertyName, string filter) {
            List <Function> functions = new List<Function>();
            SqlConnection connection = new SqlConnection(project.Connection.connectionString());

            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { SysObjectTypes.SCALAR_FUNCTION }, filter, false), connection);
            // A null property name must be sent as DBNull.Value, because a parameter whose value
            // is null is not sent to the server at all.
            sqlCommand.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? System.DBNull.Value);
            sqlCommand.Parameters.AddWithValue("@filter", "%" + filter + "%");
            sqlCommand.CommandType = CommandType.Text;
            
            SqlDataReader r = db.GetReader(sqlCommand, true);
            while (r.Read()) {
                // Columns are read by position: 0 is the name, 2 and 3 are two date-times, and 4
                // and 5 are strings. The type column is not read, since only scalar functions were
                // requested.
                functions.Add(new Function(
                    SQLServerAccess.GetSafeString(r, 0), //name  
                    SQLServerAccess.GetSafeString(r, 4), //additional properties
                    SQLServerAccess.GetSafeString(r, 5),
                    r.GetDateTime(2), r.GetDateTime(3), project, SysObjectTypes.SCALAR_FUNCTION, false));
            }
            r.Close();
            
            sqlCommand.Connection.Close();

            return functions;
        }

        /// <summary>
        /// Runs two queries. The object query binds the filter without wildcards and reads only its
        /// first row. A separate definition query, keyed on the same filter text, then fills in
        /// Definition.
        /// </summary>
        public Function GetSingle(string extendedPropertyName, string filter) {
            Function function = null;
            SqlConnection connection = new SqlConnection(project.Connection.connectionString());
            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { SysObjectTypes.SCALAR_FUNCTION }, filter, true), connection);
            sqlCommand.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? System.DBNull.Value);
            sqlCommand.Parameters.AddWithValue("@filter", filter);
            sqlCommand.CommandType = CommandType.Text;

            SqlDataReader r = db.GetReader(sqlCommand, true);
            if (r.Read()) {
                function = new Function(
                    SQLServerAccess.GetSafeString(r, 0), //name
                    SQLServerAccess.GetSafeString(r, 4), // additional properties
                    SQLServerAccess.GetSafeString(r, 5),
                    r.GetDateTime(2), r.GetDateTime(3), project, SysObjectTypes.SCALAR_FUNCTION, false);
            }
            r.Close();

            sqlCommand.Connection.Close();

            SqlCommand defCommand = new SqlCommand(SQLServerCommandTexts.GetProcedureDefinition(filter), new SqlConnection(project.Connection.connectionString()));
            defCommand.Parameters.AddWithValue("@name", filter);
            defCommand.CommandType = CommandType.Text;
            SqlDataReader defReader = db.GetReader(defCommand, true);
            // The definition query runs even when no function row was found, but its result is
            // used only when a function exists. If the definition query returns no row, Definition
            // stays unset.
            if (function != null && defReader.Read()) {
                function.Definition = defReader.GetString(0);
            }
            defReader.Close();

            return function;
        }
    }
}
