#region Using Directives

// Use the managed namespace for ADO.NET.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DAL.enums;

#endregion

namespace DAL.SQLServer {
    /// <summary>
    /// Loads stored procedure parameters for a project. The SQLServerAccess built in the
    /// constructor is reused for every query, while each query creates its own connection from the
    /// project's connection string.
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

            // Only delegates to GetParametersSQL, so both public methods return the same list for
            // the same procedure and parent.
            List<Parameter> parameters = GetParametersSQL(procedure, parent);

            return parameters;
        }

        /// <summary>
        ///     Gets a list of the parameters of the given stored procedure from the database using SQL.
        /// </summary>
        public List<Parameter> GetParametersSQL(StoredProcedure procedure, IDBUpdatable parent) {
            List<Parameter> parameters = new List<Parameter>();
            // The command text is built from the procedure name and the project's property name,
            // and the same two values are bound as @name and @propertyName.
            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.getParameters(procedure.name, _project.PropertyName), new SqlConnection(_project.Connection.connectionString()));
            sqlCommand.Parameters.AddWithValue("@name", procedure.name);
            sqlCommand.Parameters.AddWithValue("@propertyName", _project.PropertyName);
            sqlCommand.CommandType = System.Data.CommandType.Text;
            SqlDataReader r = db.GetReader(sqlCommand, true);
            
            while(r.Read()) {
                // Each row becomes one Parameter in query order, linked to the project, the parent
                // and the procedure. Columns are read by position through ParameterColumns, so the
                // query must keep the same column order as that enum. Nullable length, precision
                // and scale columns become null strings rather than zero. The typed getters (int,
                // byte, short) must match each column's SQL type, or the read throws.
                parameters.Add(new Parameter(r.GetInt32((int)ParameterColumns.ORDINAL_POSITION), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.PARAMETER_MODE), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.IS_RESULT),
                                                SQLServerAccess.GetSafeString(r, (int)ParameterColumns.AS_LOCATOR), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.PARAMETER_NAME), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.DATA_TYPE),
                                                r.IsDBNull((int)ParameterColumns.CHARACTER_MAXIMUM_LENGTH) ? null : r.GetInt32((int)ParameterColumns.CHARACTER_MAXIMUM_LENGTH).ToString(), r.IsDBNull((int)ParameterColumns.NUMERIC_PRECISION) ? null : r.GetByte((int)ParameterColumns.NUMERIC_PRECISION).ToString(),
                                                r.IsDBNull((int)ParameterColumns.NUMERIC_SCALE) ? null : r.GetInt32((int)ParameterColumns.NUMERIC_SCALE).ToString(), r.IsDBNull((int)ParameterColumns.DATETIME_PRECISION) ? null : r.GetInt16((int)ParameterColumns.DATETIME_PRECISION).ToString(),
                                                SQLServerAccess.GetSafeString(r, (int)ParameterColumns.INTERVAL_TYPE), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.INTERVAL_PRECISION), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.Description),
                                                _project, parent, procedure));
            }
            
            // The reader is closed first and then the command's connection, once all rows have
            // been read into the list.
            r.Close();
            sqlCommand.Connection.Close();

            return parameters;
        }
    }
}
