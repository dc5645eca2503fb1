// Stands in for the DevExpress control suite: the grid columns (DevExpress.XtraGrid.Columns).
using System.Collections;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly GridColumn owner;
        private bool allowEdit = true, readOnly;

        internal OptionsColumn(GridColumn owner)
        {
            this.owner = owner;
        }

        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; owner.Changed(); } }

        public bool ReadOnly { get { return readOnly; } set { readOnly = value; owner.Changed(); } }
    }

    /// <summary>A column of a view: shows the property named by FieldName of each row.</summary>
    public class GridColumn
    {
        private string caption, fieldName;
        private bool visible;
        private int visibleIndex = -1, width = 75;
        private RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            AppearanceCell.Changed += (s, e) => Changed();
        }

        public ColumnView View { get; internal set; }

        public string Name { get; set; }

        public string Caption { get { return caption; } set { caption = value; Changed(); } }

        public string FieldName { get { return fieldName; } set { fieldName = value; Changed(); } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) visibleIndex = -1;
                else if (visibleIndex < 0) visibleIndex = View != null ? View.Columns.Count : 0;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }

        public int Width { get { return width; } set { width = value; Changed(); } }

        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }

        public OptionsColumn OptionsColumn { get; }

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        internal string GetCaption()
        {
            return string.IsNullOrEmpty(caption) ? fieldName : caption;
        }

        internal void Changed()
        {
            View?.ColumnsChanged();
        }
    }

    public class GridColumnCollection : CollectionBase
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }

        public GridColumn Add(GridColumn column)
        {
            List.Add(column);
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) List.Add(column);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((GridColumn)value).View = view;
            view.ColumnsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((GridColumn)value).View = null;
            view.ColumnsChanged();
        }

        protected override void OnClearComplete()
        {
            view.ColumnsChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }

        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : CollectionBase
    {
        private readonly ColumnView view;

        internal GridColumnSortInfoCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumnSortInfo this[int index] { get { return (GridColumnSortInfo)List[index]; } }

        public void AddRange(GridColumnSortInfo[] sortInfos)
        {
            foreach (GridColumnSortInfo sortInfo in sortInfos) List.Add(sortInfo);
        }

        /// <summary>
        /// Only inserts lead to a new sort. Removing or clearing sort entries leaves the rows in
        /// their old order until the next load, whereas DevExpress sorts again at once.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            if (!view.IsInitializing) view.LoadRows();
        }
    }
}
