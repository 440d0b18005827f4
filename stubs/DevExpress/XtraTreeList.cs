// Stand-in for DevExpress XtraTreeList (not served by any registry here): a tree on a WinForms
// TreeView that builds its nodes from DataSource (DataTable, DataView or list) by KeyFieldName and
// ParentFieldName, shows the first visible column's value, and keeps FocusedNode on the TreeView's
// selection. A double-click selects the node under the mouse before MouseDoubleClick is raised.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }

    public class TreeListOptionsView
    {
        /// <summary>
        /// No view option is ever read here, and the stub shows no column headers, indicator or
        /// grid lines. DevExpress draws these according to the flags.
        /// </summary>
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
    }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// Editable and ReadOnly are never read, so nodes cannot be edited in place. DevExpress
        /// opens cell editors when Editable is true.
        /// </summary>
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class TreeListOptionsSelection
    {
        /// <summary>
        /// MultiSelect is never read, so only one node can be selected. DevExpress lets the user
        /// select several nodes when it is true.
        /// </summary>
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public bool InRow => Node != null;
    }

    public partial class TreeList : UserControl, ISupportInitialize
    {
        readonly TreeView view = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true };
        object dataSource;
        string keyFieldName = "ID", parentFieldName = "ParentID";
        object rootValue = 0;
        TreeListNode lastFocused;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            Controls.Add(view);
            view.AfterSelect += (s, e) => RaiseFocusedNodeChanged();
            view.AfterExpand += (s, e) => { if (e.Node.Tag is TreeListNode n) n.expanded = true; };
            view.AfterCollapse += (s, e) => { if (e.Node.Tag is TreeListNode n) n.expanded = false; };
            view.MouseDown += (s, e) =>
            {
                var node = view.GetNodeAt(e.Location);
                if (node != null) view.SelectedNode = node;
                OnMouseDown(e);
            };
            view.MouseUp += (s, e) => OnMouseUp(e);
            view.MouseClick += (s, e) => { OnClick(e); OnMouseClick(e); };
            view.MouseDoubleClick += (s, e) =>
            {
                var node = view.GetNodeAt(e.Location);
                if (node != null) view.SelectedNode = node;
                OnDoubleClick(e);
                OnMouseDoubleClick(e);
            };
            view.KeyDown += (s, e) => OnKeyDown(e);
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public string PreviewFieldName { get; set; } = "";
        public TreeListColumn FocusedColumn { get; set; }

        [DefaultValue(null)]
        public object DataSource { get => dataSource; set { dataSource = value; RebuildNodes(); } }
        public string KeyFieldName { get => keyFieldName; set { keyFieldName = value ?? ""; RebuildNodes(); } }
        public string ParentFieldName { get => parentFieldName; set { parentFieldName = value ?? ""; RebuildNodes(); } }
        public object RootValue { get => rootValue; set { rootValue = value; RebuildNodes(); } }

        public TreeListNode FocusedNode
        {
            get => view.SelectedNode?.Tag as TreeListNode;
            set => view.SelectedNode = value?.treeNode;
        }

        /// <summary>The selected nodes: in this single-selection stand-in, the focused node.</summary>
        public TreeListMultiSelection Selection => new TreeListMultiSelection(FocusedNode);

        public void BeginUpdate() => view.BeginUpdate();
        public void EndUpdate() => view.EndUpdate();
        /// <summary>
        /// Both do nothing in this stub. DevExpress defers updates between them.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public void ExpandAll() => view.ExpandAll();
        public void CollapseAll() => view.CollapseAll();

        /// <summary>The record behind a node: a DataRowView for a DataTable/DataView, else the list item.</summary>
        public object GetDataRecordByNode(TreeListNode node) => node?.record;

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var node = view.GetNodeAt(view.PointToClient(PointToScreen(pt)))?.Tag as TreeListNode;
            // Column is always the display column, wherever the point falls in the row. DevExpress
            // gives the column under the point.
            return new TreeListHitInfo { Node = node, Column = node == null ? null : DisplayColumn() };
        }

        void RaiseFocusedNodeChanged()
        {
            var node = FocusedNode;
            if (node == lastFocused) return;
            var old = lastFocused;
            lastFocused = node;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        internal static IList RecordsOf(object source)
        {
            if (source is IListSource ls) source = ls.GetList();
            if (source is IList list) return list;
            var items = new ArrayList();
            if (source is IEnumerable e) foreach (var o in e) items.Add(o);
            return items;
        }

        internal static object FieldValue(object record, string field)
        {
            if (record == null || string.IsNullOrEmpty(field)) return null;
            var prop = TypeDescriptor.GetProperties(record).Find(field, true);
            return prop?.GetValue(record);
        }

        static string KeyText(object value) => value == null || value is DBNull ? null : Convert.ToString(value);

        /// <summary>Rebuilds Nodes from DataSource: a record whose parent value is empty, equals
        /// RootValue or matches no key is a root; the others hang under the record with that key.</summary>
        void RebuildNodes()
        {
            view.BeginUpdate();
            try
            {
                Nodes.ClearSilently();
                view.Nodes.Clear();
                lastFocused = null;
                if (dataSource == null) return;
                var records = RecordsOf(dataSource);
                var keys = new HashSet<string>();
                foreach (var r in records) { var k = KeyText(FieldValue(r, keyFieldName)); if (k != null) keys.Add(k); }
                var children = new Dictionary<string, List<object>>();
                var roots = new List<object>();
                string root = KeyText(rootValue);
                foreach (var r in records)
                {
                    string k = KeyText(FieldValue(r, keyFieldName)), p = KeyText(FieldValue(r, parentFieldName));
                    if (p == null || p == root || p == k || !keys.Contains(p)) roots.Add(r);
                    else
                    {
                        if (!children.TryGetValue(p, out var l)) children[p] = l = new List<object>();
                        l.Add(r);
                    }
                }
                var done = new HashSet<object>();
                foreach (var r in roots) AddNode(Nodes, r, children, done);
                if (Nodes.Count > 0) view.SelectedNode = Nodes[0].treeNode;
            }
            finally { view.EndUpdate(); }
        }

        void AddNode(TreeListNodes into, object record, Dictionary<string, List<object>> children, HashSet<object> done)
        {
            if (!done.Add(record)) return;
            var node = new TreeListNode(this, record, into.owner);
            into.AddNode(node);
            var k = KeyText(FieldValue(record, keyFieldName));
            if (k != null && children.TryGetValue(k, out var kids))
                foreach (var c in kids) AddNode(node.Nodes, c, children, done);
        }

        /// <summary>The column whose value the tree shows: the first visible one, or without
        /// columns the first data field that is neither the key nor the parent field.</summary>
        internal TreeListColumn DisplayColumn()
        {
            TreeListColumn best = null;
            foreach (TreeListColumn c in Columns)
                if (c.Visible && (best == null || c.VisibleIndex < best.VisibleIndex)) best = c;
            return best;
        }

        internal string DisplayText(TreeListNode node)
        {
            var col = DisplayColumn();
            if (col != null) return node.GetDisplayText(col);
            if (node.record == null) return "";
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(node.record))
            {
                if (string.Equals(p.Name, keyFieldName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(p.Name, parentFieldName, StringComparison.OrdinalIgnoreCase)) continue;
                return Convert.ToString(p.GetValue(node.record));
            }
            return "";
        }

        internal void RefreshTexts()
        {
            foreach (var n in AllNodes(Nodes)) n.treeNode.Text = DisplayText(n);
        }

        static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                yield return n;
                foreach (var c in AllNodes(n.Nodes)) yield return c;
            }
        }

        internal void AttachTreeNode(TreeListNode node)
        {
            var parent = node.ParentNode;
            (parent == null ? view.Nodes : parent.treeNode.Nodes).Add(node.treeNode);
        }

        internal void ClearView(TreeListNode owner)
        {
            (owner == null ? view.Nodes : owner.treeNode.Nodes).Clear();
        }
    }

    /// <summary>The selected nodes of a TreeList.</summary>
    public partial class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> nodes = new List<TreeListNode>();
        internal TreeListMultiSelection(TreeListNode focused) { if (focused != null) nodes.Add(focused); }
        public int Count => nodes.Count;
        public TreeListNode this[int index] => nodes[index];
        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>One node: its data record, its children and its place in the TreeView.</summary>
    public partial class TreeListNode
    {
        internal readonly object record;
        internal readonly TreeNode treeNode;
        internal bool expanded;

        internal TreeListNode(TreeList treeList, object record, TreeListNode parent)
        {
            TreeList = treeList;
            this.record = record;
            ParentNode = parent;
            Nodes = new TreeListNodes(treeList, this);
            treeNode = new TreeNode { Tag = this };
            treeNode.Text = treeList.DisplayText(this);
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool HasChildren => Nodes.Count > 0;
        public bool Selected => TreeList.FocusedNode == this;
        public object Tag { get; set; }

        public bool Expanded
        {
            get => expanded;
            set { expanded = value; if (value) treeNode.Expand(); else treeNode.Collapse(); }
        }

        public void ExpandAll() => treeNode.ExpandAll();

        /// <summary>The value of a field, given as a TreeListColumn or a field name.</summary>
        public object GetValue(object column)
        {
            string field = column is TreeListColumn c ? c.FieldName : Convert.ToString(column);
            return TreeList.FieldValue(record, field);
        }

        public string GetDisplayText(object column)
        {
            var v = GetValue(column);
            return v == null || v is DBNull ? "" : Convert.ToString(v);
        }

        public object this[object column] => GetValue(column);
    }

    /// <summary>The child nodes of a TreeList or of a node.</summary>
    public partial class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList treeList;
        internal readonly TreeListNode owner;

        internal TreeListNodes(TreeList treeList, TreeListNode owner) { this.treeList = treeList; this.owner = owner; }

        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        public TreeListNode FirstNode => list.Count > 0 ? list[0] : null;
        public TreeListNode LastNode => list.Count > 0 ? list[list.Count - 1] : null;
        public TreeListNode ParentNode => owner;

        public void Clear()
        {
            ClearSilently();
            treeList.ClearView(owner);
        }

        internal void ClearSilently() => list.Clear();

        internal void AddNode(TreeListNode node)
        {
            list.Add(node);
            treeList.AttachTreeNode(node);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column: the data field it shows and its caption.</summary>
    public partial class TreeListColumn
    {
        bool visible;
        internal TreeListColumnCollection owner;

        string fieldName = "";
        int visibleIndex = -1;

        public string FieldName { get => fieldName; set { fieldName = value ?? ""; owner?.Changed(); } }
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public int Width { get; set; } = 100;
        public int MinWidth { get; set; } = 20;
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; owner?.Changed(); } }
        public int AbsoluteIndex => owner == null ? -1 : owner.IndexOf(this);

        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (value && VisibleIndex < 0) VisibleIndex = owner?.NextVisibleIndex() ?? 0;
                if (!value) VisibleIndex = -1;
                owner?.Changed();
            }
        }

        public override string ToString() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
    }

    public partial class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly List<TreeListColumn> list = new List<TreeListColumn>();
        readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

        public int Count => list.Count;
        public TreeListColumn this[int index] => list[index];
        public TreeListColumn this[string fieldName] => list.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));

        public TreeListColumn Add()
        {
            var c = new TreeListColumn();
            Add(c);
            return c;
        }

        public void Add(TreeListColumn column)
        {
            column.owner = this;
            list.Add(column);
            Changed();
        }

        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }

        public TreeListColumn AddField(string fieldName)
        {
            var c = new TreeListColumn { FieldName = fieldName, Caption = fieldName };
            Add(c);
            return c;
        }

        public TreeListColumn AddVisible(string fieldName, string caption = null)
        {
            var c = AddField(fieldName);
            c.Caption = caption ?? fieldName;
            c.Visible = true;
            return c;
        }

        public void Remove(TreeListColumn column) { list.Remove(column); Changed(); }
        public void Clear() { list.Clear(); Changed(); }
        public int IndexOf(TreeListColumn column) => list.IndexOf(column);

        internal int NextVisibleIndex()
        {
            int n = 0;
            foreach (var c in list) if (c.Visible && c.VisibleIndex >= n) n = c.VisibleIndex + 1;
            return n;
        }

        internal void Changed() => treeList.RefreshTexts();

        public IEnumerator<TreeListColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
