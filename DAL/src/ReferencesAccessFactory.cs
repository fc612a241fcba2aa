/*
 * Picks the references access implementation for a project's database type; SQL Server gets one
 * built from the project, while MySQL and any other type throw NotImplementedException.
 */
using DAL.SQLServer;
using SQutiLResources;
using System;

namespace DAL
{
    public static class ReferencesAccessFactory
    {
        public static IReferencesAccess GetInstance(Project project)
        {
            switch (project.Connection.DbType)
            {
                case enums.DatabaseTypes.MSSQL:
                    return new SQLServerReferencesAccess(project);
                case enums.DatabaseTypes.MySQL:
                    throw new NotImplementedException();
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
