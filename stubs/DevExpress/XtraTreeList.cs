// Stands in for the DevExpress control suite: DevExpress.XtraTreeList (tree list in virtual mode).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Imitates a virtual-mode tree list on a WinForms TreeView. Once the handle exists and a
    /// DataSource is set, VirtualTreeGetChildNodes supplies the root objects, and each node's
    /// children on its first expansion. For each child, VirtualTreeGetCellValue is asked once per
    /// column and the cells are stored on the node. The node's text is the cell of the visible
    /// column with the lowest VisibleIndex, else of the first column, else the object itself.
    /// GetStateImage picks the node image on add, expand and collapse.
    /// </summary>
    public class VirtualTreeGetChildNodesInfo
    {
        public VirtualTreeGetChildNodesInfo(object node)
        {
            Node = node;
        }

        public object Node { get; }

        public IList Children { get; set; }
    }

    public class VirtualTreeGetCellValueInfo
    {
        public VirtualTreeGetCellValueInfo(object node, TreeListColumn column)
        {
            Node = node;
            Column = column;
        }

        public object Node { get; }

        public TreeListColumn Column { get; }

        public object CellData { get; set; }
    }

    public class GetStateImageEventArgs : EventArgs
    {
        public GetStateImageEventArgs(TreeListNode node)
        {
            Node = node;
            NodeImageIndex = -1;
        }

        public TreeListNode Node { get; }

        public int NodeImageIndex { get; set; }
    }

    public delegate void VirtualTreeGetChildNodesEventHandler(object sender, VirtualTreeGetChildNodesInfo e);

    public delegate void VirtualTreeGetCellValueEventHandler(object sender, VirtualTreeGetCellValueInfo e);

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    /// <summary>The selected nodes (one at most).</summary>
    public class TreeListMultiSelection
    {
        private readonly TreeList owner;

        internal TreeListMultiSelection(TreeList owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Holds at most the focused node here; a DevExpress TreeList with multiple selection
        /// enabled can hold several selected nodes.
        /// </summary>
        public int Count { get { return owner.FocusedNode == null ? 0 : 1; } }

        public TreeListNode this[int index]
        {
            get
            {
                if (index != 0 || owner.FocusedNode == null) throw new ArgumentOutOfRangeException(nameof(index));
                return owner.FocusedNode;
            }
        }
    }

    /// <summary>
    /// Tree in virtual mode: once a DataSource is set, the root level and, on expanding, each node's
    /// children come from VirtualTreeGetChildNodes, the cells from VirtualTreeGetCellValue, the node
    /// images (from StateImageList) from GetStateImage. The node text is the first visible column's cell.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        private object dataSource;
        private bool rootPending;

        public TreeList()
        {
            Columns = new TreeListColumnCollection();
            Selection = new TreeListMultiSelection(this);
            HideSelection = false;
        }

        public event VirtualTreeGetChildNodesEventHandler VirtualTreeGetChildNodes;

        public event VirtualTreeGetCellValueEventHandler VirtualTreeGetCellValue;

        public event GetStateImageEventHandler GetStateImage;

        public TreeListColumnCollection Columns { get; }

        public TreeListMultiSelection Selection { get; }

        public new ImageList StateImageList
        {
            get { return ImageList; }
            set { ImageList = value; }
        }

        public TreeListNode FocusedNode
        {
            get { return SelectedNode as TreeListNode; }
            set { SelectedNode = value; }
        }

        /// <summary>Any non-null value starts virtual mode; the root level is asked for once the tree is shown.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Nodes.Clear();
                rootPending = value != null;
                if (rootPending && IsHandleCreated) BeginInvoke((MethodInvoker)LoadRoot);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (rootPending) BeginInvoke((MethodInvoker)LoadRoot);
        }

        private void LoadRoot()
        {
            if (!rootPending) return;
            rootPending = false;
            AddChildren(Nodes, null);
        }

        private void AddChildren(TreeNodeCollection nodes, object parent)
        {
            var info = new VirtualTreeGetChildNodesInfo(parent);
            VirtualTreeGetChildNodes?.Invoke(this, info);
            if (info.Children == null) return;
            BeginUpdate();
            try
            {
                foreach (object child in info.Children)
                {
                    var node = new TreeListNode(child);
                    foreach (TreeListColumn column in Columns)
                    {
                        var cell = new VirtualTreeGetCellValueInfo(child, column);
                        VirtualTreeGetCellValue?.Invoke(this, cell);
                        node.SetValue(column, cell.CellData);
                    }
                    TreeListColumn shown = DisplayColumn();
                    object text = shown == null ? child : node.GetValue(shown);
                    node.Text = text == null ? string.Empty : text.ToString();
                    node.Nodes.Add(new TreeNode());
                    nodes.Add(node);
                    UpdateStateImage(node);
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        private TreeListColumn DisplayColumn()
        {
            TreeListColumn shown = null;
            foreach (TreeListColumn column in Columns)
                if (column.Visible && (shown == null || column.VisibleIndex < shown.VisibleIndex)) shown = column;
            return shown ?? (Columns.Count > 0 ? Columns[0] : null);
        }

        private void UpdateStateImage(TreeListNode node)
        {
            var args = new GetStateImageEventArgs(node);
            GetStateImage?.Invoke(this, args);
            node.ImageIndex = node.SelectedImageIndex = args.NodeImageIndex;
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            var node = e.Node as TreeListNode;
            if (node != null && !node.ChildrenLoaded)
            {
                node.ChildrenLoaded = true;
                node.Nodes.Clear();
                AddChildren(node.Nodes, node.Tag);
                if (node.Nodes.Count == 0) e.Cancel = true;
            }
            base.OnBeforeExpand(e);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            if (e.Node is TreeListNode node) UpdateStateImage(node);
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            if (e.Node is TreeListNode node) UpdateStateImage(node);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }

        public string FieldName { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Visible and VisibleIndex are independent in this stub; in DevExpress a column is visible
        /// exactly when its VisibleIndex is zero or more, and setting either one changes the other.
        /// </summary>
        public bool Visible { get; set; }

        public int VisibleIndex { get; set; } = -1;
    }

    public class TreeListColumnCollection : CollectionBase
    {
        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }

        public int Add(TreeListColumn column)
        {
            return List.Add(column);
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns) List.Add(column);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node; its Tag is the object the tree got from VirtualTreeGetChildNodes.</summary>
    public class TreeListNode : TreeNode
    {
        private readonly Dictionary<TreeListColumn, object> values = new Dictionary<TreeListColumn, object>();

        internal TreeListNode(object data)
        {
            Tag = data;
        }

        internal bool ChildrenLoaded { get; set; }

        public bool Expanded
        {
            get { return IsExpanded; }
            set
            {
                if (value) Expand();
                else Collapse();
            }
        }

        public object GetValue(TreeListColumn column)
        {
            object value;
            return column != null && values.TryGetValue(column, out value) ? value : null;
        }

        internal void SetValue(TreeListColumn column, object value)
        {
            values[column] = value;
        }
    }
}
