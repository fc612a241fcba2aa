// Stands in for Telerik's RadGridView, built on a DataGridView bound to the DataSource: columns by
// name with header text and conditional cell colours, rows with their cells and selection.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The grid is mapped onto a DataGridView. Column settings are kept by column name and applied
    /// again whenever binding adds a column of that name, and cell formatting checks the conditions
    /// of the cell's column. This enum has only Greater, where Telerik's also has Equal, Less,
    /// Between and others.
    /// </summary>
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum ConditionTypes { Greater }

    public class ConditionalFormattingObject
    {
        string value1;
        /// <summary>
        /// Only tvalue1 is kept, and name, type, tvalue2 and applyToRow are ignored. Every
        /// condition here is a cell value greater than tvalue1 and colours that cell alone, where
        /// Telerik's applyToRow colours the whole row.
        /// </summary>
        public ConditionalFormattingObject(string name, ConditionTypes type, string tvalue1, string tvalue2, bool applyToRow) { value1 = tvalue1; }
        public Color CellBackColor { get; set; }
        internal bool Matches(object value)
        {
            double d;
            return double.TryParse(System.Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d)
                && d > double.Parse(value1, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A column's settings, kept by name so that they hold when the grid binds again and makes new columns.</summary>
    public class GridViewDataColumn
    {
        DataGridView grid;
        string name, headerText;
        ContentAlignment headerTextAlignment;
        internal GridViewDataColumn(DataGridView grid, string name) { this.grid = grid; this.name = name; }
        public List<ConditionalFormattingObject> ConditionalFormattingObjectList { get; } = new List<ConditionalFormattingObject>();
        public string HeaderText { get { return headerText ?? name; } set { headerText = value; Apply(); } }
        public ContentAlignment HeaderTextAlignment { get { return headerTextAlignment; } set { headerTextAlignment = value; Apply(); } }
        internal void Apply()
        {
            DataGridViewColumn column = grid.Columns[name];
            if (column == null) return;
            if (headerText != null) column.HeaderText = headerText;
            if (headerTextAlignment != 0) column.HeaderCell.Style.Alignment = (DataGridViewContentAlignment)headerTextAlignment;
        }
    }

    public class GridViewColumnCollection : IEnumerable<GridViewDataColumn>
    {
        DataGridView grid;
        Dictionary<string, GridViewDataColumn> columns = new Dictionary<string, GridViewDataColumn>();
        internal GridViewColumnCollection(DataGridView grid) { this.grid = grid; }
        internal GridViewDataColumn Get(string name)
        {
            GridViewDataColumn column;
            if (!columns.TryGetValue(name, out column)) columns[name] = column = new GridViewDataColumn(grid, name);
            return column;
        }
        public GridViewDataColumn this[int index] { get { return Get(grid.Columns[index].Name); } }
        public GridViewDataColumn this[string name] { get { return grid.Columns[name] == null ? null : Get(name); } }
        public IEnumerator<GridViewDataColumn> GetEnumerator() { return grid.Columns.Cast<DataGridViewColumn>().Select(c => Get(c.Name)).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class GridViewRowInfo
    {
        DataGridViewRow row;
        internal GridViewRowInfo(DataGridViewRow row) { this.row = row; }
        public bool IsSelected { get { return row.Selected; } }
        public DataGridViewCellCollection Cells { get { return row.Cells; } }
    }

    public class GridViewTemplate : ISupportInitialize
    {
        DataGridView grid;
        internal GridViewTemplate(DataGridView grid) { this.grid = grid; }
        public bool AllowAddNewRow { get { return grid.AllowUserToAddRows; } set { grid.AllowUserToAddRows = value; } }
        public bool MultiSelect { get { return grid.MultiSelect; } set { grid.MultiSelect = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Whole rows are selected; the grid has its own binding context so that it binds before it is shown.</summary>
    public class RadGridView : DataGridView
    {
        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate(this);
            Columns = new GridViewColumnCollection(this);
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BindingContext = new BindingContext();
        }
        public GridViewTemplate MasterTemplate { get; }
        public new GridViewColumnCollection Columns { get; }
        public new IEnumerable<GridViewRowInfo> Rows { get { return base.Rows.Cast<DataGridViewRow>().Select(r => new GridViewRowInfo(r)); } }
        public new GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return base.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? GridViewAutoSizeColumnsMode.Fill : GridViewAutoSizeColumnsMode.None; }
            set { base.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            Columns.Get(e.Column.Name).Apply();
        }
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            foreach (ConditionalFormattingObject f in Columns[e.ColumnIndex].ConditionalFormattingObjectList)
                if (f.Matches(e.Value)) e.CellStyle.BackColor = f.CellBackColor;
        }
    }
}
