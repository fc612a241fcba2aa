using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DAL;

namespace SQutiLGUI.UserControls
{
    /// <summary>
    /// Base of the table and view tabs: the object's description and its columns' descriptions
    /// are edited here and written back by save().
    /// </summary>
    public partial class ctlColumnsDocument : ctlObjectDocument
    {
        public ctlColumnsDocument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the name line, the description and the columns; a description edit is handed to
        /// descriptionChanged.
        /// </summary>
        protected void ShowColumns(string title, string description, List<Column> columns, Action<string> descriptionChanged)
        {
            lblName.Text = title;
            txtDescription.Text = description;
            // Each row keeps its column in Tag; only the description, the last cell, is editable.
            for (int i = 0; i < gvColumns.Columns.Count - 1; i++)
                gvColumns.Columns[i].ReadOnly = true;
            foreach (Column column in columns)
                gvColumns.Rows[gvColumns.Rows.Add(column.Name, column.DataType, column.MaxLength, column.Precision, column.Scale, column.IsNullable, column.IsIdentity, column.IsPrimaryKey, column.ForeignKeyName, column.DefaultDefinition, column.Description)].Tag = column;

            // Hooked after loading, so filling the controls doesn't count as a change.
            txtDescription.TextChanged += (sender, e) => descriptionChanged(txtDescription.Text);
            gvColumns.CellValueChanged += gvColumns_CellValueChanged;
        }

        private void gvColumns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ((Column)gvColumns.Rows[e.RowIndex].Tag).Description = gvColumns.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
        }
    }
}
