// Stands in for the DevExpress control suite: the grid views (DevExpress.XtraGrid.Views).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
    }

    /// <summary>A way of showing the grid's rows; the view set as the grid's MainView is the one shown.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int initCount;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }

        public event EventHandler Click;

        public event EventHandler DoubleClick;

        /// <summary>The table that shows this view, when it is its grid's main view.</summary>
        internal DataGridView Table
        {
            get { return gridControl != null && gridControl.MainView == this ? gridControl.Grid : null; }
        }

        internal bool IsInitializing
        {
            get { return initCount > 0 || (gridControl != null && gridControl.IsInitializing); }
        }

        public BaseHitInfo CalcHitInfo(Point pt)
        {
            return CalcHitInfoCore(pt);
        }

        internal abstract BaseHitInfo CalcHitInfoCore(Point pt);

        internal void RaiseClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal void RaiseDoubleClick(EventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (!IsInitializing) OnEndInit();
        }

        internal virtual void OnEndInit()
        {
        }
    }

    public class ColumnViewOptionsBehavior
    {
        private readonly Action changed;
        private bool editable = true, readOnly;

        internal ColumnViewOptionsBehavior(Action changed)
        {
            this.changed = changed;
        }

        public bool Editable { get { return editable; } set { editable = value; changed(); } }

        public bool ReadOnly { get { return readOnly; } set { readOnly = value; changed(); } }
    }

    /// <summary>A view made of columns: holds the rows read from the data source, sorted, by row handle (row index).</summary>
    public abstract class ColumnView : BaseView
    {
        private readonly List<object> rows = new List<object>();

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsBehavior = new ColumnViewOptionsBehavior(ColumnsChanged);
        }

        public GridColumnCollection Columns { get; }

        public GridColumnSortInfoCollection SortInfo { get; }

        public ColumnViewOptionsBehavior OptionsBehavior { get; }

        public int RowCount { get { return rows.Count; } }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public int[] GetSelectedRows()
        {
            DataGridView table = Table;
            if (table == null || table.RowCount == 0) return new int[0];
            int[] selected = table.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            if (selected.Length == 0 && table.CurrentCell != null) selected = new[] { table.CurrentCell.RowIndex };
            return selected;
        }

        public int FocusedRowHandle
        {
            get
            {
                DataGridView table = Table;
                return table != null && table.CurrentCell != null ? table.CurrentCell.RowIndex : GridControl.InvalidRowHandle;
            }
            set
            {
                DataGridView table = Table;
                if (table == null || table.ColumnCount == 0) return;
                if (value < 0 || value >= table.RowCount)
                {
                    table.CurrentCell = null;
                    return;
                }
                int column = table.CurrentCell != null ? table.CurrentCell.ColumnIndex : FirstVisibleColumn(table);
                if (column >= 0) table.CurrentCell = table.Rows[value].Cells[column];
            }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                DataGridView table = Table;
                return table != null && table.CurrentCell != null ? table.Columns[table.CurrentCell.ColumnIndex].Tag as GridColumn : null;
            }
            set
            {
                DataGridView table = Table;
                if (table == null || value == null || table.CurrentCell == null) return;
                foreach (DataGridViewColumn column in table.Columns)
                    if (column.Tag == value) table.CurrentCell = table.Rows[table.CurrentCell.RowIndex].Cells[column.Index];
            }
        }

        /// <summary>Shows the current values of the rows already read.</summary>
        public void RefreshData()
        {
            // Only repaints the rows already held, without reading or sorting the list again,
            // unlike the DevExpress RefreshData, which reloads from the data source. After rows
            // are added or removed, LoadRows is needed, for example through the grid's
            // RefreshDataSource.
            Table?.Invalidate();
        }

        private static int FirstVisibleColumn(DataGridView table)
        {
            foreach (DataGridViewColumn column in table.Columns)
                if (column.Visible) return column.Index;
            return -1;
        }

        internal void ColumnsChanged()
        {
            if (!IsInitializing) UpdateTable(true);
        }

        internal override void OnEndInit()
        {
            LoadRows();
        }

        /// <summary>Reads the rows from the grid's data source, sorts them and shows them.</summary>
        internal void LoadRows()
        {
            rows.Clear();
            object source = GridControl != null ? GridControl.DataSource : null;
            if (source != null && ListBindingHelper.GetList(source) is IEnumerable list)
                foreach (object row in list) rows.Add(row);
            SortRows();
            if (Columns.Count == 0 && source != null && Table != null && GridControl.IsHandleCreated) PopulateColumns(source);
            if (!IsInitializing) UpdateTable(true);
            OnRowsLoaded();
        }

        internal virtual void OnRowsLoaded()
        {
        }

        private void PopulateColumns(object source)
        {
            int index = 0;
            foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(source))
            {
                if (!property.IsBrowsable) continue;
                Columns.Add(new GridColumn { FieldName = property.Name, Caption = property.DisplayName, VisibleIndex = index++ });
            }
        }

        private void SortRows()
        {
            var keys = SortInfo.Cast<GridColumnSortInfo>().Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None)
                .Select(s => new { s.Column, s.SortOrder }).ToList();
            if (keys.Count == 0) return;
            IOrderedEnumerable<object> sorted = null;
            foreach (var key in keys)
            {
                var comparer = Comparer<object>.Create(CompareValues);
                Func<object, object> value = row => GetRowCellValue(row, key.Column.FieldName);
                bool descending = key.SortOrder == ColumnSortOrder.Descending;
                sorted = sorted == null
                    ? (descending ? rows.OrderByDescending(value, comparer) : rows.OrderBy(value, comparer))
                    : (descending ? sorted.ThenByDescending(value, comparer) : sorted.ThenBy(value, comparer));
            }
            List<object> result = sorted.ToList();
            rows.Clear();
            rows.AddRange(result);
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable comparable) return comparable.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        private static PropertyDescriptor FindProperty(object row, string fieldName)
        {
            return row == null || string.IsNullOrEmpty(fieldName) ? null : TypeDescriptor.GetProperties(row).Find(fieldName, false);
        }

        internal static object GetRowCellValue(object row, string fieldName)
        {
            PropertyDescriptor property = FindProperty(row, fieldName);
            return property != null ? property.GetValue(row) : null;
        }

        /// <summary>Builds the table's columns (if asked) and sets its row count.</summary>
        internal void UpdateTable(bool columns)
        {
            DataGridView table = Table;
            if (table == null) return;
            if (table.IsCurrentCellInEditMode) table.EndEdit();
            int focused = FocusedRowHandle;
            table.RowCount = 0;
            if (columns)
            {
                table.Columns.Clear();
                table.MultiSelect = false;
                AddLeadingColumns(table);
                foreach (GridColumn column in Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                    table.Columns.Add(CreateTableColumn(column));
            }
            if (table.ColumnCount > 0) table.RowCount = rows.Count;
            if (focused >= 0 && focused < rows.Count) FocusedRowHandle = focused;
            table.Invalidate();
        }

        internal virtual void AddLeadingColumns(DataGridView table)
        {
        }

        private DataGridViewColumn CreateTableColumn(GridColumn column)
        {
            Type type = null;
            // The type is read from the first row, so with no rows a bool field gets a text column
            // until rows are loaded; DevExpress takes the column type from the list's properties.
            if (rows.Count > 0) type = FindProperty(rows[0], column.FieldName)?.PropertyType;
            // Only check edits and bool fields get their own cell type. Any other ColumnEdit, such
            // as a combo box, spin or memo editor, is shown as a plain text box, while DevExpress
            // uses the assigned editor.
            bool check = column.ColumnEdit is RepositoryItemCheckEdit || type == typeof(bool) || type == typeof(bool?);
            DataGridViewColumn result = check ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
            result.Tag = column;
            result.Name = column.Name;
            result.HeaderText = column.GetCaption();
            result.FillWeight = Math.Max(1, column.Width);
            // Clicking a header never sorts here, and the order comes only from SortInfo;
            // DevExpress sorts by a clicked header by default.
            result.SortMode = DataGridViewColumnSortMode.NotSortable;
            result.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !column.OptionsColumn.AllowEdit
                || column.OptionsColumn.ReadOnly || (column.ColumnEdit != null && column.ColumnEdit.ReadOnly);
            if (column.AppearanceCell.Options.UseTextOptions)
            {
                HorzAlignment alignment = column.AppearanceCell.TextOptions.HAlignment;
                result.DefaultCellStyle.Alignment = alignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                    : alignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            }
            return result;
        }

        internal void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!(Table.Columns[e.ColumnIndex].Tag is GridColumn column) || e.RowIndex >= rows.Count) return;
            object value = GetRowCellValue(rows[e.RowIndex], column.FieldName);
            if (Table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) e.Value = value is bool b && b;
            else e.Value = value == null ? string.Empty : Convert.ToString(value);
        }

        /// <summary>Writes an edited cell back to the row object's property.</summary>
        internal void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            if (!(Table.Columns[e.ColumnIndex].Tag is GridColumn column) || e.RowIndex >= rows.Count) return;
            object row = rows[e.RowIndex];
            PropertyDescriptor property = FindProperty(row, column.FieldName);
            if (property == null || property.IsReadOnly) return;
            object value = e.Value;
            // An entry that can't be converted is dropped without a message and the old value
            // stays. DevExpress by default shows an invalid-value error and keeps the cell in edit
            // mode.
            try
            {
                if (value is string text && property.PropertyType != typeof(string) && property.PropertyType != typeof(object))
                    value = property.Converter.ConvertFromString(text);
                property.SetValue(row, value);
            }
            catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex is ArgumentException || ex.InnerException is FormatException)
            {
            }
        }

        internal virtual void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
        }

        internal virtual void OnCellContentClick(DataGridViewCellEventArgs e)
        {
        }

        internal virtual void OnContextMouseUp(Point pt)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo : DevExpress.XtraGrid.Views.Base.BaseHitInfo
    {
        public GridColumn Column { get; internal set; }

        public bool InRowCell { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridOptionsView
    {
        /// <summary>
        /// Stored only: this stub draws no group panel, while DevExpress shows one above the column
        /// headers when this is true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;

        public bool ShowDetailButtons { get; set; } = true;
    }

    /// <summary>The table view: rows by columns, with a context menu event and master-detail rows.</summary>
    public class GridView : ColumnView
    {
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        /// <summary>Rows are sorted by the sort columns; groups are not drawn as separate rows.</summary>
        public int GroupCount { get; set; }

        public event GridMenuEventHandler ShowGridMenu;

        public event EventHandler EndGrouping;

        public event MasterRowEmptyEventHandler MasterRowEmpty;

        public event MasterRowGetChildListEventHandler MasterRowGetChildList;

        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;

        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;

        public event RowStyleEventHandler RowStyle;

        /// <summary>
        /// Empty, because this stub draws no group rows; DevExpress expands every group row.
        /// </summary>
        public void ExpandAllGroups()
        {
        }

        public new GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo();
            DataGridView table = Table;
            if (table == null) return info;
            DataGridView.HitTestInfo hit = table.HitTest(pt.X, pt.Y);
            if (hit.RowIndex >= 0 && hit.RowIndex < RowCount) info.RowHandle = hit.RowIndex;
            if (hit.ColumnIndex >= 0) info.Column = table.Columns[hit.ColumnIndex].Tag as GridColumn;
            info.InRowCell = hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0;
            return info;
        }

        internal override BaseHitInfo CalcHitInfoCore(Point pt)
        {
            return CalcHitInfo(pt);
        }

        internal override void OnRowsLoaded()
        {
            // Raised after each load whenever GroupCount is positive, although no grouping is
            // done.
            if (GroupCount > 0) EndGrouping?.Invoke(this, EventArgs.Empty);
        }

        internal override void OnContextMouseUp(Point pt)
        {
            ShowGridMenu?.Invoke(this, new GridMenuEventArgs(CalcHitInfo(pt)));
        }

        internal override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Of the appearance a handler fills in, only BackColor reaches the cell; DevExpress
            // also applies the fore color, font and other settings.
            if (RowStyle == null || e.RowIndex < 0) return;
            var appearance = new AppearanceObject();
            RowStyle(this, new RowStyleEventArgs(e.RowIndex, appearance));
            if (appearance.BackColor != Color.Empty) e.CellStyle.BackColor = appearance.BackColor;
        }

        /// <summary>A "+" button column opens the detail rows when the view provides them.</summary>
        internal override void AddLeadingColumns(DataGridView table)
        {
            if (!OptionsView.ShowDetailButtons || MasterRowGetChildList == null) return;
            table.Columns.Add(new DataGridViewButtonColumn
            {
                Text = "+",
                UseColumnTextForButtonValue = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width = 24,
                SortMode = DataGridViewColumnSortMode.NotSortable
            });
        }

        internal override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Table.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                ShowDetail(e.RowIndex);
        }

        /// <summary>Asks for the row's detail list through the master-row events and shows it in a window.</summary>
        private void ShowDetail(int rowHandle)
        {
            var empty = new MasterRowEmptyEventArgs(rowHandle);
            MasterRowEmpty?.Invoke(this, empty);
            if (empty.IsEmpty) return;
            GridLevelNodeCollection levels = GridControl.LevelTree.Nodes;
            var count = new MasterRowGetRelationCountEventArgs { RelationCount = levels.Count };
            MasterRowGetRelationCount?.Invoke(this, count);
            if (count.RelationCount < 1) return;
            var name = new MasterRowGetRelationNameEventArgs { RelationName = levels.Count > 0 ? levels[0].RelationName : null };
            MasterRowGetRelationName?.Invoke(this, name);
            var childList = new MasterRowGetChildListEventArgs(rowHandle);
            MasterRowGetChildList?.Invoke(this, childList);
            if (childList.ChildList == null) return;
            BaseView template = levels[name.RelationName]?.LevelTemplate;
            GridControl owner = template?.GridControl;
            // The detail opens in a modal window, where DevExpress shows it inline below the
            // expanded master row. Only the relation named through MasterRowGetRelationName is
            // shown, which is the first level's name unless a handler changes it.
            using (var form = new Form { Text = name.RelationName, Size = new Size(640, 320), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false })
            {
                var grid = new GridControl { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                grid.MainView = template ?? new GridView();
                grid.DataSource = childList.ChildList;
                form.ShowDialog(GridControl.FindForm());
                grid.MainView = null;
                if (template != null) template.GridControl = owner;
            }
        }
    }

    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    public class GridMenuEventArgs : EventArgs
    {
        public GridMenuEventArgs(GridHitInfo hitInfo)
        {
            HitInfo = hitInfo;
        }

        public GridHitInfo HitInfo { get; }
    }

    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);

    public class MasterRowEmptyEventArgs : EventArgs
    {
        public MasterRowEmptyEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }

        public bool IsEmpty { get; set; }
    }

    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public class MasterRowGetChildListEventArgs : EventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }

        public IList ChildList { get; set; }
    }

    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public class MasterRowGetRelationCountEventArgs : EventArgs
    {
        public int RelationCount { get; set; }
    }

    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    public class MasterRowGetRelationNameEventArgs : EventArgs
    {
        public string RelationName { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }

        public AppearanceObject Appearance { get; }
    }
}
