using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Access to Server Databases
    /// </summary>
    public interface IDatabaseAccess
    {
        /// <summary>
        /// Get Databases with User Login Authentication
        /// </summary>
        IList<string> GetDatabases(string serverName, string username, string password,string port);

        /// <summary>
        /// Get Databases with Windows Login Authentication
        /// </summary>
        IList<string> GetDatabasesTrustedConnection(string serverName, string port);
    }
}
