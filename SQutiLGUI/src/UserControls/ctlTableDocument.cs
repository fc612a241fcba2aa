using System;
using System.Windows.Forms;
using DAL;

namespace SQutiLGUI.UserControls
{
    /// <summary>
    /// Table tab: the table's description and its columns' descriptions are edited here and
    /// written back by save().
    /// </summary>
    public partial class ctlTableDocument : ctlObjectDocument
    {
        private Table table;

        public ctlTableDocument(Table table, Project project)
        {
            InitializeComponent();
            this.table = table;
            Document(table);

            lblName.Text = table.schema + "." + table.name + "    Created: " + table.createDate + "    Modified: " + table.modifyDate;
            txtDescription.Text = table.Description;
            // Each row keeps its column in Tag; only the description, the last cell, is editable.
            for (int i = 0; i < gvColumns.Columns.Count - 1; i++)
                gvColumns.Columns[i].ReadOnly = true;
            foreach (Column column in table.Columns)
                gvColumns.Rows[gvColumns.Rows.Add(column.Name, column.DataType, column.MaxLength, column.Precision, column.Scale, column.IsNullable, column.IsIdentity, column.IsPrimaryKey, column.ForeignKeyName, column.DefaultDefinition, column.Description)].Tag = column;

            // Hooked after loading, so filling the controls doesn't count as a change.
            txtDescription.TextChanged += txtDescription_TextChanged;
            gvColumns.CellValueChanged += gvColumns_CellValueChanged;

            ctlReferences1.LoadTableReferences(table, project);
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            table.Description = txtDescription.Text;
        }

        private void gvColumns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ((Column)gvColumns.Rows[e.RowIndex].Tag).Description = gvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
        }

        public override string ToString() { return table.name; }
    }
}
