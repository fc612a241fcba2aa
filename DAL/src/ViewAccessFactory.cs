/*
 * Picks the view access implementation for a project's database type; SQL Server gets one built
 * from the project, while MySQL and other types throw NotImplementedException.
 */
using DAL.SQLServer;
using System;

namespace DAL
{
    public class ViewAccessFactory
    {
        public static IViewAccess GetInstance(Project project)
        {
            switch (project.Connection.DbType)
            {
                case enums.DatabaseTypes.MSSQL:
                    return new SQLServerViewAccess(project);
                case enums.DatabaseTypes.MySQL:
                    throw new NotImplementedException();
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
