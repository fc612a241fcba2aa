/*
 * Holds the settings needed to reach a database and turns them into a connection string for the
 * selected engine. Under XML serialization the clear-text password is excluded and written instead
 * through encryptedPassword under the element name "password", which passes the value through
 * SimpleEncrypter on the way out and back. connectionString() dispatches on DbType and throws for
 * types it does not handle.
 */
using DAL.enums;
using DAL.Encryption;
using SQutiLResources;
using System;
using System.Text;
using System.Xml.Serialization;

namespace DAL
{
    [Serializable()]
    public class Connection
    {
        public string server { get; set; }

        public string database { get; set; }

        public int? port { get; set; }

        public string userid { get; set; }

        [XmlElement(ElementName = "password")]
        public string encryptedPassword
        {
            // A null password serializes as null instead of being passed to the encrypter.
            get { return plainPassword == null ? null : SimpleEncrypter.Encrypt(plainPassword); }
            // Decrypt reads the string's length, so the value read back must not be null.
            set { plainPassword = SimpleEncrypter.Decrypt(value); }
        }

        [XmlIgnore]
        private string plainPassword;

        [XmlIgnore()]
        public string password
        {
            get { return plainPassword; }
            set { plainPassword = value; }
        }

        public bool trustedConnection { get; set; }

        DatabaseTypes _dbType;

        public DatabaseTypes DbType
        {
            get { return _dbType; }
            set { _dbType = value; }
        }

        public Connection()
        {
        }

        public bool testConnection()
        {
            return false;
        }

        public string connectionString()
        {
            switch (_dbType)
            {
                case DatabaseTypes.MSSQL:
                    return sqlServerConnectionString();
                case DatabaseTypes.MySQL:
                    return mySQLConnectionString();
                default:
                    throw new Exception(ErrorMessages.UnknownDbType);
            }
        }

        private string sqlServerConnectionString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SERVER=" + server);
            // The port is appended only when it is set and positive, after a comma; server "db1",
            // port 1433, database "Sales" with a trusted connection gives
            // "SERVER=db1,1433;DATABASE=Sales;Trusted_Connection=True;".
            if (port.GetValueOrDefault(0) > 0 && port.HasValue)
            {
                builder.Append("," + port.ToString());
            }
            builder.Append(";");
            builder.Append("DATABASE=" + database + ";");
            // With trustedConnection set, userid and password are not written at all.
            if (trustedConnection)
            {
                builder.Append("Trusted_Connection=True;");
            }
            else
            {
                builder.Append("User Id=" + userid + ";");
                builder.Append("Password=" + password + ";");
            }
            return builder.ToString();
        }

        private string mySQLConnectionString()
        {
            return "";
        }
    }
}
