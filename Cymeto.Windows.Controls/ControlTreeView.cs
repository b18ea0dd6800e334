using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Cymeto.Windows.Controls
{
    /// <summary>
    /// A scrolling tree whose nodes are ControlTreeNodes, each hosting controls. Every node is a
    /// child control of the tree, placed by LayoutNodes whenever a node is added, removed,
    /// expanded, collapsed or changes size; the lines between them are drawn on the tree.
    /// </summary>
    public class ControlTreeView : Panel
    {
        public enum TreeLayoutEnumeration
        {
            /// <summary>Each parent above its children, the children side by side under it.</summary>
            VerticalTree,
            /// <summary>The nodes one under another, each level indented.</summary>
            TreeViewStyle
        }

        private readonly ControlTreeNodeCollection _nodes;
        private ControlTreeNode _selectedNode;
        private TreeLayoutEnumeration _treeLayout = TreeLayoutEnumeration.TreeViewStyle;
        private int _indent = 20;
        private int _distanceBetweenNodes = 5;
        private bool _showLines = true;
        private bool _showRootLines = true;
        private Color _lineColor = Color.Black;
        private DashStyle _lineDashStyle = DashStyle.Solid;
        private bool _showNodeBorder = true;
        private Color _nodeBorderColor = Color.LightSkyBlue;
        private Padding _nodeSelectBorderWidth = new Padding(1, 5, 1, 1);
        private Color _selectedBackColor = Color.Orange;
        private FlowDirection _nodeLayoutFlowDirection = FlowDirection.LeftToRight;
        private bool _layingOut;
        private bool _layoutPending;
        private bool _inNodeMouseMove;

        public event MouseEventHandler NodeMouseDown;
        public event MouseEventHandler NodeMouseMove;
        public event DragEventHandler NodeDragEnter;
        public event DragEventHandler NodeDragDrop;
        public event EventHandler AfterExpand;

        public ControlTreeView()
        {
            _nodes = new ControlTreeNodeCollection(this, null);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// The root nodes.
        /// </summary>
        public ControlTreeNodeCollection Nodes
        {
            get { return _nodes; }
        }

        public TreeLayoutEnumeration TreeLayout
        {
            get { return _treeLayout; }
            set { _treeLayout = value; LayoutNodes(); }
        }

        /// <summary>
        /// TreeViewStyle: how far each level stands to the right of its parent. VerticalTree: how far
        /// each level stands below its parent.
        /// </summary>
        public int Indent
        {
            get { return _indent; }
            set { _indent = value; LayoutNodes(); }
        }

        public int DistanceBetweenNodes
        {
            get { return _distanceBetweenNodes; }
            set { _distanceBetweenNodes = value; LayoutNodes(); }
        }

        /// <summary>
        /// Lines from each parent to its children.
        /// </summary>
        public bool ShowLines
        {
            get { return _showLines; }
            set { _showLines = value; Invalidate(); }
        }

        /// <summary>
        /// A line joining the root nodes; the roots move in by Indent to make room for it.
        /// </summary>
        public bool ShowRootLines
        {
            get { return _showRootLines; }
            set { _showRootLines = value; LayoutNodes(); }
        }

        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; Invalidate(); }
        }

        public DashStyle LineDashStyle
        {
            get { return _lineDashStyle; }
            set { _lineDashStyle = value; Invalidate(); }
        }

        public bool ShowNodeBorder
        {
            get { return _showNodeBorder; }
            set { _showNodeBorder = value; ApplyNodeSettings(); }
        }

        public Color NodeBorderColor
        {
            get { return _nodeBorderColor; }
            set { _nodeBorderColor = value; Invalidate(true); }
        }

        /// <summary>
        /// The width of the border on each side of a node's controls, drawn in SelectedBackColor
        /// on the selected node.
        /// </summary>
        public Padding NodeSelectBorderWidth
        {
            get { return _nodeSelectBorderWidth; }
            set { _nodeSelectBorderWidth = value; ApplyNodeSettings(); }
        }

        public Color SelectedBackColor
        {
            get { return _selectedBackColor; }
            set { _selectedBackColor = value; Invalidate(true); }
        }

        /// <summary>
        /// How the controls within a node are laid out.
        /// </summary>
        public FlowDirection NodeLayoutFlowDirection
        {
            get { return _nodeLayoutFlowDirection; }
            set { _nodeLayoutFlowDirection = value; ApplyNodeSettings(); }
        }

        public ControlTreeNode SelectedNode
        {
            get { return _selectedNode; }
            set
            {
                if (_selectedNode != null)
                {
                    _selectedNode.Invalidate();
                }
                _selectedNode = value;
                if (_selectedNode != null)
                {
                    _selectedNode.Invalidate();
                }
            }
        }

        /// <summary>
        /// The node at a point in the tree's client coordinates, or null.
        /// </summary>
        public ControlTreeNode GetNodeAt(Point pt)
        {
            foreach (ControlTreeNode node in AllNodes())
            {
                if (node.IsShown && node.Bounds.Contains(pt))
                {
                    return node;
                }
            }
            return null;
        }

        public void ScrollNodeIntoView(ControlTreeNode node)
        {
            ScrollControlIntoView(node);
        }

        internal void AddNode(ControlTreeNode node)
        {
            Attach(node);
            LayoutNodes();
        }

        internal void RemoveNode(ControlTreeNode node)
        {
            Detach(node);
            LayoutNodes();
        }

        private void Attach(ControlTreeNode node)
        {
            node.TreeView = this;
            node.ApplyTreeSettings();
            Controls.Add(node);
            foreach (ControlTreeNode child in node.Nodes)
            {
                Attach(child);
            }
        }

        private void Detach(ControlTreeNode node)
        {
            foreach (ControlTreeNode child in node.Nodes)
            {
                Detach(child);
            }
            if (_selectedNode == node)
            {
                SelectedNode = null;
            }
            Controls.Remove(node);
            node.TreeView = null;
        }

        private IEnumerable<ControlTreeNode> AllNodes()
        {
            foreach (Control control in Controls)
            {
                ControlTreeNode node = control as ControlTreeNode;
                if (node != null)
                {
                    yield return node;
                }
            }
        }

        private void ApplyNodeSettings()
        {
            foreach (ControlTreeNode node in AllNodes())
            {
                node.ApplyTreeSettings();
            }
            LayoutNodes();
        }

        /// <summary>
        /// Shows the nodes whose ancestors are all expanded, hides the others, and places the shown
        /// ones in the TreeLayout.
        /// </summary>
        internal void LayoutNodes()
        {
            if (_layingOut)
            {
                return;
            }
            _layingOut = true;
            SuspendLayout();
            foreach (ControlTreeNode node in AllNodes())
            {
                node.Visible = node.IsShown;
            }
            int rootOffset = _showRootLines ? _indent : 0;
            // Inside the Padding, moved by the scroll position.
            int x = DisplayRectangle.X;
            int y = DisplayRectangle.Y;
            foreach (ControlTreeNode root in _nodes)
            {
                if (_treeLayout == TreeLayoutEnumeration.TreeViewStyle)
                {
                    y = PlaceTreeViewStyle(root, x + rootOffset, y);
                }
                else
                {
                    int width = SubtreeWidth(root);
                    PlaceVerticalTree(root, x, y + rootOffset, width);
                    x += width + _distanceBetweenNodes;
                }
            }
            ResumeLayout(true);
            _layingOut = false;
            Invalidate();
        }

        /// <summary>
        /// For a node that changes size: the layout waits until that change is done, since under
        /// Mono a node moved within it goes back to where the change began.
        /// </summary>
        internal void LayoutNodesLater()
        {
            if (!IsHandleCreated)
            {
                LayoutNodes();
            }
            else if (!_layoutPending)
            {
                _layoutPending = true;
                BeginInvoke((MethodInvoker)delegate
                {
                    _layoutPending = false;
                    LayoutNodes();
                });
            }
        }

        /// <summary>
        /// Places the node at (x, y) and its shown subtree under it; returns the y for the next node.
        /// </summary>
        private int PlaceTreeViewStyle(ControlTreeNode node, int x, int y)
        {
            node.Location = new Point(x, y);
            y += node.Height + _distanceBetweenNodes;
            if (node.ShowsChildren)
            {
                foreach (ControlTreeNode child in node.Nodes)
                {
                    y = PlaceTreeViewStyle(child, x + _indent, y);
                }
            }
            return y;
        }

        /// <summary>
        /// The width of a node with its shown subtree in the VerticalTree layout.
        /// </summary>
        private int SubtreeWidth(ControlTreeNode node)
        {
            return Math.Max(node.Width, ChildrenWidth(node));
        }

        private int ChildrenWidth(ControlTreeNode node)
        {
            int width = 0;
            if (node.ShowsChildren)
            {
                foreach (ControlTreeNode child in node.Nodes)
                {
                    width += SubtreeWidth(child) + _distanceBetweenNodes;
                }
                width -= _distanceBetweenNodes;
            }
            return width;
        }

        /// <summary>
        /// Places the node centred over the given width from x, and its children in a row Indent
        /// below it, centred under it.
        /// </summary>
        private void PlaceVerticalTree(ControlTreeNode node, int x, int y, int width)
        {
            node.Location = new Point(x + (width - node.Width) / 2, y);
            if (node.ShowsChildren)
            {
                int childX = x + (width - ChildrenWidth(node)) / 2;
                foreach (ControlTreeNode child in node.Nodes)
                {
                    int childWidth = SubtreeWidth(child);
                    PlaceVerticalTree(child, childX, y + node.Height + _indent, childWidth);
                    childX += childWidth + _distanceBetweenNodes;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(_lineColor))
            {
                pen.DashStyle = _lineDashStyle;
                if (_showRootLines && _nodes.Count > 0)
                {
                    DrawLines(e.Graphics, pen, null, _nodes);
                }
                if (_showLines)
                {
                    foreach (ControlTreeNode node in AllNodes())
                    {
                        if (node.IsShown && node.ShowsChildren)
                        {
                            DrawLines(e.Graphics, pen, node, node.Nodes);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins a row (or column) of sibling nodes by a bar half an Indent before them, with a line
        /// from the bar to each node and, where there is a parent, from the parent to the bar.
        /// </summary>
        private void DrawLines(Graphics g, Pen pen, ControlTreeNode parent, ControlTreeNodeCollection nodes)
        {
            ControlTreeNode first = nodes[0];
            ControlTreeNode last = nodes[nodes.Count - 1];
            if (_treeLayout == TreeLayoutEnumeration.TreeViewStyle)
            {
                int barX = first.Left - _indent / 2;
                foreach (ControlTreeNode node in nodes)
                {
                    int middle = node.Top + node.Height / 2;
                    g.DrawLine(pen, barX, middle, node.Left, middle);
                }
                int top = parent != null ? parent.Bottom : first.Top + first.Height / 2;
                g.DrawLine(pen, barX, top, barX, last.Top + last.Height / 2);
            }
            else
            {
                int barY = first.Top - _indent / 2;
                int left = first.Left + first.Width / 2;
                int right = last.Left + last.Width / 2;
                foreach (ControlTreeNode node in nodes)
                {
                    int centre = node.Left + node.Width / 2;
                    g.DrawLine(pen, centre, barY, centre, node.Top);
                }
                if (parent != null)
                {
                    int centre = parent.Left + parent.Width / 2;
                    g.DrawLine(pen, centre, parent.Bottom, centre, barY);
                    left = Math.Min(left, centre);
                    right = Math.Max(right, centre);
                }
                g.DrawLine(pen, left, barY, right, barY);
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        internal void RaiseNodeMouseDown(ControlTreeNode node, MouseEventArgs e)
        {
            if (NodeMouseDown != null)
            {
                NodeMouseDown(node, e);
            }
        }

        /// <summary>
        /// A NodeMouseMove handler may start a drag (DoDragDrop). Under Mono the mouse moves of that
        /// drag come to the nodes under the mouse while it runs; they must not start another one.
        /// </summary>
        internal void RaiseNodeMouseMove(ControlTreeNode node, MouseEventArgs e)
        {
            if (NodeMouseMove != null && !_inNodeMouseMove)
            {
                _inNodeMouseMove = true;
                try
                {
                    NodeMouseMove(node, e);
                }
                finally
                {
                    _inNodeMouseMove = false;
                }
            }
        }

        internal void RaiseNodeDragEnter(ControlTreeNode node, DragEventArgs e)
        {
            if (NodeDragEnter != null)
            {
                NodeDragEnter(node, e);
            }
        }

        internal void RaiseNodeDragDrop(ControlTreeNode node, DragEventArgs e)
        {
            if (NodeDragDrop != null)
            {
                NodeDragDrop(node, e);
            }
        }

        internal void RaiseAfterExpand(ControlTreeNode node)
        {
            if (AfterExpand != null)
            {
                AfterExpand(node, EventArgs.Empty);
            }
        }
    }
}
