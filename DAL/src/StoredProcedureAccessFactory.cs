/*
 * Picks the stored procedure access implementation for a project's database type; SQL Server gets
 * one built from the project, while MySQL and any other type throw NotImplementedException.
 */
using DAL.SQLServer;
using System;

namespace DAL
{
    public class StoredProcedureAccessFactory
    {
        public static IStoredProcedureAccess GetInstance(Project project)
        {
            switch (project.Connection.DbType)
            {
                case enums.DatabaseTypes.MSSQL:
                    return new SQLServerStoredProcedureAccess(project);
                case enums.DatabaseTypes.MySQL:
                    throw new NotImplementedException();
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
