/*
 * Reads triggers of a table from the project's database and saves their descriptions as extended
 * properties. GetTriggers returns lightweight Trigger objects with an empty definition. GetSingle
 * runs three queries in turn, for the object row, its firing events, and its definition plus
 * disabled flag. Save picks between deleting and writing the extended property, depending on
 * whether a description is set.
 */
using DAL.enums;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace DAL.SQLServer
{
    public class SQLServerTriggerAccess : ITriggerAccess
    {
        private SQLServerAccess db;
        Project project;

        public SQLServerTriggerAccess(Project project)
        {
            this.project = project;
            db = new SQLServerAccess(project.Connection.connectionString());
        }
        public List<Trigger> GetTriggers(Table table, string extendedPropertyName, string filter)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            List<Trigger> triggers = new List<Trigger>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { SysObjectTypes.TRIGGER }, filter, false, table.name), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? DBNull.Value);
            com.Parameters.AddWithValue("@filter", "%" + filter + "%");
            com.Parameters.AddWithValue("@parentName", table.name);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                triggers.Add(new Trigger(   table,
                                            SQLServerAccess.GetSafeString(reader,(int)TriggerColumns.Name), 
                                            SQLServerAccess.GetSafeString(reader,(int)TriggerColumns.SchemaName), 
                                            SQLServerAccess.GetSafeString(reader,(int)TriggerColumns.Description), 
                                            "", 
                                            reader.GetDateTime((int)TriggerColumns.CreateDate), 
                                            reader.GetDateTime((int)TriggerColumns.ModifyDate),
                                            project));

            }
            reader.Close();

            return triggers;
        }

        /// <summary>
        /// Looks the trigger up by exact name; the table is not passed to GetObjects and is only
        /// stored on the result. The event and definition queries that follow fill trigger.events,
        /// Definition and IsDisabled, so those fields are set only on objects returned here.
        /// </summary>
        public Trigger GetSingle(Table table, string extendedPropertyName, string triggerName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            Trigger trigger = null;
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetObjects(extendedPropertyName, new string[] { SysObjectTypes.TRIGGER }, triggerName, true), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@propertyName", (object)extendedPropertyName ?? DBNull.Value);
            com.Parameters.AddWithValue("@filter", triggerName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            if(reader.Read())
            {
                trigger = new Trigger(  table,
                                        SQLServerAccess.GetSafeString(reader,(int)TriggerColumns.Name), 
                                        SQLServerAccess.GetSafeString(reader,(int)TriggerColumns.SchemaName), 
                                        SQLServerAccess.GetSafeString(reader,(int)TriggerColumns.Description), 
                                        "", 
                                        reader.GetDateTime((int)TriggerColumns.CreateDate), 
                                        reader.GetDateTime((int)TriggerColumns.ModifyDate),
                                        project);
            }
            reader.Close();

            SqlCommand com1 = new SqlCommand(SQLServerCommandTexts.GetTriggerEvents(triggerName), new SqlConnection(project.Connection.connectionString()));
            com1.Parameters.AddWithValue("@name", triggerName);
            com1.CommandType = CommandType.Text;
            SqlDataReader reader1 = db.GetReader(com1, true);

            while (reader1.Read())
            {
                // Column 0 is cast straight to EventTypes, so its integer values must match the
                // enum's values. The three booleans are passed in query column order to
                // TriggerEvent.
                trigger.events.Add(new TriggerEvent((EventTypes)reader1.GetInt32(0),reader1.GetBoolean(1),reader1.GetBoolean(2),reader1.GetBoolean(3))); 
            }
            reader1.Close();
            SqlCommand com2 = new SqlCommand(SQLServerCommandTexts.GetTriggerDefinition(triggerName), new SqlConnection(project.Connection.connectionString()));
            com2.Parameters.AddWithValue("@name", triggerName);
            com2.CommandType = CommandType.Text;
            SqlDataReader reader2 = db.GetReader(com2, true);

            if (reader2.Read())
            {
                trigger.Definition = reader2.GetString(0);
                trigger.IsDisabled = reader2.GetBoolean(1);
            }
            reader2.Close();

            return trigger;
        }


        /// <summary>
        /// A null or empty description deletes the trigger's extended property, and any other text
        /// saves it. The result is the bool returned by SQLServerExtendedPropertyAccess, using the
        /// project's property name.
        /// </summary>
        public bool Save(Trigger trigger, Table table)
        {
            if (trigger.Description == null || trigger.Description=="")
            { 
                return new SQLServerExtendedPropertyAccess(project.Connection, project.PropertyName).delete(trigger, project.PropertyName, table);
            }
            else
            { 
                return new SQLServerExtendedPropertyAccess(project.Connection, project.PropertyName).save(trigger, project.PropertyName, table);
            }
        }
    }
}
