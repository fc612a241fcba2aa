/*
 * Searches the project's database for objects whose text matches a substring and returns them as
 * DBItem entries, sorted by object type. A search requires a database name in the project
 * connection. It sends the SQL from SQLServerCommandTexts.Search with a LIKE pattern and turns
 * each row's type code into a DBTypes value through GetDBType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DAL.SQLServer;
using System.Data.SqlClient;
using System.Data;
using SQutiLObjects;

namespace DAL.Classes.SQLServer
{
    public class SearchAccess : ISearchAccess
    {
        SQLServerAccess db;
        Project project;

        public SearchAccess(Project project)
        {
            this.project = project;
            db = new SQLServerAccess(project.Connection.connectionString());
        }

        /// <summary>
        /// Throws if no database is set. The search string is wrapped in % on both sides, so "cust"
        /// matches "dbo.Customers" anywhere in the text. Column 0 is the name, column 1 the type
        /// code and column 2 the third DBItem argument. OrderBy sorts by the enum's underlying
        /// value.
        /// </summary>
        public List<DBItem> Search(string searchString)
        {
            if (string.IsNullOrEmpty(project.Connection.database))
            {
                throw new Exception("Please specify a database");
            }
            List<DBItem> Results = new List<DBItem>();

            SqlCommand com = new SqlCommand(SQLServerCommandTexts.Search(searchString), new SqlConnection(project.Connection.connectionString()));
            com.Parameters.AddWithValue("@searchString", "%" + searchString + "%");
            com.CommandType = CommandType.Text;
            SqlDataReader reader = db.GetReader(com, true);

            while (reader.Read())
            {
                Results.Add(new DBItem(GetDBType(reader.GetString(1)), reader.GetString(0),reader.GetString(2)));
            }
            reader.Close();

            return Results.OrderBy(x => x.Type).ToList();
        }

        /// <summary>
        /// Translate SQL object type to enum type.
        /// </summary>
        private DBTypes GetDBType(string type)
        {
            // The type code is trimmed because the char(2) type column pads one-letter codes, so
            // "U " must become "U" to match a case. Any code not listed, such as "IT", falls to
            // Unknown rather than throwing.
            switch (type.Trim())
            {
                case "T":
                    return DBTypes.TableColumn;
                case "U":
                    return DBTypes.Table;
                case "P":
                    return DBTypes.StoredProcedure;
                case "V":
                    return DBTypes.View;
                case "IF":
                    return DBTypes.InlineTableFunction;
                case "FN":
                    return DBTypes.ScalarFunction;
                case "AF":
                    return DBTypes.AggregateFunction;
                case "TR":
                    return DBTypes.Trigger;
                default:    //Not supported
                    return DBTypes.Unknown;
            }
        }
    }
}
