using System.Data;
using System.Data.SqlClient;

namespace DAL.SQLServer
{
    /// <summary>
    /// Runs the access classes' commands on the connection each command carries.
    /// </summary>
    public class SQLServerAccess
    {
        private string _connectionString;

        public SQLServerAccess(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Opens the command's connection; with closeConnection the connection closes with the reader.
        /// </summary>
        public SqlDataReader GetReader(SqlCommand command, bool closeConnection = false)
        {
            command.Connection.Open();
            return command.ExecuteReader(closeConnection ? CommandBehavior.CloseConnection : CommandBehavior.Default);
        }

        /// <summary>
        /// Opens the command's connection unless it is open already and returns the rows changed.
        /// </summary>
        public int? ExecuteNonQuery(SqlCommand command, bool closeConnection)
        {
            if (command.Connection.State != ConnectionState.Open)
                command.Connection.Open();
            int rows = command.ExecuteNonQuery();
            if (closeConnection)
                command.Connection.Close();
            return rows;
        }

        /// <summary>
        /// The string in the column, or null when it is NULL.
        /// </summary>
        public static string GetSafeString(SqlDataReader reader, int index)
        {
            return reader.IsDBNull(index) ? null : reader.GetString(index);
        }
    }
}
