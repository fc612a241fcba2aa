/*
 * Maps tables, views, columns, parameters, functions, procedures and triggers onto a three-level
 * address of schema, object and optional sub-object, then hands that address to one private save
 * or delete. Those two build the command text from SQLServerCommandTexts, bind the names and value
 * as SQL parameters and run it through db on a new connection for each call. Level 0 is a schema
 * in every overload; level 1 is a table, view, procedure, function or aggregate; level 2 is a
 * column, parameter or trigger, or null for a property on the object itself. The property name
 * comes either from the caller's propertyName or from the descriptionTag fixed at construction,
 * depending on the overload.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace DAL.SQLServer {
    /// <summary>
    /// Writes and drops description extended properties addressed by schema, object and optional
    /// sub-object.
    /// </summary>
    public class SQLServerExtendedPropertyAccess : IExtendedPropertyAccess {

        /// <summary>
        /// Only the connection string is taken from this; each save and delete opens and closes its
        /// own SqlConnection built from it.
        /// </summary>
        private Connection _connection;

        /// <summary>
        /// Built once from the same connection string and used by save and delete to execute their
        /// commands.
        /// </summary>
        private SQLServerAccess db;
        /// <summary>
        /// Set once in the constructor and shared by every call for the life of the instance.
        /// </summary>
        private string descriptionTag;

        public SQLServerExtendedPropertyAccess(Connection connection, string descriptionTag) {
            _connection = connection;
            db = new SQLServerAccess(_connection.connectionString());
            this.descriptionTag = descriptionTag;
        }

        public bool save(Table table, string propertyName) {
            return save(table.schema, Level0ObjectTypes.SCHEMA, table.name, Level1ObjectTypes.TABLE, null, null, propertyName, table.Description);
        }

        public bool save(View view, string propertyName) {
            return save(view.schema, Level0ObjectTypes.SCHEMA, view.name, Level1ObjectTypes.VIEW, null, null, propertyName, view.Description);
        }

        public bool save(Column column, IDBUpdatable parent, string propertyName) {
            // Exact type comparison: a subclass of Table or View falls through and returns false
            // without saving.
            if (parent.GetType() == typeof(Table)) {
                Table table = (Table)parent;
                // For a column "Id" on table dbo.Orders the address becomes SCHEMA dbo, TABLE
                // Orders, COLUMN Id, with the column's description as the value.
                return save(table.schema, Level0ObjectTypes.SCHEMA, table.name, Level1ObjectTypes.TABLE, column.Name, Level2ObjectTypes.COLUMN, propertyName, column.Description);
            } else if (parent.GetType() == typeof(View)) {
                View view = (View)parent;
                return save(view.schema, Level0ObjectTypes.SCHEMA, view.name, Level1ObjectTypes.VIEW, column.Name, Level2ObjectTypes.COLUMN, propertyName, column.Description);
            } else {
                return false;
            }
        }
        public bool save(Parameter parameter, StoredProcedure sp, IDBUpdatable parent, string propertyName) {
            // Parameter, function and procedure saves use descriptionTag as the property name and
            // ignore the propertyName argument.
            return save(sp.schema, Level0ObjectTypes.SCHEMA, sp.name, Level1ObjectTypes.PROCEDURE, parameter.Name, Level2ObjectTypes.PARAMETER, descriptionTag, parameter.Description);
        }

        /// <summary>
        /// isAggregate picks the level 1 type, so a parameter of an aggregate is addressed under
        /// AGGREGATE rather than FUNCTION.
        /// </summary>
        public bool save(FunctionParameter parameter, Function function, IDBUpdatable parent, string propertyName, bool isAggregate) {
            string type = "";
            if (isAggregate) {
                type = Level1ObjectTypes.AGGREGATE;
            } else {
                type = Level1ObjectTypes.FUNCTION;
            }
            return save(function.schema, Level0ObjectTypes.SCHEMA, function.name, type, parameter.Name, Level2ObjectTypes.PARAMETER, descriptionTag, parameter.Description);
        }

        public bool save(StoredProcedure storedProcedure, string propertyName) {
            return save(storedProcedure.schema, Level0ObjectTypes.SCHEMA, storedProcedure.name, Level1ObjectTypes.PROCEDURE, null, null, descriptionTag, storedProcedure.Description);
        }

        /// <summary>
        /// Uses the same exact-type dispatch as the column save; any other parent returns false
        /// with no database call.
        /// </summary>
        public bool delete(Column column, IDBUpdatable parent, string propertyName) {
            if (parent.GetType() == typeof(Table)) {
                Table table = (Table)parent;
                return delete(table.schema, Level0ObjectTypes.SCHEMA, table.name, Level1ObjectTypes.TABLE, Level2ObjectTypes.COLUMN, column.Name, propertyName);
            } else if (parent.GetType() == typeof(View)) {
                View view = (View)parent;
                return delete(view.schema, Level0ObjectTypes.SCHEMA, view.name, Level1ObjectTypes.VIEW, Level2ObjectTypes.COLUMN, column.Name, propertyName);
            } else {
                return false;
            }
        }

        public bool save(Function function, string propertyName, bool isAggregate) {
            string type = "";
            if (isAggregate) {
                type = Level1ObjectTypes.AGGREGATE;
            } else {
                type = Level1ObjectTypes.FUNCTION;
            }
            return save(function.schema, Level0ObjectTypes.SCHEMA, function.name, type, null, null, descriptionTag, function.Description);
        }
        /// <summary>
        /// The table supplies the level 1 name and the trigger is the level 2 object.
        /// </summary>
        public bool save(Trigger trigger, string propertyName, Table table) {
            // The trigger's own schema is used as level 0 even though the table supplies the level
            // 1 name.
            return save(trigger.schema, Level0ObjectTypes.SCHEMA, table.name, Level1ObjectTypes.TABLE, trigger.name, Level2ObjectTypes.TRIGGER, propertyName, trigger.Description);
        }
        /// <summary>
        /// Drops the table's own property; the result is true only if the drop reports affected
        /// rows.
        /// </summary>
        public bool delete(Table table, string propertyName) {
            return delete(table.schema, Level0ObjectTypes.SCHEMA, table.name, Level1ObjectTypes.TABLE, null, null, propertyName);
        }

        /// <summary>
        /// Here level 0 is the table's schema, and the level 2 type is passed before the trigger
        /// name to match the private delete's order.
        /// </summary>
        public bool delete(Trigger trigger, string propertyName, Table table) {
            return delete(table.schema, Level0ObjectTypes.SCHEMA, table.name, Level1ObjectTypes.TABLE, Level2ObjectTypes.TRIGGER, trigger.name, propertyName);
        }

        public bool delete(View view, string propertyName) {
            return delete(view.schema, Level0ObjectTypes.SCHEMA, view.name, Level1ObjectTypes.VIEW, null, null, propertyName);
        }

        /// <summary>
        /// These three deletes never touch the database and always report success.
        /// </summary>
        public bool delete(StoredProcedure obj, string propertyName ) {
            return true;
        }
        public bool delete(Parameter obj, string propertyName) {
            return true;
        }
        public bool delete(Function obj, string propertyName) {
            return true;
        }

        /// <summary>
        /// The same names and value go both to SaveExtendedProperty, which produces the command
        /// text, and into the bound parameters below.
        /// </summary>
        private bool save(string Level0ObjectName, string Level0ObjectType, string Level1ObjectName, string Level1ObjectType, string Level2ObjectName, string Level2ObjectType, string PropertyName, string PropertyValue) {
            SqlConnection connection = new SqlConnection(_connection.connectionString());
            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.SaveExtendedProperty(Level0ObjectName, Level0ObjectType, Level1ObjectName, Level1ObjectType, Level2ObjectName, Level2ObjectType, PropertyName, PropertyValue), connection);
            sqlCommand.Parameters.AddWithValue("@propertyName", PropertyName);
            sqlCommand.Parameters.AddWithValue("@level0name", Level0ObjectName);
            sqlCommand.Parameters.AddWithValue("@level1name", Level1ObjectName);
            // A plain null given to AddWithValue would leave the parameter without a value, so a
            // missing level 2 name is sent as DBNull.
            sqlCommand.Parameters.AddWithValue("@level2name", (object)Level2ObjectName ?? DBNull.Value);
            sqlCommand.CommandType = CommandType.Text;
            // Null and empty descriptions both store an empty string, so the property is written
            // rather than skipped.
            if (string.IsNullOrEmpty(PropertyValue))
                sqlCommand.Parameters.AddWithValue("@propertyValue", "");
            else
                sqlCommand.Parameters.AddWithValue("@propertyValue", PropertyValue);

            try {
                // The connection is opened here before ExecuteNonQuery; any SQL error propagates
                // to the caller and true is returned only on success.
                connection.Open();
                db.ExecuteNonQuery(sqlCommand, true);
            } catch (Exception) {
                throw;
            } finally {
                // Runs whether Open or ExecuteNonQuery throws or not, so the connection is always
                // released.
                connection.Close();
            }
            // The affected-row count is not checked here; reaching this line means no exception
            // was thrown.
            return true;
        }

        /// <summary>
        /// Note the order here: level 2 type comes before level 2 name, the reverse of save, and
        /// callers pass them in that order.
        /// </summary>
        private bool delete(string Level0ObjectName, string Level0ObjectType, string Level1ObjectName, string Level1ObjectType, string Level2ObjectType, string Level2ObjectName, string PropertyName) {
            // A fresh connection per call, so no state carries over between deletes.
            SqlConnection connection = new SqlConnection(_connection.connectionString());
            SqlCommand sqlCommand = new SqlCommand(SQLServerCommandTexts.DropExtendedProperty(Level0ObjectName, Level0ObjectType, Level1ObjectName, Level1ObjectType, Level2ObjectName, Level2ObjectType, PropertyName), connection);
            sqlCommand.Parameters.AddWithValue("@propertyName", PropertyName);
            sqlCommand.Parameters.AddWithValue("@level0name", Level0ObjectName);
            sqlCommand.Parameters.AddWithValue("@level1name", Level1ObjectName);
            sqlCommand.Parameters.AddWithValue("@level2name", (object)Level2ObjectName ?? DBNull.Value);
            sqlCommand.CommandType = CommandType.Text;
            int? n;
            try {
                connection.Open();
                // The count returned here decides the result below.
                n = db.ExecuteNonQuery(sqlCommand, true);
            } catch (Exception) {
                throw;
            } finally {
                connection.Close();
            }
            // Reports success only when the drop affected at least one row; a null count counts as
            // failure.
            return (n>0);
        }
    }
}
