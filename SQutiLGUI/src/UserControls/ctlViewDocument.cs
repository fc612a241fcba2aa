using System;
using System.Windows.Forms;
using DAL;

namespace SQutiLGUI.UserControls
{
    /// <summary>
    /// View tab: the view's description and its columns' descriptions are edited here and
    /// written back by save().
    /// </summary>
    public partial class ctlViewDocument : ctlObjectDocument
    {
        private DAL.View view;

        public ctlViewDocument(DAL.View view, Project project)
        {
            InitializeComponent();
            this.view = view;
            Document(view);

            lblName.Text = view.schema + "." + view.name + "    Created: " + view.createDate + "    Modified: " + view.modifyDate;
            txtDescription.Text = view.Description;
            // Each row keeps its column in Tag; only the description, the last cell, is editable.
            for (int i = 0; i < gvColumns.Columns.Count - 1; i++)
                gvColumns.Columns[i].ReadOnly = true;
            foreach (Column column in view.Columns)
                gvColumns.Rows[gvColumns.Rows.Add(column.Name, column.DataType, column.MaxLength, column.Precision, column.Scale, column.IsNullable, column.IsIdentity, column.IsPrimaryKey, column.ForeignKeyName, column.DefaultDefinition, column.Description)].Tag = column;

            // Hooked after loading, so filling the controls doesn't count as a change.
            txtDescription.TextChanged += txtDescription_TextChanged;
            gvColumns.CellValueChanged += gvColumns_CellValueChanged;

            ctlReferences1.LoadViewReferences(view.name, project);
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            view.Description = txtDescription.Text;
        }

        private void gvColumns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ((Column)gvColumns.Rows[e.RowIndex].Tag).Description = gvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
        }

        public override string ToString() { return view.name; }
    }
}
