#region Using Directives

// Use the managed namespace for ADO.NET.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DAL.enums;
#endregion

namespace DAL.SQLServer {
    /// <summary>
    /// Reads stored procedures and their definition text using the shared object query.
    /// </summary>
    public class SQLServerStoredProcedureAccess : IStoredProcedureAccess {

        /// <summary>
        /// Supplies the connection string for every query and is passed into each StoredProcedure
        /// that is built.
        /// </summary>
        private Project project;
        /// <summary>
        /// Executes the readers; each command still gets its own SqlConnection.
        /// </summary>
        private SQLServerAccess db;

        public SQLServerStoredProcedureAccess(Project project) {
            this.project = project;
            this.db = new SQLServerAccess(project.Connection.connectionString());
        }

        /// <summary>
        /// Builds one StoredProcedure per returned row, keeping the order the rows arrive in.
        /// </summary>
        public List<StoredProcedure> GetStoredProcedures(string extendedPropertyName, string filter) {
            List <StoredProcedure> storedProcedures = new List<StoredProcedure>();
            SqlConnection connection = new SqlConnection(project.Connection.connectionString());

            // Passing false lists every matching procedure; an empty result gives an empty list,
            // never null.
            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { SysObjectTypes.SQL_STORED_PROCEDURE }, filter, false), connection);
            // A null extendedPropertyName is bound as DBNull so the parameter is still supplied.
            sqlCommand.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? System.DBNull.Value);
            // The filter is wrapped in wildcards, so a filter of "Ord" is bound as "%Ord%".
            sqlCommand.Parameters.AddWithValue("@filter", "%" + filter + "%");
            sqlCommand.CommandType = CommandType.Text;
            
            SqlDataReader r = db.GetReader(sqlCommand, true);
            
            while (r.Read()) {
                // Columns are read by StoredProcedureColumns positions; the create and modify
                // dates must be non-null because GetDateTime throws on NULL.
                storedProcedures.Add(new StoredProcedure(
                    SQLServerAccess.GetSafeString(r, (int)StoredProcedureColumns.Name), //name  
                    SQLServerAccess.GetSafeString(r, (int)StoredProcedureColumns.SchemaName), //additional properties
                    SQLServerAccess.GetSafeString(r, (int)StoredProcedureColumns.Description),
                    r.GetDateTime((int)StoredProcedureColumns.CreateDate), r.GetDateTime((int)StoredProcedureColumns.ModifyDate), project));
            }
            r.Close();
            
            sqlCommand.Connection.Close();

            return storedProcedures;
        }

        /// <summary>
        /// The true flag limits GetObjects to a single object; null is returned when nothing
        /// matches.
        /// </summary>
        public StoredProcedure GetSingle(string extendedPropertyName, string filter) {
            StoredProcedure storedProcedure = null;
            SqlConnection connection = new SqlConnection(project.Connection.connectionString());
            // Same type code as the list query, so only stored procedures can be returned.
            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { SysObjectTypes.SQL_STORED_PROCEDURE }, filter, true), connection);
            sqlCommand.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? System.DBNull.Value);
            // Unlike the list query, the filter is bound as given, without % wildcards.
            sqlCommand.Parameters.AddWithValue("@filter", filter);
            sqlCommand.CommandType = CommandType.Text;

            SqlDataReader r = db.GetReader(sqlCommand, true);
            // Only the first row is read; any further rows are ignored.
            if (r.Read()) {
                storedProcedure = new StoredProcedure(
                    SQLServerAccess.GetSafeString(r, (int)StoredProcedureColumns.Name), //name
                    SQLServerAccess.GetSafeString(r, (int)StoredProcedureColumns.SchemaName), // additional properties
                    SQLServerAccess.GetSafeString(r, (int)StoredProcedureColumns.Description),
                    r.GetDateTime((int)StoredProcedureColumns.CreateDate), r.GetDateTime((int)StoredProcedureColumns.ModifyDate), project);
            }
            r.Close();

            sqlCommand.Connection.Close();

            // Runs only after the first reader and its connection are closed, so two readers never
            // share one connection.
            SqlCommand defCommand = new SqlCommand(SQLServerCommandTexts.GetProcedureDefinition(filter), new SqlConnection(project.Connection.connectionString()));
            // The definition is looked up by the filter string rather than by the found
            // procedure's name, and this query runs even when no procedure was found.
            defCommand.Parameters.AddWithValue("@name", filter);
            defCommand.CommandType = CommandType.Text;
            SqlDataReader defReader = db.GetReader(defCommand, true);
            // Only the first column of the first row is used; GetString throws if that value is
            // NULL.
            if (storedProcedure != null && defReader.Read()) {
                storedProcedure.Definition = defReader.GetString(0);
            }
            defReader.Close();

            // Null when the object query matched nothing; otherwise the procedure with its
            // Definition set when the lookup returned a row.
            return storedProcedure;
        }
    }
}
