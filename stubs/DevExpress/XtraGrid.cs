// Stands in for the DevExpress control suite: the grid control (DevExpress.XtraGrid) and DevExpress.Data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.XtraGrid
{
    /// <summary>Shows the rows of its data source through its main view, in a DataGridView.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        internal readonly DataGridView Grid;
        private object dataSource;
        private BaseView mainView;
        private int initCount;

        public GridControl()
        {
            // Built on a WinForms DataGridView in virtual mode, which asks the view for each
            // cell's value; the DevExpress grid draws its own rows and has no such inner table.
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None
            };
            EmbeddedNavigator = new GridControlNavigator(this) { Dock = DockStyle.Bottom, Visible = false };
            Controls.Add(Grid);
            Controls.Add(EmbeddedNavigator);
            Grid.CellValueNeeded += (s, e) => View?.OnCellValueNeeded(e);
            Grid.CellValuePushed += (s, e) => View?.OnCellValuePushed(e);
            Grid.CellFormatting += (s, e) => View?.OnCellFormatting(e);
            Grid.CellContentClick += (s, e) =>
            {
                if (e.ColumnIndex >= 0 && Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && Grid.IsCurrentCellInEditMode) Grid.EndEdit();
                View?.OnCellContentClick(e);
            };
            Grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (Grid.IsCurrentCellDirty && Grid.CurrentCell is DataGridViewCheckBoxCell)
                    Grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            Grid.DataError += (s, e) => e.ThrowException = false;
            Grid.MouseClick += (s, e) =>
            {
                // Raised once the table has handled the click, so a check box it toggles is already written back.
                var args = new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
                BeginInvoke(new Action(() =>
                {
                    OnClick(args);
                    OnMouseClick(args);
                    mainView?.RaiseClick(args);
                }));
            };
            Grid.MouseDoubleClick += (s, e) =>
            {
                var args = new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
                OnDoubleClick(args);
                OnMouseDoubleClick(args);
                mainView?.RaiseDoubleClick(args);
            };
            Grid.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right) View?.OnContextMouseUp(e.Location);
            };
        }

        internal ColumnView View { get { return mainView as ColumnView; } }

        internal bool IsInitializing { get { return initCount > 0; } }

        /// <summary>The bound list (IList, IListSource, BindingSource or any IEnumerable); the same object is returned.</summary>
        [DefaultValue(null)]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is IBindingList oldList) oldList.ListChanged -= OnListChanged;
                dataSource = value;
                if (value is IBindingList newList) newList.ListChanged += OnListChanged;
                View?.LoadRows();
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                if (!ViewCollection.Contains(value)) ViewCollection.Insert(0, value);
                View?.LoadRows();
            }
        }

        public BaseViewCollection ViewCollection { get; } = new BaseViewCollection();

        public BaseViewCollection Views { get { return ViewCollection; } }

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public GridLevelNode LevelTree { get; } = new GridLevelNode();

        public bool UseEmbeddedNavigator
        {
            get { return EmbeddedNavigator.Visible; }
            set { EmbeddedNavigator.Visible = value; }
        }

        public GridControlNavigator EmbeddedNavigator { get; }

        /// <summary>Reads the rows of the data source again.</summary>
        public void RefreshDataSource()
        {
            View?.LoadRows();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (View != null && View.Columns.Count == 0) View.LoadRows();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) Grid.Invalidate();
            else View?.LoadRows();
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) View?.LoadRows();
        }
    }

    /// <summary>The navigator bar under the grid: removes the focused row; ButtonClick may handle the button first.</summary>
    public class GridControlNavigator : ToolStrip
    {
        private readonly GridControl grid;

        /// <summary>
        /// Holds just one button, labeled "-", which removes the focused row; the DevExpress
        /// navigator also has buttons to move between rows, append, edit and cancel.
        /// </summary>
        internal GridControlNavigator(GridControl grid)
        {
            this.grid = grid;
            GripStyle = ToolStripGripStyle.Hidden;
            var remove = new NavigatorButton(NavigatorButtonType.Remove);
            Items.Add(new ToolStripButton("-", null, (s, e) => OnButtonClick(remove)));
        }

        public event NavigatorButtonClickEventHandler ButtonClick;

        private void OnButtonClick(NavigatorButton button)
        {
            var args = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(grid, args);
            ColumnView view = grid.View;
            if (args.Handled || view == null) return;
            object row = view.GetRow(view.FocusedRowHandle);
            if (row != null && ListBindingHelper.GetList(grid.DataSource) is IList list && !list.IsReadOnly && !list.IsFixedSize)
            {
                list.Remove(row);
                view.LoadRows();
            }
        }
    }

    public class BaseViewCollection : CollectionBase
    {
        public BaseView this[int index] { get { return (BaseView)List[index]; } }

        public int Add(BaseView view)
        {
            return Contains(view) ? List.IndexOf(view) : List.Add(view);
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views) Add(view);
        }

        public void Insert(int index, BaseView view)
        {
            List.Insert(index, view);
        }

        public bool Contains(BaseView view)
        {
            return List.Contains(view);
        }
    }

    /// <summary>A detail level of the grid: the view shown for the child rows of a relation.</summary>
    public class GridLevelNode
    {
        public GridLevelNode()
        {
            Nodes = new GridLevelNodeCollection();
        }

        public string RelationName { get; set; }

        public BaseView LevelTemplate { get; set; }

        public GridLevelNodeCollection Nodes { get; }
    }

    public class GridLevelNodeCollection : CollectionBase
    {
        public GridLevelNode this[int index] { get { return (GridLevelNode)List[index]; } }

        public GridLevelNode this[string relationName]
        {
            get
            {
                foreach (GridLevelNode node in List)
                    if (node.RelationName == relationName) return node;
                return null;
            }
        }

        public int Add(GridLevelNode node)
        {
            return List.Add(node);
        }

        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (GridLevelNode node in nodes) Add(node);
        }
    }
}
