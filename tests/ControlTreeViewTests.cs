/*
 * Exercises ControlTreeView's layout, hit testing, node removal, double-click expand and collapse,
 * and the order and guarding of its node mouse events. xUnit makes a fresh instance for each test,
 * so every test starts from the same shown 500×400 form holding a tree of root, child and
 * grandchild plus a second root, and Dispose throws the form away. Tests drive the nodes through
 * Helpers.Raise, which calls their protected event methods, and pump messages with
 * Application.DoEvents so layout has run before positions are read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cymeto.Windows.Controls;
using Xunit;
using static Tests.Helpers;

namespace Tests
{
    /// <summary>
    /// The tree's own rules, on a tree set up as the demo's designer sets its trees.
    /// </summary>
    public class ControlTreeViewTests : IDisposable
    {
        private readonly Form _form = new Form();
        private readonly ControlTreeView _tree = new ControlTreeView();
        /// <summary>
        /// Nodes are different widths so the vertical layout test can check centring; each wraps a
        /// panel of the given size.
        /// </summary>
        private readonly ControlTreeNode _root = Node(40, 20);
        private readonly ControlTreeNode _child = Node(30, 20);
        private readonly ControlTreeNode _grandchild = Node(30, 20);
        private readonly ControlTreeNode _root2 = Node(50, 20);

        public ControlTreeViewTests()
        {
            _form.ClientSize = new Size(500, 400);
            _tree.Dock = DockStyle.Fill;
            _tree.Padding = new Padding(3);
            _tree.Indent = 20;
            _tree.DistanceBetweenNodes = 5;
            _form.Controls.Add(_tree);
            // Nodes go in after the form is shown, and the DoEvents at the end lets the tree lay
            // them out before any test reads a position.
            _form.Show();
            _tree.Nodes.Add(_root);
            _root.Nodes.Add(_child);
            _child.Nodes.Add(_grandchild);
            _tree.Nodes.Add(_root2);
            Application.DoEvents();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private static ControlTreeNode Node(int width, int height)
        {
            // The panel has no margin, so every expected position below comes only from the tree's
            // Padding, Indent and DistanceBetweenNodes.
            return new ControlTreeNode(new Panel { Size = new Size(width, height), Margin = new Padding(0) });
        }

        [Fact]
        public void TreeViewStyleIndentsEachLevelUnderItsParentInTreeOrder()
        {
            // Room for the root lines to the left of the roots.
            Assert.Equal(new Point(3 + 20, 3), _root.Location);
            // Traced with the setup's numbers: the root sits at (23, 3) and is 20 high, so the
            // child is at (43, 28), the grandchild at (63, 53) and the second root back at x 23, y
            // 78.
            Assert.Equal(new Point(_root.Left + 20, _root.Bottom + 5), _child.Location);
            Assert.Equal(new Point(_child.Left + 20, _child.Bottom + 5), _grandchild.Location);
            Assert.Equal(new Point(_root.Left, _grandchild.Bottom + 5), _root2.Location);
        }

        [Fact]
        public void VerticalTreePutsChildrenInARowCentredUnderTheirParent()
        {
            ControlTreeNode second = Node(60, 30);
            _root.Nodes.Add(second);
            _tree.TreeLayout = ControlTreeView.TreeLayoutEnumeration.VerticalTree;
            Application.DoEvents();

            // In this layout the indent is taken downward: the padding of 3 plus the indent of 20
            // puts the root's top at 23.
            Assert.Equal(3 + 20, _root.Top);
            Assert.Equal(_root.Bottom + 20, _child.Top);
            Assert.Equal(_child.Top, second.Top);
            Assert.Equal(_child.Right + 5, second.Left);
            // The row runs from the child's left to the second node's right, 30 + 5 + 60 = 95
            // pixels; its midpoint must be within one pixel of the root's midpoint, which allows
            // for rounding in the integer halves.
            Assert.InRange(_root.Left + _root.Width / 2 - (_child.Left + second.Right) / 2, -1, 1);
            // The next root stands to the right of the whole first subtree.
            Assert.Equal(_root.Top, _root2.Top);
            Assert.Equal(second.Right + 5, _root2.Left);
        }

        [Fact]
        public void NodeGrowsWithWhatItHoldsAndTheTreeMakesRoom()
        {
            int height = _root.Height;
            // Growing the node's only control must grow the node, and the tree must push the child
            // down to keep the 5-pixel gap.
            _root.Controls[0].Height += 40;
            Application.DoEvents();

            Assert.Equal(height + 40, _root.Height);
            Assert.Equal(_root.Bottom + 5, _child.Top);
        }

        [Fact]
        public void GetNodeAtFindsTheShownNodeUnderAPoint()
        {
            Point inChild = new Point(_child.Left + 2, _child.Top + 2);
            Assert.Same(_child, _tree.GetNodeAt(inChild));
            // A point 50 pixels below and to the right of the last node lies over no node.
            Assert.Null(_tree.GetNodeAt(new Point(_root2.Right + 50, _root2.Bottom + 50)));

            Raise(_root, "OnMouseDoubleClick", Press(MouseButtons.Left, 2));
            // The double-click collapses the root and hides the child, so the same point must no
            // longer find it.
            Assert.NotSame(_child, _tree.GetNodeAt(inChild));
        }

        [Fact]
        public void RemoveTakesTheSubtreeOutOfTheTree()
        {
            // The selection sits inside the subtree being removed, so removal must clear it.
            _tree.SelectedNode = _grandchild;
            _root.Remove();
            Application.DoEvents();

            // The tree's Controls and its Nodes collection are checked separately; both must have
            // lost the subtree.
            Assert.Equal(new[] { _root2 }, NodesIn(_tree));
            Assert.Equal(new[] { _root2 }, _tree.Nodes);
            Assert.Null(_tree.SelectedNode);
            // With the first root gone, the second root moves up to the top padding of 3.
            Assert.Equal(3, _root2.Top);
            // The subtree stays whole, out of the tree.
            Assert.Same(_root, _child.Parent);
        }

        [Fact]
        public void DoubleClickCollapsesAnExpandedParentAndExpandsOthersRaisingAfterExpand()
        {
            ControlTreeNode expanded = null;
            // AfterExpand's sender is the node that was expanded.
            _tree.AfterExpand += (sender, e) => expanded = (ControlTreeNode)sender;

            // Nodes start expanded, so the first double-click collapses; collapsing must not raise
            // AfterExpand, and the second root closes up under the root.
            Raise(_root, "OnMouseDoubleClick", Press(MouseButtons.Left, 2));
            Assert.Null(expanded);
            Assert.False(_child.Visible);
            Assert.False(_grandchild.Visible);
            Assert.Equal(_root.Bottom + 5, _root2.Top);

            Raise(_root, "OnMouseDoubleClick", Press(MouseButtons.Left, 2));
            Assert.Same(_root, expanded);
            Assert.True(_grandchild.Visible);
            Assert.Equal(_grandchild.Bottom + 5, _root2.Top);

            // A node without children expands, so its children can be loaded then.
            Raise(_root2, "OnMouseDoubleClick", Press(MouseButtons.Left, 2));
            Assert.Same(_root2, expanded);
        }

        [Fact]
        public void NodeMouseMoveIsNotRaisedAgainWhileItsHandlerRuns()
        {
            // As under Mono, where a drag started in the handler sends its moves to the nodes.
            int calls = 0;
            // The handler raises more moves on two nodes; if it could be re-entered, the count
            // would run far past two.
            _tree.NodeMouseMove += (sender, e) =>
            {
                calls++;
                Raise(_child, "OnMouseMove", Press(MouseButtons.Left));
                Raise(_root2, "OnMouseMove", Press(MouseButtons.Left));
            };

            Raise(_child, "OnMouseMove", Press(MouseButtons.Left));
            Raise(_child, "OnMouseMove", Press(MouseButtons.Left));

            Assert.Equal(2, calls);
        }

        [Fact]
        public void MousePressSelectsTheNodeBeforeNodeMouseDown()
        {
            ControlTreeNode selectedThen = null;
            // The selection is read inside the handler, so this shows what was selected when
            // NodeMouseDown ran.
            _tree.NodeMouseDown += (sender, e) => selectedThen = _tree.SelectedNode;

            Raise(_child, "OnMouseDown", Press(MouseButtons.Left));

            Assert.Same(_child, selectedThen);
        }
    }
}
