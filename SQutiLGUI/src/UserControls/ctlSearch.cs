using System;
using System.Windows.Forms;
using DAL;
using SQutiLObjects;

namespace SQutiLGUI.UserControls
{
    /// <summary>
    /// Search tab: lists the database items matching the text; double-clicking one opens its tab
    /// in the main form.
    /// </summary>
    public partial class ctlSearch : UserControl, IDBUpdatable
    {
        private Project project;
        private frmMain main;

        public ctlSearch(Project project, frmMain main)
        {
            InitializeComponent();
            this.project = project;
            this.main = main;
        }

        private void Search()
        {
            gvResults.Rows.Clear();
            // Each row keeps its item in Tag for the double-click.
            foreach (DBItem item in SearchAccessFactory.GetInstance(project).Search(txtSearch.Text))
                gvResults.Rows[gvResults.Rows.Add(item.Type, item.Name, item.ColumnName)].Tag = item;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Search();
        }

        private void gvResults_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header.
            if (e.RowIndex < 0)
                return;

            // A column opens its table. Triggers and other types open nothing.
            DBItem item = (DBItem)gvResults.Rows[e.RowIndex].Tag;
            switch (item.Type)
            {
                case DBTypes.Table:
                case DBTypes.TableColumn:
                    main.tableSelected(item.Name);
                    break;
                case DBTypes.View:
                    main.viewSelected(item.Name);
                    break;
                case DBTypes.StoredProcedure:
                    main.storedProcedureSelected(item.Name);
                    break;
                case DBTypes.ScalarFunction:
                    main.ScalarFunctionSelected(item.Name);
                    break;
                case DBTypes.TableFunction:
                case DBTypes.InlineTableFunction:
                    main.TableFunctionSelected(item.Name);
                    break;
                case DBTypes.AggregateFunction:
                    main.AggregateFunctionSelected(item.Name);
                    break;
            }
        }

        #region IDBUpdatable Members
        public event EventHandler PropertyChanged;
        /// <summary>
        /// Nothing here is edited, so there is never anything to save.
        /// </summary>
        public bool hasChanges
        {
            get { return false; }
        }

        public bool save()
        {
            return true;
        }
        #endregion
    }
}
