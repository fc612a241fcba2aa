/*
 * Picks the search implementation for a project's database type; SQL Server gets one built from
 * the project, while MySQL and any other type throw NotImplementedException.
 */
using DAL.Classes.SQLServer;
using DAL.SQLServer;
using System;

namespace DAL
{
    public static class SearchAccessFactory
    {
        public static ISearchAccess GetInstance(Project project)
        {
            switch (project.Connection.DbType)
            {
                case enums.DatabaseTypes.MSSQL:
                    return new SearchAccess(project);
                case enums.DatabaseTypes.MySQL:
                    throw new NotImplementedException();
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
