#region Using Directives

// Use the managed namespace for ADO.NET.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

#endregion

namespace DAL.SQLServer {
    /// <summary>
    /// Reads stored procedure parameters through a catalog query and wraps each row in a Parameter.
    /// </summary>
    public class SQLServerParameterAccess : IParameterAccess {

        Project _project;
        private SQLServerAccess db;

        public SQLServerParameterAccess(Project project) {
            _project = project;
            db = new SQLServerAccess(_project.Connection.connectionString());
        }

        /// <summary>
        ///     Gets a list of the parameters of the given stored procedure from the database using SQL.
        /// </summary>
        public List<Parameter> GetParameters(StoredProcedure procedure, IDBUpdatable parent) {

            // Delegates to the SQL reader; no other source of parameters is used.
            List<Parameter> parameters = GetParametersSQL(procedure, parent);

            return parameters;
        }

        /// <summary>
        ///     Gets a list of the parameters of the given stored procedure from the database using SQL.
        /// </summary>
        public List<Parameter> GetParametersSQL(StoredProcedure procedure, IDBUpdatable parent) {
            List<Parameter> parameters = new List<Parameter>();
            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.getParameters(procedure.name, _project.PropertyName), new SqlConnection(_project.Connection.connectionString()));
            sqlCommand.Parameters.AddWithValue("@name", procedure.name);
            sqlCommand.Parameters.AddWithValue("@propertyName", _project.PropertyName);
            sqlCommand.CommandType = System.Data.CommandType.Text;
            SqlDataReader r = db.GetReader(sqlCommand, true);
            
            while(r.Read()) {
                // Column 0 is read as a non-null int; columns 6 to 9 give null strings on NULL,
                // and the typed getters need int, tinyint, int and smallint in that order.
                parameters.Add(new Parameter(r.GetInt32(0), SQLServerAccess.GetSafeString(r, 1), SQLServerAccess.GetSafeString(r, 2),
                                                SQLServerAccess.GetSafeString(r, 3), SQLServerAccess.GetSafeString(r, 4), SQLServerAccess.GetSafeString(r, 5),
                                                r.IsDBNull(6) ? null : r.GetInt32(6).ToString(), r.IsDBNull(7) ? null : r.GetByte(7).ToString(),
                                                r.IsDBNull(8) ? null : r.GetInt32(8).ToString(), r.IsDBNull(9) ? null : r.GetInt16(9).ToString(),
                                                SQLServerAccess.GetSafeString(r, 10), SQLServerAccess.GetSafeString(r, 11), SQLServerAccess.GetSafeString(r, 12),
                                                _project, parent, procedure));
            }
            
            r.Close();
            sqlCommand.Connection.Close();

            return parameters;
        }
    }
}
