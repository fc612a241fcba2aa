/*
 * Zero-based field positions for view rows, which add Type at 6 after Description.
 */
namespace DAL.enums
{
    /// <summary>
    /// Views Access Columns
    /// </summary>
    public enum ViewColumns
    {
        Name = 0,
        ObjectID = 1,
        CreateDate = 2,
        ModifyDate = 3,
        SchemaName = 4,
        Description = 5,
        Type = 6
    }
}
