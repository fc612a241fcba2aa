// Stands in for Telerik's RadTreeView and RadTreeNode, built on a TreeView: each RadTreeNode shows
// through a TreeNode; hidden nodes are left out of the TreeView, disabled ones are grey and can't be selected.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTreeNode
    {
        internal TreeNode Node = new TreeNode();
        internal RadTreeNodeCollection Owner;
        bool enabled = true, visible = true, expanded;

        public RadTreeNode()
        {
            Node.Tag = this;
            Nodes = new RadTreeNodeCollection(Node.Nodes, this);
        }
        public RadTreeNode(string text) : this() { Text = text; }
        public RadTreeNode(string text, bool expanded) : this(text) { Expanded = expanded; }

        public RadTreeNodeCollection Nodes { get; }
        public RadTreeNode Parent { get; internal set; }
        public object Tag { get; set; }
        public string Text { get { return Node.Text; } set { Node.Text = value; } }
        public string Name { get { return Node.Name; } set { Node.Name = value; } }
        public string ImageKey { get { return Node.ImageKey; } set { Node.ImageKey = value; } }
        public int ImageIndex { get { return Node.ImageIndex; } set { Node.ImageIndex = Node.SelectedImageIndex = value; } }
        public int Level { get { return Parent == null ? 0 : Parent.Level + 1; } }
        public RadTreeNode NextNode { get { return Sibling(1); } }
        public RadTreeNode PrevNode { get { return Sibling(-1); } }
        RadTreeNode Sibling(int step)
        {
            int i = Owner == null ? -1 : Owner.IndexOf(this) + step;
            return i >= 0 && i < Owner.Count ? Owner[i] : null;
        }
        public bool Selected
        {
            get { return Node.IsSelected; }
            set { if (value && Node.TreeView != null) Node.TreeView.SelectedNode = Node; }
        }
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Node.ForeColor = value ? Color.Empty : SystemColors.GrayText; }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Owner != null) Owner.Show(this); }
        }
        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; if (value) Node.Expand(); else Node.Collapse(); }
        }
        public void ExpandAll() { Node.ExpandAll(); }
    }

    /// <summary>The child nodes, found by index or by Name; the visible ones are kept in the TreeNodeCollection in the same order.</summary>
    public class RadTreeNodeCollection : IEnumerable<RadTreeNode>
    {
        List<RadTreeNode> list = new List<RadTreeNode>();
        TreeNodeCollection nodes;
        RadTreeNode owner;

        internal RadTreeNodeCollection(TreeNodeCollection nodes, RadTreeNode owner) { this.nodes = nodes; this.owner = owner; }
        public int Count { get { return list.Count; } }
        public RadTreeNode this[int index] { get { return list[index]; } }
        public RadTreeNode this[string name] { get { return list.Find(n => n.Name == name); } }
        public bool Contains(string name) { return this[name] != null; }
        internal int IndexOf(RadTreeNode node) { return list.IndexOf(node); }
        public void Add(RadTreeNode node)
        {
            list.Add(node);
            node.Parent = owner;
            node.Owner = this;
            Show(node);
        }
        public void AddRange(params RadTreeNode[] nodes) { foreach (RadTreeNode n in nodes) Add(n); }
        public void Clear() { list.Clear(); nodes.Clear(); }
        internal void Show(RadTreeNode node)
        {
            if (nodes.Contains(node.Node)) nodes.Remove(node.Node);
            if (!node.Visible) return;
            nodes.Insert(list.Take(list.IndexOf(node)).Count(n => n.Visible), node.Node);
            if (node.Expanded) node.Node.Expand();
        }
        public IEnumerator<RadTreeNode> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class RadTreeView : TreeView, ISupportInitialize
    {
        public RadTreeView()
        {
            Nodes = new RadTreeNodeCollection(base.Nodes, null);
            HideSelection = false;
        }
        public new RadTreeNodeCollection Nodes { get; }
        public new RadTreeNode SelectedNode { get { return base.SelectedNode == null ? null : (RadTreeNode)base.SelectedNode.Tag; } }
        /// <summary>
        /// The stub only stores this value and never applies it to the nodes it draws, unlike
        /// Telerik's RadTreeView, where it sets the vertical spacing between nodes.
        /// </summary>
        public int SpacingBetweenNodes { get; set; }
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            e.Cancel = !((RadTreeNode)e.Node.Tag).Enabled;
            base.OnBeforeSelect(e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
