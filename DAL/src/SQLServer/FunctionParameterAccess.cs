/*
 * Reads the parameter list of a database function and turns each row of a parameter query into a
 * FunctionParameter, in the order the query returns them. The constructor creates one
 * SQLServerAccess from the project's connection string, and GetParameters reuses it for every
 * call. Each call still gives its command its own new connection, reads every row, then closes the
 * reader and that connection before returning the list.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using DAL.enums;

namespace DAL.SQLServer
{
    public class FunctionParameterAccess : IFunctionParameterAccess
    {
        Project _project;
        private SQLServerAccess db;

        public FunctionParameterAccess(Project project) {
            _project = project;
            db = new SQLServerAccess(_project.Connection.connectionString());
        }

        /// <summary>
        ///     Gets a list of the parameters of the given Function from the database using SQL.
        /// </summary>
        public List<FunctionParameter> GetParameters(Function function, IDBUpdatable parent, string functionType, bool isAggregate) {
            List<FunctionParameter> parameters = new List<FunctionParameter>();
            // The command text is chosen by the function name, the project's property name and the
            // function type. The name and property name are also bound below as @name and
            // @propertyName.
            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.getFunctionParameters(function.name, _project.PropertyName, functionType), new SqlConnection(_project.Connection.connectionString()));
            sqlCommand.Parameters.AddWithValue("@name", function.name);
            sqlCommand.Parameters.AddWithValue("@propertyName", _project.PropertyName);
            sqlCommand.CommandType = System.Data.CommandType.Text;
            SqlDataReader r = db.GetReader(sqlCommand, true);
            
            while(r.Read()) {
                // Columns are read by position through the ParameterColumns enum, so the query's
                // column order must match that enum. Nullable numeric columns become null strings
                // rather than numbers. Each one is read with the exact type the column returns:
                // int for length and scale, byte for numeric precision, short for datetime
                // precision. A type mismatch makes the typed getter throw an InvalidCastException.
                parameters.Add(new FunctionParameter(r.GetInt32((int)ParameterColumns.ORDINAL_POSITION), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.PARAMETER_MODE), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.IS_RESULT),
                                                SQLServerAccess.GetSafeString(r, (int)ParameterColumns.AS_LOCATOR), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.PARAMETER_NAME), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.DATA_TYPE),
                                                r.IsDBNull((int)ParameterColumns.CHARACTER_MAXIMUM_LENGTH) ? null : r.GetInt32((int)ParameterColumns.CHARACTER_MAXIMUM_LENGTH).ToString(), r.IsDBNull((int)ParameterColumns.NUMERIC_PRECISION) ? null : r.GetByte((int)ParameterColumns.NUMERIC_PRECISION).ToString(),
                                                r.IsDBNull((int)ParameterColumns.NUMERIC_SCALE) ? null : r.GetInt32((int)ParameterColumns.NUMERIC_SCALE).ToString(), r.IsDBNull((int)ParameterColumns.DATETIME_PRECISION) ? null : r.GetInt16((int)ParameterColumns.DATETIME_PRECISION).ToString(),
                                                SQLServerAccess.GetSafeString(r, (int)ParameterColumns.INTERVAL_TYPE), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.INTERVAL_PRECISION), SQLServerAccess.GetSafeString(r, (int)ParameterColumns.Description),
                                                _project, parent, function, isAggregate));
            }
            
            r.Close();
            // The reader and the command's own connection are both closed only after every row has
            // been copied into the list.
            sqlCommand.Connection.Close();

            return parameters;
        }
    }
}
