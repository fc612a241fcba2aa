/*
 * Lists and loads aggregate functions of the project's database through
 * SQLServerCommandTexts.GetObjects, restricted to SysObjectTypes.AGGREGATE. Each row becomes a
 * Function built from the same column positions. GetSingle runs a second query to attach the
 * object's definition text.
 */
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace DAL.SQLServer
{
    public class SQLServerAggregateFunctionAccess : IFunctionAccess
    {
        Project project;
        SQLServerAccess db;

        public SQLServerAggregateFunctionAccess(Project project)
        {
            this.project = project;
            db = new SQLServerAccess(project.Connection.connectionString());
        }

        public List<Function> GetFunctions(string extendedPropertyName, string filter)
        {
            List<Function> functions = new List<Function>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { SysObjectTypes.AGGREGATE }, filter, false), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? System.DBNull.Value);
            com.Parameters.AddWithValue("@filter", "%" + filter + "%");
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
               functions.Add(new Function(SQLServerAccess.GetSafeString(reader,0), SQLServerAccess.GetSafeString(reader,4),SQLServerAccess.GetSafeString(reader,5), reader.GetDateTime(2), reader.GetDateTime(3), project, SysObjectTypes.AGGREGATE, true));

            }
            reader.Close();
            com.Connection.Close();

            return functions;
        }


        public Function GetSingle(string extendedPropertyName,string filter)
        {
            Function single = null;
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { SysObjectTypes.AGGREGATE }, filter, true), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? System.DBNull.Value);
            com.Parameters.AddWithValue("@filter", filter);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            if (reader.Read())
            {
                single = new Function(SQLServerAccess.GetSafeString(reader, 0), SQLServerAccess.GetSafeString(reader, 4), SQLServerAccess.GetSafeString(reader, 5), reader.GetDateTime(2), reader.GetDateTime(3), project, SysObjectTypes.AGGREGATE, true);
            }
            reader.Close();
            com.Connection.Close();

            // The definition query runs even when no function was found, but its result is used
            // only when single is not null. If no function matches, null is returned.
            SqlCommand com1 = new SqlCommand(SQLServerCommandTexts.GetProcedureDefinition(filter), new SqlConnection(project.Connection.connectionString()));
            com1.Parameters.AddWithValue("@name", filter);
            com1.CommandType = CommandType.Text;
            SqlDataReader reader1 = db.GetReader(com1, true);

            if (single != null && reader1.Read())
            {
                single.Definition = reader1.GetString(0);
            }
            reader1.Close();

            return single;
        }
    }
}
