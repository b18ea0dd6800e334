using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cymeto.Windows.Controls
{
    /// <summary>
    /// One node of a ControlTreeView. It hosts controls, the first one given to the constructor
    /// and more through Controls.Add, laid out in the tree's NodeLayoutFlowDirection, and grows and
    /// shrinks with them. Around them lies the node's border, NodeSelectBorderWidth wide, where the
    /// node is clicked, dragged from and dropped on; events on the hosted controls stay theirs.
    /// </summary>
    public class ControlTreeNode : FlowLayoutPanel
    {
        private readonly ControlTreeNodeCollection _nodes;
        private bool _expanded = true;
        private ToolTip _toolTip;
        private string _toolTipText = "";

        public ControlTreeNode(Control control)
        {
            _nodes = new ControlTreeNodeCollection(null, this);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            WrapContents = false;
            Margin = new Padding(0);
            AllowDrop = true;
            Controls.Add(control);
        }

        /// <summary>
        /// The child nodes.
        /// </summary>
        public ControlTreeNodeCollection Nodes
        {
            get { return _nodes; }
        }

        /// <summary>
        /// The parent node, null for a root node.
        /// </summary>
        public new ControlTreeNode Parent { get; internal set; }

        internal ControlTreeView TreeView { get; set; }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                _toolTipText = value;
                ToolTip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// The ToolTip that shows ToolTipText; the node makes its own when none is given.
        /// </summary>
        public ToolTip ToolTip
        {
            get
            {
                if (_toolTip == null)
                {
                    _toolTip = new ToolTip();
                }
                return _toolTip;
            }
            set
            {
                if (_toolTip != null)
                {
                    _toolTip.SetToolTip(this, null);
                }
                _toolTip = value;
                _toolTip.SetToolTip(this, _toolTipText);
            }
        }

        /// <summary>
        /// A node is shown while all its ancestors are expanded.
        /// </summary>
        internal bool IsShown
        {
            get
            {
                for (ControlTreeNode node = Parent; node != null; node = node.Parent)
                {
                    if (!node._expanded)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        internal bool ShowsChildren
        {
            get { return _expanded && _nodes.Count > 0; }
        }

        /// <summary>
        /// Takes the node and its subtree out of the tree.
        /// </summary>
        public void Remove()
        {
            if (Parent != null)
            {
                Parent.Nodes.Remove(this);
            }
            else if (TreeView != null)
            {
                TreeView.Nodes.Remove(this);
            }
        }

        /// <summary>
        /// Takes the tree's border width and flow direction; a node border line adds a pixel on
        /// each side.
        /// </summary>
        internal void ApplyTreeSettings()
        {
            int line = TreeView.ShowNodeBorder ? 1 : 0;
            Padding border = TreeView.NodeSelectBorderWidth;
            Padding = new Padding(border.Left + line, border.Top + line, border.Right + line, border.Bottom + line);
            FlowDirection = TreeView.NodeLayoutFlowDirection;
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (TreeView != null)
            {
                TreeView.LayoutNodesLater();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (TreeView == null)
            {
                return;
            }
            bool selected = TreeView.SelectedNode == this;
            if (selected)
            {
                using (SolidBrush brush = new SolidBrush(TreeView.SelectedBackColor))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            if (TreeView.ShowNodeBorder)
            {
                using (Pen pen = new Pen(selected ? TreeView.SelectedBackColor : TreeView.NodeBorderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        /// <summary>
        /// A press selects the node before the tree raises NodeMouseDown.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (TreeView != null)
            {
                TreeView.SelectedNode = this;
                TreeView.RaiseNodeMouseDown(this, e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (TreeView != null)
            {
                TreeView.RaiseNodeMouseMove(this, e);
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (TreeView != null)
            {
                TreeView.RaiseNodeDragEnter(this, e);
            }
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (TreeView != null)
            {
                TreeView.RaiseNodeDragDrop(this, e);
            }
        }

        /// <summary>
        /// Expands a collapsed node, or one without children, and raises AfterExpand; collapses an
        /// expanded node with children, which hides its subtree.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (TreeView == null)
            {
                return;
            }
            if (ShowsChildren)
            {
                _expanded = false;
                TreeView.LayoutNodes();
            }
            else
            {
                _expanded = true;
                TreeView.LayoutNodes();
                TreeView.RaiseAfterExpand(this);
            }
        }
    }

    /// <summary>
    /// The root nodes of a ControlTreeView, or the children of a ControlTreeNode. A node added here
    /// joins the tree with its subtree; one removed leaves it with its subtree.
    /// </summary>
    public class ControlTreeNodeCollection : Collection<ControlTreeNode>
    {
        private readonly ControlTreeView _treeView;
        private readonly ControlTreeNode _owner;

        internal ControlTreeNodeCollection(ControlTreeView treeView, ControlTreeNode owner)
        {
            _treeView = treeView;
            _owner = owner;
        }

        protected override void InsertItem(int index, ControlTreeNode node)
        {
            base.InsertItem(index, node);
            node.Parent = _owner;
            ControlTreeView treeView = _owner != null ? _owner.TreeView : _treeView;
            if (treeView != null)
            {
                treeView.AddNode(node);
            }
        }

        protected override void RemoveItem(int index)
        {
            ControlTreeNode node = this[index];
            base.RemoveItem(index);
            node.Parent = null;
            if (node.TreeView != null)
            {
                node.TreeView.RemoveNode(node);
            }
        }
    }
}
