using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Access Database Table, View or Stored Procedure references
    /// </summary>
    public interface IReferencesAccess
    {
        /// <summary>
        /// Get Table(s) that references the input table
        /// </summary>
        /// <param name="TableName">Input Table</param>
        /// <returns>List with referencing tables</returns>
        List<string> GetTablesIn(string TableName);

        /// <summary>
        /// Get Procedure(s) that references the input Table
        /// </summary>
        /// <param name="TableName">Input Table</param>
        /// <returns>List with referencing SP</returns>
        Dictionary<string, string> GetProcedures(string TableName);

        /// <summary>
        /// Get Table(s) referenced by the input table
        /// </summary>
        /// <param name="TableName">Input Table</param>
        /// <returns>List with referenced tables</returns>
        List<string> GetTablesOut(string TableName);

        /// <summary>
        /// Get View(s) that references the input Table
        /// </summary>
        /// <param name="TableName">Input Table</param>
        /// <returns>List with referencing Views</returns>
        List<string> GetViewsThatUseTable(string TableName);

        /// <summary>
        /// Get Table(s) referenced by the input view
        /// </summary>
        /// <param name="TableName">Input View</param>
        /// <returns>List with referenced tables</returns>
        List<string> GetTablesInView(string TableName);

        /// <summary>
        /// Get View(s) referenced by the input view
        /// </summary>
        /// <param name="TableName">Input View</param>
        /// <returns>List with referenced views</returns>
        List<string> GetViewsInView(string TableName);

        /// <summary>
        /// Get Table(s) that references the input procedure
        /// </summary>
        /// <param name="TableName">Input Procedure</param>
        /// <returns>List with referencing tables</returns>
        List<string> GetTablesInProc(string TableName);

        /// <summary>
        /// Get View(s) that references the input procedure
        /// </summary>
        /// <param name="TableName">Input Procedure</param>
        /// <returns>List with referencing views</returns>
        List<string> GetViewsInProcedure(string TableName);

        /// <summary>
        /// Get Procedure(s) referenced by the input procedure
        /// </summary>
        /// <param name="ProcName">Input Procedure</param>
        /// <returns>List with referenced procedures</returns>
        Dictionary<string, string> GetProcsInProcedure(string ProcName);

        /// <summary>
        /// Get Procedures that use the input procedure
        /// </summary>
        /// <param name="ProcName">Input Procedure</param>
        /// <returns>List with user procedures</returns>
        Dictionary<string, string> GetProcsThatUseProcedure(string ProcName);

        /// <summary>
        /// Get Triggers that are applied on the input Table
        /// </summary>
        /// <param name="TableName">Input Table</param>
        /// <returns>List with triggers names</returns>
        List<string> GetTriggers(string TableName);
    }
}
