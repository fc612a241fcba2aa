/*
 * Picks the trigger access implementation for a project's database type; SQL Server gets one built
 * from the project, while MySQL and other types throw NotImplementedException.
 */
using System;

namespace DAL
{
    public class TriggerAccessFactory
    {
        public static ITriggerAccess GetInstance(Project project)
        {
            switch (project.Connection.DbType)
            {
                case enums.DatabaseTypes.MSSQL:
                    return new SQLServer.SQLServerTriggerAccess(project);
                case enums.DatabaseTypes.MySQL:
                    throw new NotImplementedException();
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
