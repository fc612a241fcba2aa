/*
 * Reads user tables from SQL Server and writes their descriptions. Both reads build query text
 * with SQLServerCommandTexts.GetObjects for user tables, bind the extended property name and a
 * filter as parameters, and map each result row into a Table by the TableColumns ordinals. Save
 * deletes or writes the extended property depending on whether the description is empty.
 */
using DAL.enums;
using SQutiLResources;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DAL.SQLServer
{
    public class SQLServerTableAccess : ITableAccess
    {
        private SQLServerAccess db;
        private Project project;

        public SQLServerTableAccess(Project project)
        {
            this.project = project;
            // The connection string is taken once here, while each command below builds its own
            // SqlConnection from the current settings.
            this.db = new SQLServerAccess(project.Connection.connectionString());
        }

        public List<Table> GetTables(string extendedPropertyName, string filter)
        {
            // A database name is required before any query is sent.
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            var tables = new List<Table>();
            var command = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[]{ SysObjectTypes.USER_TABLE}, filter), new SqlConnection(project.Connection.connectionString()));
            // A null property name is bound as DBNull so the parameter is still sent, as SQL NULL.
            command.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? DBNull.Value);
            // The filter is wrapped in % wildcards: filter "Order" is bound as "%Order%", and an
            // empty filter becomes "%%".
            command.Parameters.AddWithValue("@filter", "%" + filter + "%");
            command.CommandType = System.Data.CommandType.Text;
            SqlDataReader reader = db.GetReader(command, true);
            while (reader.Read())
            {
                // Columns are read by position, so the TableColumns ordinals must match the column
                // order of the generated query.
                tables.Add(new Table(SQLServerAccess.GetSafeString(reader, (int)TableColumns.Name), SQLServerAccess.GetSafeString(reader, (int)TableColumns.SchemaName), SQLServerAccess.GetSafeString(reader, (int)TableColumns.Description), "", reader.GetDateTime((int)TableColumns.CreateDate), reader.GetDateTime((int)TableColumns.ModifyDate), project));
            }
            reader.Close();
            return tables;
        }

        public Table GetSingle(string extendedPropertyName, string tableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            Table table = null;
            // Unlike GetTables, the name is bound without wildcards and queryingObject is set.
            var command = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { SysObjectTypes.USER_TABLE }, tableName, queryingObject: true), new SqlConnection(project.Connection.connectionString()));
            command.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? DBNull.Value);
            command.Parameters.AddWithValue("@filter", tableName);
            command.CommandType = System.Data.CommandType.Text;
            SqlDataReader reader = db.GetReader(command, true);
            // Only the first row is read; with no matching row the method returns null.
            if (reader.Read())
            {
                table = new Table(SQLServerAccess.GetSafeString(reader, (int)TableColumns.Name), SQLServerAccess.GetSafeString(reader, (int)TableColumns.SchemaName), SQLServerAccess.GetSafeString(reader, (int)TableColumns.Description), "", reader.GetDateTime((int)TableColumns.CreateDate), reader.GetDateTime((int)TableColumns.ModifyDate), project);
            }
            reader.Close();
            return table;
        }

        public bool Save(Table table)
        {
            // A null or empty description removes the extended property instead of writing an
            // empty value; any other text is saved.
            if (table.Description == null || table.Description == "")
            {
                return new SQLServerExtendedPropertyAccess(project.Connection, project.PropertyName).delete(table, project.PropertyName);
            }
            else
            {
                return new SQLServerExtendedPropertyAccess(project.Connection, project.PropertyName).save(table, project.PropertyName);
            }
        }
    }
}
