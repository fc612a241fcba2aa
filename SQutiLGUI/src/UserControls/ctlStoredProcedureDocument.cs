using System;
using System.Windows.Forms;
using DAL;

namespace SQutiLGUI.UserControls
{
    /// <summary>
    /// Stored procedure tab: the procedure's description and its parameters' descriptions are
    /// edited here and written back by save(); the definition is shown read only.
    /// </summary>
    public partial class ctlStoredProcedureDocument : ctlObjectDocument
    {
        private StoredProcedure storedProcedure;

        public ctlStoredProcedureDocument(StoredProcedure storedProcedure, Project project)
        {
            InitializeComponent();
            this.storedProcedure = storedProcedure;
            Document(storedProcedure);

            lblName.Text = storedProcedure.schema + "." + storedProcedure.name + "    Created: " + storedProcedure.createDate + "    Modified: " + storedProcedure.modifyDate;
            txtDescription.Text = storedProcedure.Description;
            txtDefinition.Text = storedProcedure.Definition;
            // Each row keeps its parameter in Tag; only the description, the last cell, is editable.
            for (int i = 0; i < gvParameters.Columns.Count - 1; i++)
                gvParameters.Columns[i].ReadOnly = true;
            foreach (Parameter parameter in storedProcedure.Parameters)
                gvParameters.Rows[gvParameters.Rows.Add(parameter.Name, parameter.DATA_TYPE, parameter.PARAMETER_MODE, parameter.CHARACTER_MAXIMUM_LENGTH, parameter.NUMERIC_PRECISION, parameter.NUMERIC_SCALE, parameter.Description)].Tag = parameter;

            // Hooked after loading, so filling the controls doesn't count as a change.
            txtDescription.TextChanged += txtDescription_TextChanged;
            gvParameters.CellValueChanged += gvParameters_CellValueChanged;

            ctlReferences1.LoadProcedureReferences(storedProcedure.name, project);
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            storedProcedure.Description = txtDescription.Text;
        }

        private void gvParameters_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ((Parameter)gvParameters.Rows[e.RowIndex].Tag).Description = gvParameters.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
        }

        public override string ToString() { return storedProcedure.name; }
    }
}
