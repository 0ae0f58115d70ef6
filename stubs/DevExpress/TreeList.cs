// Part of the stand-in for the DevExpress WinForms controls (commercial, not served): the data-bound tree, on a TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>What a point of the tree lies on.</summary>
    public enum HitInfoType { None, Cell, StateImage }

    /// <summary>Result of TreeList.CalcHitInfo.</summary>
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
    }

    /// <summary>Display settings; ShowCheckBoxes shows check boxes, the grid-line settings are kept only.</summary>
    public class TreeListOptionsView
    {
        readonly TreeList owner;
        internal TreeListOptionsView(TreeList owner) { this.owner = owner; }

        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowCheckBoxes { get { return owner.Tree.CheckBoxes; } set { owner.Tree.CheckBoxes = value; } }
    }

    /// <summary>
    /// A tree built from DataSource (a list or a DataTable): each record is a node, under the record whose
    /// KeyFieldName value equals its ParentFieldName value, at the root when there is none. A node shows the values
    /// of the visible columns and its StateImageIndex image from StateImageList.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        internal readonly TreeView Tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        readonly List<TreeListNode> all = new List<TreeListNode>();
        readonly Dictionary<string, TreeListNode> byKey = new Dictionary<string, TreeListNode>();
        object dataSource;
        string keyFieldName = "ID", parentFieldName = "ParentID";
        int initLevel;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            OptionsView = new TreeListOptionsView(this);
            Tree.MouseDown += (s, e) => OnMouseDown(ToOwner(e));
            Tree.MouseUp += (s, e) => OnMouseUp(ToOwner(e));
            Tree.Click += (s, e) => OnClick(e);
            Tree.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(Tree);
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListOptionsView OptionsView { get; }
        public TreeListNodes Nodes { get; } = new TreeListNodes();
        public int AllNodesCount { get { return all.Count; } }

        public object DataSource { get { return dataSource; } set { dataSource = value; Build(); } }
        public string KeyFieldName { get { return keyFieldName; } set { keyFieldName = value; Build(); } }
        public string ParentFieldName { get { return parentFieldName; } set { parentFieldName = value; Build(); } }

        /// <summary>The images that StateImageIndex picks from.</summary>
        public ImageList StateImageList
        {
            get { return Tree.ImageList; }
            set { Tree.ImageList = value; }
        }

        public void BeginInit() { initLevel++; }
        public void EndInit() { if (--initLevel == 0) Build(); }

        public void ExpandAll() { Tree.ExpandAll(); }

        public object GetDataRecordByNode(TreeListNode node) { return node?.Record; }

        /// <summary>The node whose KeyFieldName value equals key, or null.</summary>
        public TreeListNode FindNodeByKeyID(object key)
        {
            string k = KeyText(key);
            return k != null && byKey.TryGetValue(k, out TreeListNode n) ? n : null;
        }

        /// <summary>The node with this Id (its record's place in the data source), or null.</summary>
        public TreeListNode FindNodeByID(int id) { return id >= 0 && id < all.Count ? all[id] : null; }

        /// <summary>The node and the part of it (state image or cell) at a point in this control's coordinates.</summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            Point p = IsHandleCreated && Tree.IsHandleCreated ? Tree.PointToClient(PointToScreen(pt)) : new Point(pt.X - Tree.Left, pt.Y - Tree.Top);
            var info = new TreeListHitInfo { HitInfoType = HitInfoType.None };
            TreeNode tn = RowAt(Tree.Nodes, p.Y);
            if (tn == null) return info;
            info.Node = (TreeListNode)tn.Tag;
            info.HitInfoType = HitInfoType.Cell;
            if (StateImageList != null && info.Node.StateImageIndex >= 0)
            {
                // The image is drawn just left of the label: its width plus a few pixels of gap.
                int w = StateImageList.ImageSize.Width;
                if (p.X >= tn.Bounds.Left - w - 4 && p.X < tn.Bounds.Left) info.HitInfoType = HitInfoType.StateImage;
            }
            return info;
        }

        static TreeNode RowAt(TreeNodeCollection nodes, int y)
        {
            foreach (TreeNode tn in nodes)
            {
                Rectangle b = tn.Bounds;
                if (y >= b.Top && y < b.Bottom) return tn;
                if (tn.IsExpanded) { TreeNode hit = RowAt(tn.Nodes, y); if (hit != null) return hit; }
            }
            return null;
        }

        MouseEventArgs ToOwner(MouseEventArgs e)
        {
            Point p = IsHandleCreated ? PointToClient(Tree.PointToScreen(e.Location)) : new Point(e.X + Tree.Left, e.Y + Tree.Top);
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        internal static string KeyText(object v)
        {
            return v == null || v is DBNull ? null : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>A field of a record: a property of an object, a column of a DataRowView.</summary>
        internal static object ReadField(object record, string field)
        {
            if (record == null || string.IsNullOrEmpty(field)) return null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(record).Find(field, true);
            return pd?.GetValue(record);
        }

        /// <summary>Runs on the UI thread when the tree's window exists and this is another thread, else here.</summary>
        internal void OnUiThread(Action a)
        {
            if (Tree.IsHandleCreated && Tree.InvokeRequired) Tree.BeginInvoke(a); else a();
        }

        /// <summary>Makes one node per record, then links each to its parent by key.</summary>
        void Build()
        {
            if (initLevel > 0) return;
            all.Clear();
            byKey.Clear();
            Nodes.Items.Clear();
            IEnumerable records = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IEnumerable;
            if (records != null)
            {
                foreach (object r in records) all.Add(new TreeListNode(this, all.Count, r));
                foreach (TreeListNode n in all)
                {
                    string k = KeyText(n.GetValue(keyFieldName));
                    if (k != null && !byKey.ContainsKey(k)) byKey[k] = n;
                }
                foreach (TreeListNode n in all)
                {
                    string pk = KeyText(n.GetValue(parentFieldName));
                    TreeListNode parent = null;
                    if (pk != null && byKey.TryGetValue(pk, out parent))
                    {
                        for (TreeListNode up = parent; up != null; up = up.ParentNode)
                            if (up == n) { parent = null; break; } // a key loop: the node stays at the root
                    }
                    n.ParentNode = parent;
                    (parent == null ? Nodes : parent.Nodes).Items.Add(n);
                }
            }
            Tree.BeginUpdate();
            Tree.Nodes.Clear();
            foreach (TreeListNode n in Nodes) AddTreeNode(Tree.Nodes, n);
            Tree.EndUpdate();
        }

        static void AddTreeNode(TreeNodeCollection into, TreeListNode n)
        {
            into.Add(n.TreeNode);
            foreach (TreeListNode c in n.Nodes) AddTreeNode(n.TreeNode.Nodes, c);
        }

        /// <summary>Shows the current column values on every node.</summary>
        internal void RefreshTexts()
        {
            Tree.BeginUpdate();
            foreach (TreeListNode n in all) n.TreeNode.Text = n.RowText();
            Tree.EndUpdate();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>The child nodes of a tree or a node, in data-source order.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        internal readonly List<TreeListNode> Items = new List<TreeListNode>();

        public int Count { get { return Items.Count; } }
        public TreeListNode this[int index] { get { return Items[index]; } }
        public IEnumerator<TreeListNode> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
    }

    /// <summary>One record of a TreeList.</summary>
    public class TreeListNode
    {
        readonly TreeList owner;
        int stateImageIndex = -1;

        internal TreeListNode(TreeList owner, int id, object record)
        {
            this.owner = owner;
            Id = id;
            Record = record;
            TreeNode = new TreeNode(RowText()) { Tag = this, ImageIndex = -1, SelectedImageIndex = -1 };
        }

        internal readonly TreeNode TreeNode;
        internal readonly object Record;

        public int Id { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; } = new TreeListNodes();
        public bool HasChildren { get { return Nodes.Count > 0; } }

        /// <summary>The StateImageList image shown on the node; -1 for none. May be set from a worker thread.</summary>
        public int StateImageIndex
        {
            get { return stateImageIndex; }
            set
            {
                stateImageIndex = value;
                owner.OnUiThread(() => TreeNode.ImageIndex = TreeNode.SelectedImageIndex = stateImageIndex);
            }
        }

        /// <summary>The value of a field (a name or a TreeListColumn) of the node's record.</summary>
        public object GetValue(object column)
        {
            string field = column is TreeListColumn c ? c.FieldName : column as string;
            return TreeList.ReadField(Record, field);
        }

        /// <summary>The column's value as text ("" when empty).</summary>
        public string GetDisplayText(TreeListColumn column)
        {
            object v = GetValue(column);
            return v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        internal string RowText()
        {
            var parts = new List<string>();
            foreach (TreeListColumn c in owner.Columns) if (c.Visible) parts.Add(GetDisplayText(c));
            return string.Join("  ", parts);
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Column options.</summary>
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    /// <summary>A column of a TreeList: a field shown on the nodes when Visible (new columns are hidden).</summary>
    public class TreeListColumn
    {
        string fieldName = "";
        bool visible;
        internal TreeList Owner;

        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Owner?.RefreshTexts(); } }
        public bool Visible { get { return visible; } set { visible = value; Owner?.RefreshTexts(); } }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
    }

    /// <summary>The columns of a TreeList.</summary>
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }

        /// <summary>Adds a new, hidden column.</summary>
        public TreeListColumn Add()
        {
            var c = new TreeListColumn();
            Add(c);
            return c;
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.RefreshTexts();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.RefreshTexts();
        }
    }
}
