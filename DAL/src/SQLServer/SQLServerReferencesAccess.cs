/*
 * Answers dependency questions about a named table, view, procedure or trigger in the project's
 * database, such as which tables reference it, which views or procedures use it, and which objects
 * it uses. Every method has the same shape. It requires a database name, takes SQL from
 * SQLServerCommandTexts, binds the object name as @name, and collects column 0 into a list, or
 * columns 0 and 1 into a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace DAL.SQLServer
{
    public class SQLServerReferencesAccess : IReferencesAccess
    {
        SQLServerAccess db;
        Project project;

        public SQLServerReferencesAccess(Project project)
        {
            this.project = project;
            db = new SQLServerAccess(project.Connection.connectionString());
        }

        /// <summary>
        /// Throws if the project connection has no database name. Returns the names of tables found
        /// by GetIncomingTableReferences for this table, in query order, or an empty list if there
        /// are none.
        /// </summary>
        public List<String> GetTablesIn(String TableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            List<String> tables = new List<String>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetIncomingTableReferences(TableName), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@name", TableName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                tables.Add(reader.GetString(0));

            }
            reader.Close();

            return tables;
        }

        /// <summary>
        /// Same pattern as GetTablesIn, but uses GetOutgoingTables, so the list comes from the
        /// opposite direction of the reference.
        /// </summary>
        public List<String> GetTablesOut(String TableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            List<String> tables = new List<String>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetOutgoingTables(TableName), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@name", TableName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                tables.Add(reader.GetString(0));

            }
            reader.Close();

            return tables;
        }



        /// <summary>
        /// Returns the tables that the named view reads, as found by GetTablesInView.
        /// </summary>
        public List<string> GetTablesInView(string TableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            List<String> tables = new List<String>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetTablesInView(TableName), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@name", TableName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                tables.Add(reader.GetString(0));

            }
            reader.Close();

            return tables;
        }

        /// <summary>
        /// Returns the views that the named view reads, as found by GetViewsInView.
        /// </summary>
        public List<string> GetViewsInView(string TableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            List<String> tables = new List<String>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetViewsInView(TableName), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@name", TableName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                tables.Add(reader.GetString(0));

            }
            reader.Close();

            return tables;
        }

        /// <summary>
        /// Returns the views found by GetViewsThatUseTable for the named table.
        /// </summary>
        public List<String> GetViewsThatUseTable(String TableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            List<String> tables = new List<String>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetViewsThatUseTable(TableName), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@name", TableName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                tables.Add(reader.GetString(0));
            }
            reader.Close();

            return tables;
        }

        /// <summary>
        /// Column 0 is the dictionary key and column 1 its value. Dictionary.Add throws
        /// ArgumentException if two rows share the same column 0 value.
        /// </summary>
        public Dictionary<string, string> GetProcedures(String TableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            Dictionary<string, string> tables = new Dictionary<string, string>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetProcsThatUseTable(TableName), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@name", TableName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                tables.Add(reader.GetString(0), reader.GetString(1));

            }
            reader.Close();

            return tables;
        }

        /// <summary>
        /// Returns the tables that the named procedure uses, as found by GetTablesInProc.
        /// </summary>
        public List<string> GetTablesInProc(string TableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            List<String> tables = new List<String>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetTablesInProc(TableName), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@name", TableName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                tables.Add(reader.GetString(0));

            }
            reader.Close();

            return tables;
        }

        /// <summary>
        /// Keyed by column 0 like GetProcedures, so a repeated key in the result throws.
        /// </summary>
        public Dictionary<string, string> GetProcsInProcedure(string TableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            Dictionary<string, string> tables = new Dictionary<string, string>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetProcsInProc(TableName), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@name", TableName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                tables.Add(reader.GetString(0), reader.GetString(1));

            }
            reader.Close();

            return tables;
        }


        /// <summary>
        /// Returns the views that the named procedure uses, as found by GetViewsInProc.
        /// </summary>
        public List<string> GetViewsInProcedure(string TableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            List<String> tables = new List<String>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetViewsInProc(TableName), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@name", TableName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                tables.Add(reader.GetString(0));

            }
            reader.Close();

            return tables;
        }

        /// <summary>
        /// Keyed by column 0, so a procedure name returned twice by GetProcsThatUseProc throws.
        /// </summary>
        public Dictionary<string, string> GetProcsThatUseProcedure(string TableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            Dictionary<string, string> tables = new Dictionary<string, string>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetProcsThatUseProc(TableName), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@name", TableName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                tables.Add(reader.GetString(0), reader.GetString(1));

            }
            reader.Close();

            return tables;
        }
        /// <summary>
        /// Returns the trigger names found by GetTriggersInTable for the named table.
        /// </summary>
        public List<String> GetTriggers(String TableName)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            List<String> tables = new List<String>();
            SqlCommand com = new SqlCommand(SQLServerCommandTexts.GetTriggersInTable(TableName), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@name", TableName);
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                tables.Add(reader.GetString(0));
            }
            reader.Close();

            return tables;
        }
    }
}
