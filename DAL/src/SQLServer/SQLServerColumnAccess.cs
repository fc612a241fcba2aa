using System.Collections.Generic;
using System.Data.SqlClient;

namespace DAL.SQLServer
{
    public class SQLServerColumnAccess : IColumnAccess
    {
        private Project _project;
        SQLServerAccess db;

        public SQLServerColumnAccess(Project project)
        {
            _project = project;
            db = new SQLServerAccess(_project.Connection.connectionString());
        }

        public List<Column> GetColumns(string tableName, IDBUpdatable parent)
        {
            List<Column> columns = new List<Column>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetColumns(tableName, _project.PropertyName), new SqlConnection(_project.Connection.connectionString()));
            com.Parameters.AddWithValue("@tableName", tableName);
            com.Parameters.AddWithValue("@propertyName", _project.PropertyName);
            
            com.CommandType = System.Data.CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true); 
            while (reader.Read())
            {

                columns.Add(new Column(SQLServerAccess.GetSafeString(reader, 0),
                                       reader.GetInt32(1),
                                       reader.GetBoolean(2), 
                                       SQLServerAccess.GetSafeString(reader, 3),
                                       reader.GetInt16(4),
                                       reader.GetByte(5),
                                       reader.GetByte(6),
                                       reader.GetBoolean(7),
                                       SQLServerAccess.GetSafeString(reader, 8),
                                       SQLServerAccess.GetSafeString(reader, 9),
                                       reader.GetBoolean(10),
                                       SQLServerAccess.GetSafeString(reader, 11),
                                       _project,
                                       parent)
                                       );

            }
            reader.Close();
            com.Connection.Close();

            return columns;
        }

    }
}
