/*
 * Writes and removes one named extended property on tables, views, columns, stored procedures,
 * functions, parameters and triggers, and each call returns a bool. Table, View and
 * StoredProcedure call save with their Project's PropertyName. Trigger also passes its owning
 * table. Each caller treats false as a failed save and keeps its pending changes.
 */
namespace DAL
{
    public interface IExtendedPropertyAccess
    {
        bool save(Table table, string propertyName);
        bool save(View view, string propertyName);
        bool save(Column column, IDBUpdatable parent, string propertyName);
        bool save(StoredProcedure storedProcedure, string propertyName);
        bool save(Function function, string propertyName, bool isAggregate);
        bool save(Parameter parameter, StoredProcedure sp, IDBUpdatable parent, string propertyName);
        bool save(FunctionParameter parameter, Function function, IDBUpdatable parent, string propertyName, bool isAggregate);
        bool save(Trigger trigger, string propertyName, Table table);
        bool delete(Table table, string propertyName);
        bool delete(View view, string propertyName);
        bool delete(Column column, IDBUpdatable parent, string propertyName);
        bool delete(StoredProcedure obj, string propertyName);
        bool delete(Function obj, string propertyName);
        bool delete(Parameter obj, string propertyName);
        bool delete(Trigger trigger, string propertyName, Table table);
    }
}
