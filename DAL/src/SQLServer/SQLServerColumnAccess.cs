/*
 * Loads the columns of one table from the project's database, including extended property text,
 * default, primary key flag and foreign key name, and wraps each row in a Column that points back
 * to its parent object. The query text comes from SQLServerCommandTexts.GetColumns, and fields are
 * read by the ordinals in the ColumnColumns enum.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using DAL.enums;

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

                // Each typed getter must match the SQL type of its column. GetInt16 needs a
                // smallint for MAXLENGTH and GetByte needs a tinyint for PRECISION and SCALE, or
                // the read throws InvalidCastException. Nullable text columns go through
                // GetSafeString. Reordering the query's columns means reordering ColumnColumns to
                // match.
                columns.Add(new Column(SQLServerAccess.GetSafeString(reader, (int)ColumnColumns.COLUMN_NAME),
                                       reader.GetInt32((int)ColumnColumns.COLUMN_ID),
                                       reader.GetBoolean((int)ColumnColumns.IS_NULLABLE), 
                                       SQLServerAccess.GetSafeString(reader, (int)ColumnColumns.DATATYPE),
                                       reader.GetInt16((int)ColumnColumns.MAXLENGTH),
                                       reader.GetByte((int)ColumnColumns.PRECISION),
                                       reader.GetByte((int)ColumnColumns.SCALE),
                                       reader.GetBoolean((int)ColumnColumns.IS_IDENTITY),
                                       SQLServerAccess.GetSafeString(reader, (int)ColumnColumns.EXTENDED_PROPERTY_VALUE),
                                       SQLServerAccess.GetSafeString(reader, (int)ColumnColumns.DEFAULT_DEFINITION),
                                       reader.GetBoolean((int)ColumnColumns.IS_PK_COLUMN),
                                       SQLServerAccess.GetSafeString(reader, (int)ColumnColumns.ForeignKey_Name),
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
