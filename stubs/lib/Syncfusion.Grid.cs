// Stand-in for the Syncfusion grid (GridGroupingControl, not served by NuGet): only the members SIDIK
// calls, on a DataGridView. Grouping by dragging a column header is not done; the drop area only
// shows its text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using GridGroupingControl = Syncfusion.Windows.Forms.Grid.Grouping.GridGroupingControl;

namespace Syncfusion.Drawing
{
    /// <summary>A solid fill colour.</summary>
    public class BrushInfo
    {
        public BrushInfo(Color backColor) { BackColor = backColor; }
        public Color BackColor { get; }
    }
}

namespace Syncfusion.Windows.Forms
{
    public enum ColorStyles { Office2016White, LightOrange }
    public enum GridVisualStyles { Office2016White, Metro }
    public enum OfficeScrollBars { Office2016 }
    public enum ScrollBarOffice2016ColorScheme { White, LightOrange }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridShowCurrentCellBorder { GrayWhenLostFocus, HideAlways, Office2016 }

    /// <summary>RowIndex is the index of the data row as shown; ColIndex the grid column.</summary>
    public class GridCellEventArgs : EventArgs
    {
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
    }

    public class GridCurrentCellActivatingEventArgs : GridCellEventArgs { }
    public class GridCellClickEventArgs : GridCellEventArgs { }
}

namespace Syncfusion.Grouping
{
    public delegate void SelectedRecordsChangedEventHandler(object sender, SelectedRecordsChangedEventArgs e);

    /// <summary>
    /// Here the arguments carry nothing, whereas Syncfusion's SelectedRecordsChangedEventArgs names
    /// the record and the kind of change; read the new selection from Table.CurrentRecord instead.
    /// </summary>
    public class SelectedRecordsChangedEventArgs : EventArgs { }

    /// <summary>One row of the bound list.</summary>
    public class Record
    {
        private readonly GridGroupingControl _owner;

        internal Record(GridGroupingControl owner, object item)
        {
            _owner = owner;
            Item = item;
        }

        /// <summary>The bound list item (a DataRowView when bound to a DataTable).</summary>
        internal object Item { get; }

        /// <summary>The value of the named field, hidden columns included.</summary>
        public object GetValue(string columnName)
        {
            var prop = _owner.ItemProperties.Find(columnName, true)
                       ?? throw new ArgumentException("No column named " + columnName, nameof(columnName));
            return prop.GetValue(Item);
        }

        /// <summary>Selects this record's row, as a click on it would.</summary>
        public void SetCurrent() => _owner.SelectItem(Item, true, true);
    }

    /// <summary>The records as currently shown (after the data source's filter and sort).</summary>
    public class RecordCollection : IEnumerable<Record>
    {
        private readonly GridGroupingControl _owner;
        internal RecordCollection(GridGroupingControl owner) { _owner = owner; }

        public int Count => _owner.List?.Count ?? 0;
        public Record this[int index] => new Record(_owner, _owner.List[index]);

        public IEnumerator<Record> GetEnumerator()
        {
            for (var i = 0; i < Count; i++) yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    public delegate void GridTableControlCellClickEventHandler(object sender, GridTableControlCellClickEventArgs e);
    public delegate void GridTableControlCurrentCellActivatingEventHandler(object sender, GridTableControlCurrentCellActivatingEventArgs e);

    public class GridTableControlCellClickEventArgs : EventArgs
    {
        public GridTableControlCellClickEventArgs(GridCellClickEventArgs inner) { Inner = inner; }
        public GridCellClickEventArgs Inner { get; }
    }

    public class GridTableControlCurrentCellActivatingEventArgs : EventArgs
    {
        public GridTableControlCurrentCellActivatingEventArgs(GridCurrentCellActivatingEventArgs inner) { Inner = inner; }
        public GridCurrentCellActivatingEventArgs Inner { get; }
    }

    /// <summary>The strip above the grid; it only shows DragColumnHeaderText.</summary>
    public class GridGroupDropArea : Label
    {
        public string DragColumnHeaderText { get => Text; set => Text = value; }
    }

    public class GridStyleInfo
    {
        public BrushInfo Interior { get; set; }
        public Color TextColor { get; set; }
    }

    public class GridAppearance
    {
        public GridStyleInfo ColumnHeaderCell { get; } = new GridStyleInfo();
        public GridStyleInfo AnyRecordFieldCell { get; } = new GridStyleInfo();
    }

    /// <summary>Both GridGroupingControl.TableOptions and TableDescriptor.TableOptions.</summary>
    public class GridTableOptions
    {
        public int CaptionRowHeight { get; set; } = 28;
        public int ColumnHeaderRowHeight { get; set; } = 24;
        public int RecordRowHeight { get; set; } = 22;
        public Color SelectionBackColor { get; set; } = SystemColors.Highlight;
        public Color SelectionTextColor { get; set; } = SystemColors.HighlightText;
    }

    public class GridGroupOptions
    {
        public bool ShowColumnHeaders { get; set; } = true;
    }

    public class GridVisibleColumnDescriptor
    {
        internal GridVisibleColumnDescriptor(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>The shown columns in display order; Remove hides one (by name) until the column set changes.</summary>
    public class GridVisibleColumnDescriptorCollection : IEnumerable<GridVisibleColumnDescriptor>
    {
        private readonly GridGroupingControl _owner;
        internal GridVisibleColumnDescriptorCollection(GridGroupingControl owner) { _owner = owner; }

        public int Count => _owner.VisibleColumnNames().Count();
        public GridVisibleColumnDescriptor this[int index] => this.ElementAt(index);
        public void Remove(string name) => _owner.HideColumn(name);

        public IEnumerator<GridVisibleColumnDescriptor> GetEnumerator() =>
            _owner.VisibleColumnNames().Select(n => new GridVisibleColumnDescriptor(n)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Rows matching Expression (DataView RowFilter syntax) get the AnyRecordFieldCell colours.</summary>
    public class GridConditionalFormatDescriptor
    {
        public string Name { get; set; }
        public string Expression { get; set; }
        public GridAppearance Appearance { get; } = new GridAppearance();
    }

    public class GridConditionalFormatDescriptorCollection : Collection<GridConditionalFormatDescriptor>
    {
        private readonly GridGroupingControl _owner;
        internal GridConditionalFormatDescriptorCollection(GridGroupingControl owner) { _owner = owner; }

        protected override void InsertItem(int index, GridConditionalFormatDescriptor item) { base.InsertItem(index, item); _owner.FormatsChanged(); }
        protected override void SetItem(int index, GridConditionalFormatDescriptor item) { base.SetItem(index, item); _owner.FormatsChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); _owner.FormatsChanged(); }
        protected override void ClearItems() { base.ClearItems(); _owner.FormatsChanged(); }
    }

    public class GridTableDescriptor
    {
        internal GridTableDescriptor(GridGroupingControl owner)
        {
            VisibleColumns = new GridVisibleColumnDescriptorCollection(owner);
            ConditionalFormats = new GridConditionalFormatDescriptorCollection(owner);
        }

        public bool AllowNew { get; set; }
        public GridTableOptions TableOptions { get; } = new GridTableOptions();
        public GridVisibleColumnDescriptorCollection VisibleColumns { get; }
        public GridConditionalFormatDescriptorCollection ConditionalFormats { get; }
    }

    public class GridTable
    {
        private readonly GridGroupingControl _owner;
        internal GridTable(GridGroupingControl owner) { _owner = owner; Records = new RecordCollection(owner); }

        public RecordCollection Records { get; }

        /// <summary>The record of the selected row, or null.</summary>
        public Record CurrentRecord => _owner.CurrentItem() is object item ? new Record(_owner, item) : null;
    }

    /// <summary>A read-only, single-row-select grid over DataSource.</summary>
    public class GridGroupingControl : Control, ISupportInitialize
    {
        private readonly DataGridView _grid = new DataGridView();
        private readonly HashSet<string> _hidden = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private object _dataSource;
        private IBindingList _watched;
        private string _columnSet;
        private bool _showGroupDropArea; // kept apart: Visible reads false while the form is not shown
        private object _currentKey; // the DataRow (or list item) of the selected row
        private DataTable _formatTable; // table the cached condition matches belong to
        private List<(GridConditionalFormatDescriptor Format, HashSet<DataRow> Rows)> _formatRows;

        public GridGroupingControl()
        {
            TableDescriptor = new GridTableDescriptor(this);
            Table = new GridTable(this);
            _grid.Dock = DockStyle.Fill;
            // Every cell is read-only in this stub, whatever the settings, while Syncfusion's grid
            // lets cells be edited unless editing is turned off.
            _grid.ReadOnly = true;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.MultiSelect = false;
            _grid.RowHeadersVisible = false;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.AllowUserToResizeRows = false;
            _grid.AutoGenerateColumns = true;
            _grid.EnableHeadersVisualStyles = false;
            _grid.BorderStyle = BorderStyle.None;
            _grid.BackgroundColor = SystemColors.Window;
            _grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            _grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            _grid.ColumnAdded += (s, e) => e.Column.Visible = !_hidden.Contains(e.Column.DataPropertyName);
            _grid.DataBindingComplete += (s, e) => { ApplyHidden(); ApplyStyle(); };
            _grid.CellFormatting += Grid_CellFormatting;
            _grid.CellMouseDown += (s, e) => { if (e.RowIndex >= 0) SelectRow(e.RowIndex); };
            _grid.KeyUp += Grid_KeyUp;
            _grid.CellEnter += (s, e) => TableControlCurrentCellActivating?.Invoke(this,
                new GridTableControlCurrentCellActivatingEventArgs(
                    new GridCurrentCellActivatingEventArgs { RowIndex = e.RowIndex, ColIndex = e.ColumnIndex }));
            _grid.MouseDoubleClick += Grid_MouseDoubleClick;

            GridGroupDropArea.Dock = DockStyle.Top;
            GridGroupDropArea.TextAlign = ContentAlignment.MiddleLeft;
            GridGroupDropArea.ForeColor = Color.DimGray;
            GridGroupDropArea.AutoEllipsis = true;
            GridGroupDropArea.Padding = new Padding(6, 0, 0, 0);
            GridGroupDropArea.Visible = false;
            GridGroupDropArea.DragColumnHeaderText = "Drag a column header here to group by that column.";
            Controls.Add(_grid);
            Controls.Add(GridGroupDropArea); // added last so it is docked before the grid fills the rest
            ApplyStyle();
        }

        public event SelectedRecordsChangedEventHandler SelectedRecordsChanged;
        public event GridTableControlCellClickEventHandler TableControlCellDoubleClick;
        public event GridTableControlCurrentCellActivatingEventHandler TableControlCurrentCellActivating;

        /// <summary>A list, IListSource (DataTable) or BindingSource whose rows are shown.</summary>
        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_watched != null) _watched.ListChanged -= List_ListChanged;
                _dataSource = value;
                _watched = List as IBindingList;
                if (_watched != null) _watched.ListChanged += List_ListChanged;
                _formatRows = null;
                CheckColumnSet();
                _grid.DataSource = value;
                ApplyHidden();
                _grid.Invalidate();
            }
        }

        public GridTableDescriptor TableDescriptor { get; }
        public GridTable Table { get; }
        public GridGroupDropArea GridGroupDropArea { get; } = new GridGroupDropArea();
        public GridTableOptions TableOptions => TableDescriptor.TableOptions;
        public GridGroupOptions TopLevelGroupOptions { get; } = new GridGroupOptions();
        public GridAppearance Appearance { get; } = new GridAppearance();

        public bool ShowGroupDropArea
        {
            get => _showGroupDropArea;
            set => GridGroupDropArea.Visible = _showGroupDropArea = value;
        }

        public BorderStyle BorderStyle
        {
            get => _grid.BorderStyle;
            set => _grid.BorderStyle = value;
        }

        // Look only; kept so the designer code compiles.
        public Color AlphaBlendSelectionColor { get; set; }
        public ColorStyles ColorStyles { get; set; }
        public OfficeScrollBars GridOfficeScrollBars { get; set; }
        public GridVisualStyles GridVisualStyles { get; set; }
        public ScrollBarOffice2016ColorScheme Office2016ScrollBarsColorScheme { get; set; }
        public GridShowCurrentCellBorder ShowCurrentCellBorderBehavior { get; set; }
        public bool UseRightToLeftCompatibleTextBox { get; set; }
        public string VersionInfo { get; set; }

        public void BeginInit() { }
        public void EndInit() => ApplyStyle();

        internal IList List => _dataSource == null ? null : ListBindingHelper.GetList(_dataSource) as IList;

        internal PropertyDescriptorCollection ItemProperties =>
            _dataSource == null ? PropertyDescriptorCollection.Empty : ListBindingHelper.GetListItemProperties(_dataSource);

        internal IEnumerable<string> VisibleColumnNames()
        {
            var props = ItemProperties.Cast<PropertyDescriptor>().Select(p => p.Name)
                .Where(n => !_hidden.Contains(n)).ToList();
            // Display order of the grid's own columns where it has them.
            int Order(string name)
            {
                var col = _grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == name);
                return col?.DisplayIndex ?? props.IndexOf(name);
            }
            return props.OrderBy(Order).ToList();
        }

        internal void HideColumn(string name)
        {
            _hidden.Add(name);
            ApplyHidden();
        }

        internal void FormatsChanged()
        {
            _formatRows = null;
            _grid.Invalidate();
        }

        internal object CurrentItem()
        {
            var list = List;
            if (_currentKey == null || list == null) return null;
            foreach (var item in list)
                if (Equals(KeyOf(item), _currentKey)) return item;
            return null;
        }

        /// <summary>Makes item the selected record; raises SelectedRecordsChanged when it changed.</summary>
        internal void SelectItem(object item, bool raise, bool moveCurrentCell)
        {
            var list = List;
            var index = item == null || list == null ? -1 : list.IndexOf(item);
            if (moveCurrentCell && index >= 0 && index < _grid.Rows.Count)
            {
                var col = _grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible)
                    .OrderBy(c => c.DisplayIndex).FirstOrDefault();
                try
                {
                    if (col != null) _grid.CurrentCell = _grid[col.Index, index];
                }
                catch (InvalidOperationException) { } // grid not ready to move its cell; the selection still counts
            }
            var key = item == null ? null : KeyOf(item);
            if (Equals(key, _currentKey)) return;
            _currentKey = key;
            _grid.Invalidate();
            if (raise) SelectedRecordsChanged?.Invoke(this, new SelectedRecordsChangedEventArgs());
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyStyle();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            _grid.BackgroundColor = BackColor;
            _grid.DefaultCellStyle.BackColor = BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _watched != null) _watched.ListChanged -= List_ListChanged;
            base.Dispose(disposing);
        }

        private static object KeyOf(object item) => item is DataRowView view ? view.Row : item;

        private void SelectRow(int rowIndex)
        {
            var list = List;
            if (list != null && rowIndex >= 0 && rowIndex < list.Count) SelectItem(list[rowIndex], true, false);
        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
                    if (_grid.CurrentCell != null) SelectRow(_grid.CurrentCell.RowIndex);
                    break;
            }
        }

        // From the mouse event's own location: Mono's CellDoubleClick looks at the pointer instead.
        private void Grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var hit = _grid.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.Cell || hit.RowIndex < 0) return;
            SelectRow(hit.RowIndex);
            TableControlCellDoubleClick?.Invoke(this, new GridTableControlCellClickEventArgs(
                new GridCellClickEventArgs { RowIndex = hit.RowIndex, ColIndex = hit.ColumnIndex }));
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            _formatRows = null;
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.PropertyDescriptorAdded ||
                e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                CheckColumnSet();
        }

        /// <summary>Hidden columns are forgotten when the data brings a different set of columns.</summary>
        private void CheckColumnSet()
        {
            var set = string.Join("\n", ItemProperties.Cast<PropertyDescriptor>().Select(p => p.Name));
            if (set.Length == 0) return;
            if (_columnSet != null && set != _columnSet) _hidden.Clear();
            _columnSet = set;
        }

        private void ApplyHidden()
        {
            foreach (DataGridViewColumn col in _grid.Columns)
                col.Visible = !_hidden.Contains(col.DataPropertyName);
        }

        private void ApplyStyle()
        {
            // These options, AllowNew and the header appearance are read only at EndInit, at
            // handle creation and after each rebinding, so a change made at another time shows
            // only at the next of these; Syncfusion applies such changes as they are made.
            var options = TableDescriptor.TableOptions;
            _grid.AllowUserToAddRows = TableDescriptor.AllowNew;
            _grid.ColumnHeadersVisible = TopLevelGroupOptions.ShowColumnHeaders;
            if (options.ColumnHeaderRowHeight > 4) _grid.ColumnHeadersHeight = options.ColumnHeaderRowHeight;
            if (options.RecordRowHeight > 0) _grid.RowTemplate.Height = options.RecordRowHeight;
            // This stub has no caption row, so CaptionRowHeight sets the height of the drop-area
            // strip instead of a caption row above the records as in Syncfusion.
            GridGroupDropArea.Height = options.CaptionRowHeight;
            var header = Appearance.ColumnHeaderCell;
            if (header.Interior != null) _grid.ColumnHeadersDefaultCellStyle.BackColor = header.Interior.BackColor;
            if (!header.TextColor.IsEmpty) _grid.ColumnHeadersDefaultCellStyle.ForeColor = header.TextColor;
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var list = List;
            if (list == null || e.RowIndex < 0 || e.RowIndex >= list.Count) return;
            var key = KeyOf(list[e.RowIndex]);
            var style = e.CellStyle;
            // Conditional formats colour rows only when the bound items are rows of a DataTable; a
            // list of plain objects gets no format colours here, unlike Syncfusion, which
            // evaluates its formats against any bound list.
            if (key is DataRow row)
            {
                foreach (var (format, rows) in FormatRows(row.Table))
                {
                    if (!rows.Contains(row)) continue;
                    var cell = format.Appearance.AnyRecordFieldCell;
                    if (cell.Interior != null) style.BackColor = cell.Interior.BackColor;
                    if (!cell.TextColor.IsEmpty) style.ForeColor = cell.TextColor;
                }
            }
            if (_currentKey != null && Equals(key, _currentKey))
            {
                style.BackColor = TableOptions.SelectionBackColor;
                style.ForeColor = TableOptions.SelectionTextColor;
            }
            // The selected record is drawn from _currentKey above, not from the DataGridView's own selection.
            style.SelectionBackColor = style.BackColor;
            style.SelectionForeColor = style.ForeColor;
        }

        /// <summary>For each condition, the rows of table matching it; worked out once per binding.</summary>
        private List<(GridConditionalFormatDescriptor Format, HashSet<DataRow> Rows)> FormatRows(DataTable table)
        {
            if (_formatRows != null && _formatTable == table) return _formatRows;
            _formatTable = table;
            _formatRows = new List<(GridConditionalFormatDescriptor, HashSet<DataRow>)>();
            foreach (var format in TableDescriptor.ConditionalFormats)
            {
                var rows = new HashSet<DataRow>();
                try
                {
                    // The expression is read as a DataView RowFilter, not in Syncfusion's own
                    // filter syntax, so it must use RowFilter forms such as [Name] = 'x'. One that
                    // DataView rejects colours nothing, where Syncfusion would evaluate it in its
                    // own syntax.
                    foreach (DataRowView view in new DataView(table) { RowFilter = format.Expression })
                        rows.Add(view.Row);
                }
                catch (InvalidExpressionException)
                {
                    continue; // an expression that does not fit this table colours nothing
                }
                _formatRows.Add((format, rows));
            }
            return _formatRows;
        }
    }
}
