using System;
using DAL;
using DAL.enums;

namespace SQutiL.Tests
{
    /// <summary>
    /// The SQL Server stand-in's sample database, as a user would set it in a project. The port
    /// comes from SQUTIL_TEST_PORT (default 14330); .ci/run starts the stand-in there.
    /// </summary>
    public static class SampleDatabase
    {
        public const string User = "sa";
        public const string Password = "Sample_Pass1";

        public static int Port
        {
            get { return int.Parse(Environment.GetEnvironmentVariable("SQUTIL_TEST_PORT") ?? "14330"); }
        }

        public static Project NewProject()
        {
            Project project = new Project();
            project.Name = "Sample";
            project.PropertyName = "MS_Description";
            project.DocumentPreferences = new DocumentPreferences();
            project.Connection = new Connection();
            project.Connection.DbType = DatabaseTypes.MSSQL;
            project.Connection.server = "127.0.0.1";
            project.Connection.port = Port;
            project.Connection.database = "Sample";
            project.Connection.userid = User;
            project.Connection.password = Password;
            return project;
        }
    }
}
