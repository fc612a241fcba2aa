/*
 * Reads views from SQL Server and writes their descriptions. Both reads build query text with
 * SQLServerCommandTexts.GetObjects for views, bind the extended property name and a filter as
 * parameters, map each row into a View by the ViewColumns ordinals, and then close both the reader
 * and the command's connection. Save deletes or writes the extended property depending on whether
 * the description is empty.
 */
using DAL.enums;
using SQutiLResources;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DAL.SQLServer
{
    public class SQLServerViewAccess : IViewAccess
    {
        private Project project;
        private SQLServerAccess db;

        public SQLServerViewAccess(Project project)
        {
            this.project = project;
            // The connection string is taken once here, while each command below builds its own
            // SqlConnection from the current settings.
            this.db = new SQLServerAccess(project.Connection.connectionString());
        }

        public List<View> GetViews(string extendedPropertyName, string filter)
        {
            var views = new List<View>();
            var command = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { SysObjectTypes.VIEW }, filter), new SqlConnection(project.Connection.connectionString()));
            // A null property name is bound as DBNull so the parameter is still sent, as SQL NULL.
            command.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? DBNull.Value);
            // The filter is wrapped in % wildcards: filter "Sales" is bound as "%Sales%", and an
            // empty filter becomes "%%".
            command.Parameters.AddWithValue("@filter", "%" + filter + "%");
            command.CommandType = System.Data.CommandType.Text;
            // GetViews runs without checking that a database name is set, unlike GetSingle.
            SqlDataReader reader = db.GetReader(command);
            while (reader.Read())
            {
                // Columns are read by position, so the ViewColumns ordinals must match the column
                // order of the generated query.
                views.Add(new View(project,
                        SQLServerAccess.GetSafeString(reader, (int)ViewColumns.Name),
                        SQLServerAccess.GetSafeString(reader, (int)ViewColumns.SchemaName),
                        SQLServerAccess.GetSafeString(reader, (int)ViewColumns.Description),
                        reader.GetDateTime((int)ViewColumns.CreateDate),
                        reader.GetDateTime((int)ViewColumns.ModifyDate)));
            }
            reader.Close();
            // The reader is closed first, then the connection the command was created with.
            command.Connection.Close();
            return views;
        }

        public View GetSingle(string extendedPropertyName, string viewName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            View view = null;
            // The name is bound without wildcards and queryingObject is set, unlike GetViews.
            var command = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { SysObjectTypes.VIEW }, viewName, queryingObject: true), new SqlConnection(project.Connection.connectionString()));
            command.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? DBNull.Value);
            command.Parameters.AddWithValue("@filter", viewName);
            command.CommandType = System.Data.CommandType.Text;
            SqlDataReader reader = db.GetReader(command);
            // Only the first row is read; with no matching row the method returns null.
            if (reader.Read())
            {
                view = new View(project,
                        SQLServerAccess.GetSafeString(reader, (int)ViewColumns.Name),
                        SQLServerAccess.GetSafeString(reader, (int)ViewColumns.SchemaName),
                        SQLServerAccess.GetSafeString(reader, (int)ViewColumns.Description),
                        reader.GetDateTime((int)ViewColumns.CreateDate),
                        reader.GetDateTime((int)ViewColumns.ModifyDate));
            }
            reader.Close();
            command.Connection.Close();
            return view;
        }

        public bool Save(View view)
        {
            // A null or empty description removes the extended property instead of writing an
            // empty value; any other text is saved.
            if (view.Description == null || view.Description == "")
            {
                return new SQLServerExtendedPropertyAccess(project.Connection, project.PropertyName).delete(view, project.PropertyName);
            }
            else
            {
                return new SQLServerExtendedPropertyAccess(project.Connection, project.PropertyName).save(view, project.PropertyName);
            }
        }
    }
}
