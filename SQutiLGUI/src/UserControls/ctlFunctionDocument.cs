using System;
using System.Windows.Forms;
using DAL;

namespace SQutiLGUI.UserControls
{
    /// <summary>
    /// Scalar, table and aggregate function tab: the function's description and its parameters'
    /// descriptions are edited here and written back by save(); the definition is read only.
    /// </summary>
    public partial class ctlFunctionDocument : ctlObjectDocument
    {
        private Function function;

        public ctlFunctionDocument(Function function, Project project)
        {
            InitializeComponent();
            this.function = function;
            Document(function);

            lblName.Text = function.schema + "." + function.name + "    Created: " + function.createDate + "    Modified: " + function.modifyDate;
            txtDescription.Text = function.Description;
            txtDefinition.Text = function.Definition;
            // Each row keeps its parameter in Tag; only the description, the last cell, is editable.
            for (int i = 0; i < gvParameters.Columns.Count - 1; i++)
                gvParameters.Columns[i].ReadOnly = true;
            foreach (FunctionParameter parameter in function.Parameters)
                gvParameters.Rows[gvParameters.Rows.Add(parameter.Name, parameter.DATA_TYPE, parameter.PARAMETER_MODE, parameter.CHARACTER_MAXIMUM_LENGTH, parameter.NUMERIC_PRECISION, parameter.NUMERIC_SCALE, parameter.Description)].Tag = parameter;

            // Hooked after loading, so filling the controls doesn't count as a change.
            txtDescription.TextChanged += txtDescription_TextChanged;
            gvParameters.CellValueChanged += gvParameters_CellValueChanged;
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            function.Description = txtDescription.Text;
        }

        private void gvParameters_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ((FunctionParameter)gvParameters.Rows[e.RowIndex].Tag).Description = gvParameters.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
        }

        public override string ToString() { return function.name; }
    }
}
