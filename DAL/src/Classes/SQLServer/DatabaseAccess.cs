/*
 * Lists the user databases on a SQL Server instance by connecting to master with either integrated
 * security or a SQL login. Both public methods pass their arguments to one private method. That
 * method builds the connection string, queries sys.databases through SQLServerAccess and collects
 * each name.
 */
using DAL.SQLServer;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DAL.Classes.SQLServer {
    public class DatabaseAccess : IDatabaseAccess {


        private IList<string> GetDatabases(bool trustedConnection, string serverName, string username, string password, string port) {

            string connectionString = string.Empty;

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // A non-empty port is appended after a comma. For example, server "db01" with port
            // "1433" gives the data source "db01,1433", while an empty port leaves the server name
            // as it is.
            builder.DataSource = serverName + (port != "" ? "," + port : "");
            builder.InitialCatalog = "master";
            if (trustedConnection) {
                builder.IntegratedSecurity = true;
            } else {
                // The connection string builder rejects null values, so null credentials are
                // replaced with empty strings.
                builder.UserID = username ?? "";
                builder.Password = password ?? "";
            }
            connectionString = builder.ConnectionString;

            List<string> lstDatabases = new List<string>();
            
            SqlConnection connection = new SqlConnection(connectionString);
            // Database ids 1 to 4 are the system databases (master, tempdb, model, msdb), so only
            // user databases are returned.
            SqlCommand sqlCommand = new SqlCommand("SELECT name FROM sys.databases d WHERE d.database_id > 4", connection);
            sqlCommand.CommandType = System.Data.CommandType.Text;
            SQLServerAccess db = new SQLServerAccess(connectionString);
            SqlDataReader reader = db.GetReader(sqlCommand, true);
            while (reader.Read()) {
                lstDatabases.Add(reader["name"].ToString());
            }

            reader.Close();

            sqlCommand.Connection.Close();
            return lstDatabases;
        }


        public IList<string> GetDatabases(string serverName, string username, string password, string port) {
            return GetDatabases(false, serverName, username, password, port);
        }
        public IList<string> GetDatabasesTrustedConnection(string serverName, string port) {
            return GetDatabases(true, serverName, null, null, port);
        }
    }
}
