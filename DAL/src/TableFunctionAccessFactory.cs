/*
 * Three factories that return IFunctionAccess, one each for the table, scalar and aggregate
 * function access objects. Each switches on the project's DbType, builds the matching SQL Server
 * object from the project for MSSQL, and throws NotImplementedException for MySQL and any other
 * type.
 */
using DAL.SQLServer;
using System;

namespace DAL
{
    public class TableFunctionAccessFactory
    {
        public static IFunctionAccess GetInstance(Project project)
        {
            switch (project.Connection.DbType)
            {
                case enums.DatabaseTypes.MSSQL:
                    return new SQLServerTableFunctionAccess(project);
                case enums.DatabaseTypes.MySQL:
                    throw new NotImplementedException();
                default:
                    throw new NotImplementedException();
            }
        }
    }

    /// <summary>
    /// Same dispatch as the table factory, returning the scalar function access object.
    /// </summary>
    public class ScalarFunctionAccessFactory
    {
        public static IFunctionAccess GetInstance(Project project)
        {
            switch (project.Connection.DbType)
            {
                case enums.DatabaseTypes.MSSQL:
                    return new SQLServerScalarFunctionAccess(project);
                case enums.DatabaseTypes.MySQL:
                    throw new NotImplementedException();
                default:
                    throw new NotImplementedException();
            }
        }
    }

    /// <summary>
    /// Same dispatch again, returning the aggregate function access object.
    /// </summary>
    public class AggregateFunctionAccessFactory
    {
        public static IFunctionAccess GetInstance(Project project)
        {
            switch (project.Connection.DbType)
            {
                case enums.DatabaseTypes.MSSQL:
                    return new SQLServerAggregateFunctionAccess(project);
                case enums.DatabaseTypes.MySQL:
                    throw new NotImplementedException();
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
