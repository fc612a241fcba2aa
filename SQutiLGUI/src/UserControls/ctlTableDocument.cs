using DAL;

namespace SQutiLGUI.UserControls
{
    /// <summary>
    /// Table tab: the table's description and its columns' descriptions are edited here and
    /// written back by save().
    /// </summary>
    public class ctlTableDocument : ctlColumnsDocument
    {
        private Table table;

        public ctlTableDocument(Table table, Project project)
        {
            this.table = table;
            Document(table);

            ShowColumns(table.schema + "." + table.name + "    Created: " + table.createDate + "    Modified: " + table.modifyDate, table.Description, table.Columns, description => table.Description = description);

            ctlReferences1.LoadTableReferences(table, project);
        }

        public override string ToString() { return table.name; }
    }
}
