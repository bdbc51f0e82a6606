// Stand-in for the Janus.Windows.GridEX library (the Janus data grid), written for this program
// from its callers: a grid over a DataGridView. RetrieveStructure makes a column per public
// property of the DataSource items; rows are read from the items and edits are written back to them.
// Style-only properties are accepted and ignored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum TextAlignment { Near, Center }
    public enum EditType { NoEdit, Spin }
    public enum InheritableBoolean { True }
    public enum TriState { True }
    public enum ColumnCompareTarget { Text }
    public enum RowType { Record }
    public enum BackgroundImageDrawMode { Scale, VisibleArea, CenterTopToRightTop }
    public enum ButtonAppearance { Regular }
    public enum SelectionMode { SingleSelection, MultipleSelection }

    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }

    public class RowLoadEventArgs : EventArgs
    {
        public RowLoadEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; private set; }
    }

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; private set; }
    }

    public class GridEXFormatStyle
    {
        public TriState FontBold { get; set; }
    }

    public class GridEXEditorsControlStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
    }

    public class GridEXColumn
    {
        internal readonly DataGridViewColumn Column;
        internal readonly PropertyInfo Property;
        private EditType _editType;

        internal GridEXColumn(DataGridViewColumn column, PropertyInfo property)
        {
            Column = column;
            Property = property;
            Column.ReadOnly = true;
        }

        public string Key { get { return Column.Name; } set { Column.Name = value; } }
        public bool Visible { get { return Column.Visible; } set { Column.Visible = value; } }
        public int Position { set { Column.DisplayIndex = Math.Min(value, Column.DataGridView.Columns.Count - 1); } }
        public string Caption { get { return Column.HeaderText; } set { Column.HeaderText = value; } }
        public int Width { get { return Column.Width; } set { Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; Column.Width = Math.Max(value, 2); } }
        public decimal UpDownMinimum { get; set; }
        public decimal UpDownMaximum { get; set; } = decimal.MaxValue;
        public decimal UpDownIncrement { get; set; } = 1;
        public GridEXFormatStyle HeaderStyle { get; } = new GridEXFormatStyle();
        public ColumnCompareTarget CompareTarget { get; set; }

        public EditType EditType
        {
            get { return _editType; }
            set { _editType = value; Column.ReadOnly = value == EditType.NoEdit || Property == null || !Property.CanWrite; }
        }

        public TextAlignment HeaderAlignment { set { Column.HeaderCell.Style.Alignment = Align(value); } }

        public TextAlignment TextAlignment { set { Column.DefaultCellStyle.Alignment = Align(value); } }

        public void AutoSize() { Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; }

        private static DataGridViewContentAlignment Align(TextAlignment a)
        {
            return a == TextAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
        }
    }

    public class GridEXColumnCollection
    {
        internal readonly List<GridEXColumn> Items = new List<GridEXColumn>();

        public GridEXColumn this[string key]
        {
            get { return Items.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    public class GridEXTable
    {
        public GridEXColumnCollection Columns { get; } = new GridEXColumnCollection();
    }

    public class GridEXCell
    {
        private readonly GridEXRow _row;
        private readonly GridEXColumn _column;

        internal GridEXCell(GridEXRow row, GridEXColumn column) { _row = row; _column = column; }

        public object Value
        {
            get { return _column.Property == null ? _row.ViewRow.Cells[_column.Column.Index].Value : _column.Property.GetValue(_row.DataRow, null); }
        }

        public string Text
        {
            get { return Convert.ToString(_row.ViewRow.Cells[_column.Column.Index].Value); }
            set { _row.ViewRow.Cells[_column.Column.Index].Value = value; }
        }
    }

    public class GridEXCellCollection
    {
        private readonly GridEXRow _row;
        private readonly GridEXColumnCollection _columns;

        internal GridEXCellCollection(GridEXRow row, GridEXColumnCollection columns) { _row = row; _columns = columns; }

        public GridEXCell this[string key]
        {
            get { GridEXColumn c = _columns[key]; return c == null ? null : new GridEXCell(_row, c); }
        }
    }

    public class GridEXRow
    {
        internal readonly DataGridViewRow ViewRow;

        internal GridEXRow(DataGridViewRow viewRow, GridEXColumnCollection columns)
        {
            ViewRow = viewRow;
            Cells = new GridEXCellCollection(this, columns);
        }

        internal object DataRow { get { return ViewRow.Tag; } }

        public GridEXCellCollection Cells { get; private set; }

        /// <summary>
        /// Always Record, because this stub builds only data rows. Janus GridEX also has group
        /// header, total and new-record rows, which it reports through other RowType values.
        /// </summary>
        public RowType RowType { get { return RowType.Record; } }
    }

    public class GridEXSelectedItem
    {
        private readonly GridEXRow _row;

        internal GridEXSelectedItem(GridEXRow row) { _row = row; }

        public GridEXRow GetRow() { return _row; }
    }

    public class GridEXSelectedItemCollection : IEnumerable
    {
        private readonly GridEX _grid;

        internal GridEXSelectedItemCollection(GridEX grid) { _grid = grid; }

        private List<GridEXSelectedItem> Items
        {
            get
            {
                List<GridEXSelectedItem> items = new List<GridEXSelectedItem>();
                foreach (DataGridViewRow r in _grid.View.Rows)
                    if (r.Selected) items.Add(new GridEXSelectedItem(_grid.MakeRow(r)));
                return items;
            }
        }

        public int Count { get { return _grid.View.SelectedRows.Count; } }

        public GridEXSelectedItem this[int index] { get { return Items[index]; } }

        public void Clear() { _grid.View.ClearSelection(); }

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class GridEX : Control, ISupportInitialize
    {
        internal readonly DataGridView View = new DataGridView();
        private object _dataSource;
        private bool _loading;

        public GridEX()
        {
            View.Dock = DockStyle.Fill;
            View.AllowUserToAddRows = false;
            View.AllowUserToDeleteRows = false;
            View.AllowUserToResizeRows = false;
            View.RowHeadersVisible = false;
            View.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            View.MultiSelect = false;
            View.AutoGenerateColumns = false;
            View.BackgroundColor = SystemColors.Window;
            View.SelectionChanged += delegate { if (!_loading && SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); };
            View.CellDoubleClick += View_CellDoubleClick;
            View.CellValueChanged += View_CellValueChanged;
            View.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            View.Enter += delegate { OnEnter(EventArgs.Empty); };
            Controls.Add(View);
            SelectedItems = new GridEXSelectedItemCollection(this);
        }

        public GridEXTable RootTable { get; private set; } = new GridEXTable();
        public GridEXSelectedItemCollection SelectedItems { get; private set; }
        public GridEXEditorsControlStyle EditorsControlStyle { get; } = new GridEXEditorsControlStyle();
        /// <summary>
        /// Stored only: column widths are not fitted to the grid's width here, unlike Janus GridEX,
        /// where true resizes the columns to fill the visible width.
        /// </summary>
        public bool ColumnAutoResize { get; set; }
        public bool AlternatingColors { set { View.AlternatingRowsDefaultCellStyle.BackColor = value ? Color.FromArgb(240, 240, 240) : Color.Empty; } }
        /// <summary>
        /// Stored only: this stub draws no group-by box and has no grouping, unlike Janus GridEX,
        /// where the box lets the user drag column headers into it to group the rows.
        /// </summary>
        public bool GroupByBoxVisible { get; set; }
        /// <summary>
        /// Stored only: RetrieveStructure makes every column NotSortable, so a header click never
        /// sorts here, unlike Janus GridEX, where AutomaticSort lets a header click sort the rows.
        /// </summary>
        public bool AutomaticSort { get; set; }
        /// <summary>
        /// Stored only: Delete never checks it, and the user cannot delete rows with the keyboard
        /// because View.AllowUserToDeleteRows is false. In Janus GridEX, this property decides
        /// whether rows may be deleted.
        /// </summary>
        public InheritableBoolean AllowDelete { get; set; }
        public BackgroundImageDrawMode BackgroundImageDrawMode { get; set; }

        public SelectionMode SelectionMode
        {
            set { View.MultiSelect = value == SelectionMode.MultipleSelection; }
        }

        public object DataSource { get { return _dataSource; } set { _dataSource = value; } }

        public event EventHandler SelectionChanged;
        public event RowActionEventHandler RowDoubleClick;
        public event RowLoadEventHandler FormattingRow;
        public event ColumnActionEventHandler CellEdited;

        public int RowCount { get { return View.Rows.Count; } }

        /// <summary>Index of the current row (-1 when none); setting it selects that row.</summary>
        public int Row
        {
            get { return View.CurrentRow != null ? View.CurrentRow.Index : (View.SelectedRows.Count > 0 ? View.SelectedRows[0].Index : -1); }
            set
            {
                if (value < 0 || value >= View.Rows.Count) return;
                View.ClearSelection();
                DataGridViewColumn first = View.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (first != null) View.CurrentCell = View.Rows[value].Cells[first.Index];
                View.Rows[value].Selected = true;
            }
        }

        /// <summary>
        /// dataMember is ignored and nothing is loaded here, so rows appear only after
        /// RetrieveStructure or Refetch. Janus GridEX, by contrast, binds to the list that
        /// dataMember names within dataSource.
        /// </summary>
        public void SetDataBinding(object dataSource, string dataMember) { _dataSource = dataSource; }

        public void ClearStructure()
        {
            View.Rows.Clear();
            View.Columns.Clear();
            RootTable = new GridEXTable();
        }

        /// <summary>Makes one column per public property of the items' type, then loads the rows.</summary>
        public void RetrieveStructure()
        {
            ClearStructure();
            Type itemType = ItemType();
            if (itemType != null)
            {
                foreach (PropertyInfo p in itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (p.GetIndexParameters().Length > 0) continue;
                    DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                    c.Name = p.Name;
                    c.HeaderText = p.Name;
                    c.SortMode = DataGridViewColumnSortMode.NotSortable;
                    View.Columns.Add(c);
                    RootTable.Columns.Items.Add(new GridEXColumn(c, p));
                }
            }
            Refetch();
        }

        /// <summary>Reloads the rows from the data source, keeping the current row where it can.</summary>
        public void Refetch()
        {
            int current = Row;
            _loading = true;
            try
            {
                View.Rows.Clear();
                IEnumerable items = _dataSource as IEnumerable;
                if (items == null) return;
                foreach (object item in items)
                {
                    DataGridViewRow r = new DataGridViewRow();
                    r.CreateCells(View);
                    r.Tag = item;
                    foreach (GridEXColumn c in RootTable.Columns.Items)
                        r.Cells[c.Column.Index].Value = c.Property.GetValue(item, null);
                    View.Rows.Add(r);
                    if (FormattingRow != null) FormattingRow(this, new RowLoadEventArgs(MakeRow(r)));
                }
                View.ClearSelection();
            }
            finally
            {
                _loading = false;
            }
            if (View.Rows.Count > 0) Row = Math.Min(Math.Max(current, 0), View.Rows.Count - 1);
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>Removes the current row from the grid and from a list data source.</summary>
        public bool Delete()
        {
            int index = Row;
            if (index < 0) return false;
            IList list = _dataSource as IList;
            if (list != null && !list.IsReadOnly && !list.IsFixedSize) list.Remove(View.Rows[index].Tag);
            View.Rows.RemoveAt(index);
            return true;
        }

        internal GridEXRow MakeRow(DataGridViewRow r) { return new GridEXRow(r, RootTable.Columns); }

        private Type ItemType()
        {
            if (_dataSource == null) return null;
            foreach (Type i in _dataSource.GetType().GetInterfaces())
                if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)) return i.GetGenericArguments()[0];
            foreach (object item in (IEnumerable)_dataSource) return item.GetType();
            return null;
        }

        private void View_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && RowDoubleClick != null) RowDoubleClick(this, new RowActionEventArgs(MakeRow(View.Rows[e.RowIndex])));
        }

        private void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_loading || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridEXColumn column = RootTable.Columns.Items.Find(c => c.Column.Index == e.ColumnIndex);
            if (column == null || column.Column.ReadOnly) return;
            object item = View.Rows[e.RowIndex].Tag;
            object value = View.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            try
            {
                object converted = Convert.ChangeType(value, Nullable.GetUnderlyingType(column.Property.PropertyType) ?? column.Property.PropertyType);
                if (column.EditType == EditType.Spin)
                {
                    decimal d = Convert.ToDecimal(converted);
                    if (d < column.UpDownMinimum || d > column.UpDownMaximum) throw new ArgumentOutOfRangeException();
                }
                column.Property.SetValue(item, converted, null);
            }
            catch (Exception)
            {
                _loading = true;
                View.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = column.Property.GetValue(item, null);
                _loading = false;
                return;
            }
            if (CellEdited != null) CellEdited(this, new ColumnActionEventArgs(column));
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace Janus.Windows.GridEX.EditControls
{
    public class EditBox : TextBox
    {
        public TextAlignment TextAlignment
        {
            set { TextAlign = value == TextAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left; }
        }
    }
}
