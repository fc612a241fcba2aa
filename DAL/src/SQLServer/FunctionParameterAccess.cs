using System.Collections.Generic;
using System.Data.SqlClient;

namespace DAL.SQLServer
{
    /// <summary>
    /// Reads the parameters of a scalar, table or aggregate function, one FunctionParameter per
    /// row.
    /// </summary>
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
            // The query is chosen by functionType, so the caller's type string must match what
            // getFunctionParameters expects.
            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.getFunctionParameters(function.name, _project.PropertyName, functionType), new SqlConnection(_project.Connection.connectionString()));
            sqlCommand.Parameters.AddWithValue("@name", function.name);
            sqlCommand.Parameters.AddWithValue("@propertyName", _project.PropertyName);
            sqlCommand.CommandType = System.Data.CommandType.Text;
            SqlDataReader r = db.GetReader(sqlCommand, true);
            
            while(r.Read()) {
                // Columns 6 to 9 are nullable numbers and become null strings when NULL; column 7
                // must be a tinyint and column 9 a smallint or the typed getters throw.
                parameters.Add(new FunctionParameter(r.GetInt32(0), SQLServerAccess.GetSafeString(r, 1), SQLServerAccess.GetSafeString(r, 2),
                                                SQLServerAccess.GetSafeString(r, 3), SQLServerAccess.GetSafeString(r, 4), SQLServerAccess.GetSafeString(r, 5),
                                                r.IsDBNull(6) ? null : r.GetInt32(6).ToString(), r.IsDBNull(7) ? null : r.GetByte(7).ToString(),
                                                r.IsDBNull(8) ? null : r.GetInt32(8).ToString(), r.IsDBNull(9) ? null : r.GetInt16(9).ToString(),
                                                SQLServerAccess.GetSafeString(r, 10), SQLServerAccess.GetSafeString(r, 11), SQLServerAccess.GetSafeString(r, 12),
                                                _project, parent, function, isAggregate));
            }
            
            r.Close();
            sqlCommand.Connection.Close();

            return parameters;
        }
    }
}
