/*
 * Picks the extended property access implementation for a project's database type; only SQL Server
 * gets one, built from the project's connection and property name, while MySQL and any other type
 * throw NotImplementedException.
 */
using DAL.SQLServer;
using SQutiLResources;

namespace DAL
{
    public class ExtendedPropertyAccessFactory
    {
        public static IExtendedPropertyAccess GetInstance(Project project)
        {
            switch (project.Connection.DbType)
            {
                case enums.DatabaseTypes.MSSQL:
                    return new SQLServerExtendedPropertyAccess(project.Connection, project.PropertyName);
                case enums.DatabaseTypes.MySQL:
                    throw new System.NotImplementedException();
                default:
                    throw new System.NotImplementedException();
            }
        }
    }
}
