/*
 * Checks FamilyControl against its Access database and the demo's Family Tree tab built from it.
 * Card-level tests each work on _db, a temporary copy made for the test, and reopen members with
 * Load to see what was stored. Form tests go through DemoForm, which overwrites the database the
 * demo reads, so they check results with Load(id, DemoDatabase). A parent of -1 on the control
 * means none and is stored as DBNull; -2 in the ID place with a parent makes a new member whose ID
 * is known once saved.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cymeto.Windows.Controls;
using Xunit;
using static Tests.Helpers;

namespace Tests
{
    /// <summary>
    /// A member's card and the Family Tree tab, each on a fresh copy of Dat/Family.mdb.
    /// </summary>
    public class FamilyTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own copy and IDs start from
        /// the shipped state, where only member 1 exists.
        /// </summary>
        private readonly string _db = FreshDatabase();

        private FamilyControl.FamilyControl Load(long id, string db = null)
        {
            // An ID of 1 or more loads that member; the -1 and false are passed unchanged to the
            // constructor for every load.
            return new FamilyControl.FamilyControl(db ?? _db, id, -1, false);
        }

        /// <summary>
        /// The ParentID column as stored: DBNull for no parent.
        /// </summary>
        private object StoredParentID(long id)
        {
            // The control's connection is borrowed only to reach the same database file; it is
            // opened and closed around the one query.
            OleDbConnection connection = Load(id).Connection;
            OleDbCommand command = new OleDbCommand();
            command.Connection = connection;
            // OleDb binds the ? placeholder by position, so the parameter's name has no effect.
            command.CommandText = "SELECT ParentID FROM Family WHERE ID = ?";
            command.Parameters.Add("@ID", OleDbType.BigInt).Value = id;
            connection.Open();
            // A NULL column comes back as DBNull.Value, which is what the callers compare against.
            object parentID = command.ExecuteScalar();
            connection.Close();
            return parentID;
        }

        [Fact]
        public void LoadsAMemberWithTheDatesThatAreSet()
        {
            FamilyControl.FamilyControl john = Load(1);

            Assert.Equal(1, john.ID);
            // The stored DBNull parent surfaces on the control as -1.
            Assert.Equal(-1, john.ParentID);
            Assert.Equal("John", john.FirstName.Text);
            Assert.Equal("Miller", john.FamilyName.Text);
            Assert.Equal("Mary", john.SpouseFirstName.Text);
            Assert.True(john.Birthday.Checked);
            Assert.Equal(new DateTime(1931, 5, 17), john.Birthday.Value.Date);
            Assert.Equal(new DateTime(1955, 6, 11), john.WeddingAniversary.Value.Date);
            // An unchecked date picker means the date is not set for that member.
            Assert.False(john.DateDeceased.Checked);
            Assert.False(john.SpouseDateDeceased.Checked);
        }

        [Fact]
        public void SavesTheEditsOfAMember()
        {
            FamilyControl.FamilyControl john = Load(1);
            john.FirstName.Text = "Jack";
            // Unchecking Birthday clears the date, and checking DateDeceased sets one, so both
            // directions are saved.
            john.Birthday.Checked = false;
            john.DateDeceased.Checked = true;
            john.DateDeceased.Value = new DateTime(2001, 2, 3);
            Assert.True(john.SaveFamilyMember());

            FamilyControl.FamilyControl jack = Load(1);
            Assert.Equal("Jack", jack.FirstName.Text);
            Assert.False(jack.Birthday.Checked);
            Assert.Equal(new DateTime(2001, 2, 3), jack.DateDeceased.Value.Date);
            // Saving a root member must keep its parent stored as DBNull rather than writing -1.
            Assert.Equal(DBNull.Value, StoredParentID(1));
        }

        [Fact]
        public void SavesANewMemberWithTheNextIDUnderItsParentOrNone()
        {
            long anna = AddMember(_db, "Anna", 1);
            long other = AddMember(_db, "Other", -1);

            // From the shipped database, where only ID 1 exists, the next IDs are 2 and then 3,
            // whether the member has a parent or not.
            Assert.Equal(2, anna);
            Assert.Equal(3, other);
            Assert.Equal("Anna", Load(anna).FirstName.Text);
            Assert.Equal(1, Load(anna).ParentID);
            Assert.Equal(DBNull.Value, StoredParentID(other));
        }

        [Fact]
        public void SavesAPictureAndReadsItBack()
        {
            MemoryStream png = new MemoryStream();
            // The 12×34 image is not square, so reading it back with the wrong size or with width
            // and height swapped would fail.
            new Bitmap(12, 34).Save(png, ImageFormat.Png);
            FamilyControl.FamilyControl anna = new FamilyControl.FamilyControl(_db, -2, 1, false);
            ((PictureBox)anna.Controls["Pic"]).Image = new Bitmap(png);
            anna.SaveFamilyMember();

            Image read = ((PictureBox)Load(anna.ID).Controls["Pic"]).Image;
            Assert.Equal(new Size(12, 34), read.Size);
            // The spouse picture was never set, so it must read back as no image.
            Assert.Null(((PictureBox)Load(anna.ID).Controls["SpousePic"]).Image);
        }

        [Fact]
        public void ChangesAMembersParentAndDeletesAMember()
        {
            long anna = AddMember(_db, "Anna", 1);
            long ben = AddMember(_db, "Ben", 1);

            // Ben (ID 3) moves from John to Anna (ID 2), and a fresh load must see the new parent.
            Load(ben).ChangeFamilyMemberParent(ben, anna);
            Assert.Equal(anna, Load(ben).ParentID);

            Assert.True(Load(ben).DeleteFamilyMember());
            // After the delete, loading ID 3 through another card must report the member as not
            // found.
            Assert.False(Load(anna).GetFamilyMember(ben));
        }

        [Fact]
        public void CardKeepsItsWidthWhenSwitchedToAndFromEditMode()
        {
            using (ControlTreeViewDemo.ControlTreeViewDemo form = DemoForm())
            {
                ControlTreeNode root = Find<ControlTreeView>(form, "familyTreeView").Nodes.Single();
                // The card is first put through bResize, and the width it then has is what the two
                // edit toggles must leave unchanged.
                Find<Button>(root.Controls[0], "bResize").PerformClick();
                Application.DoEvents();
                int width = root.Width;

                Button edit = Find<Button>(root.Controls[0], "bEdit");
                // The first click enters edit mode and the second leaves it.
                edit.PerformClick();
                edit.PerformClick();
                Application.DoEvents();

                Assert.Equal(width, root.Width);
            }
        }

        [Fact]
        public void FamilyTreeTabShowsTheMembersAsNodesUnderNodes()
        {
            using (ControlTreeViewDemo.ControlTreeViewDemo form = DemoForm(db =>
                AddMember(db, "Ben", AddMember(db, "Anna", 1))))
            {
                ControlTreeNode root = Find<ControlTreeView>(form, "familyTreeView").Nodes.Single();
                Assert.Equal("John", FirstName(root));
                Assert.Equal("Anna", FirstName(root.Nodes.Single()));
                Assert.Equal("Ben", FirstName(root.Nodes.Single().Nodes.Single()));
                // The node's Tag holds the member's ID as a long, so it is compared with 1L.
                Assert.Equal(1L, root.Tag);
            }
        }

        /// <summary>
        /// Add Child from the node's context menu, as a right press on its border opens it; the
        /// child is named and saved, and its node returned.
        /// </summary>
        private static ControlTreeNode AddChild(ControlTreeView tree, ControlTreeNode node, string firstName)
        {
            // The cursor is put 2 pixels inside the node's corner, on its border, where the right
            // press below lands.
            Cursor.Position = tree.PointToScreen(new Point(node.Left + 2, node.Top + 2));
            Raise(node, "OnMouseDown", Press(MouseButtons.Right));
            node.ContextMenuStrip.Items["addChildToolStripMenuItem"].PerformClick();

            // The child just added is the node's last child.
            ControlTreeNode childNode = node.Nodes[node.Nodes.Count - 1];
            FamilyControl.FamilyControl child = (FamilyControl.FamilyControl)childNode.Controls[0];
            // The new card is put into edit mode, named and saved, so the member is written to the
            // database.
            Find<Button>(child, "bEdit").PerformClick();
            child.FirstName.Text = firstName;
            Find<Button>(child, "bSave").PerformClick();
            Application.DoEvents();
            return childNode;
        }

        [Fact]
        public void AddChildFromTheContextMenuIsSavedUnderThatMember()
        {
            using (ControlTreeViewDemo.ControlTreeViewDemo form = DemoForm())
            {
                ControlTreeView tree = Find<ControlTreeView>(form, "familyTreeView");
                ControlTreeNode anna = AddChild(tree, tree.Nodes.Single(), "Anna");

                // Anna is the first member added to the shipped database, so she gets ID 2 under
                // John.
                Assert.Equal("Anna", Load(2, DemoDatabase).FirstName.Text);
                Assert.Equal(1, Load(2, DemoDatabase).ParentID);

                // A child added and saved in this session takes its own children.
                AddChild(tree, anna, "Lena");
                // Lena gets ID 3 and is stored under Anna's ID 2.
                Assert.Equal("Lena", Load(3, DemoDatabase).FirstName.Text);
                Assert.Equal(2, Load(3, DemoDatabase).ParentID);
            }
        }

        [Fact]
        public void ASaveThatFailsStaysInEditModeAndTheNextSaveWrites()
        {
            using (ControlTreeViewDemo.ControlTreeViewDemo form = DemoForm())
            {
                ControlTreeView tree = Find<ControlTreeView>(form, "familyTreeView");
                FamilyControl.FamilyControl john = (FamilyControl.FamilyControl)tree.Nodes.Single().Controls[0];
                Find<Button>(john, "bEdit").PerformClick();
                john.FirstName.Text = "Jack";

                // Another writer holds the database until it closes; each save waits for it, then fails.
                OleDbConnection writer = new OleDbConnection("Data Source=" + DemoDatabase);
                OleDbCommand begin = new OleDbCommand();
                begin.Connection = writer;
                // BEGIN IMMEDIATE opens a write transaction on a second connection that lasts
                // until writer.Close in the finally block, so both saves inside the try run while
                // it is held.
                begin.CommandText = "BEGIN IMMEDIATE";
                writer.Open();
                begin.ExecuteNonQuery();
                FamilyControl.FamilyControl anna;
                try
                {
                    Find<Button>(john, "bSave").PerformClick();
                    anna = (FamilyControl.FamilyControl)AddChild(tree, tree.Nodes.Single(), "Anna").Controls[0];
                }
                finally
                {
                    writer.Close();
                }

                // Each card still shows its first-name text box, so it stayed in edit mode after
                // its save failed.
                Assert.True(john.FirstName.Visible);
                Assert.True(anna.FirstName.Visible);
                // Neither failed save reached the database: John's name is unchanged and no member
                // 2 exists.
                Assert.Equal("John", Load(1, DemoDatabase).FirstName.Text);
                Assert.False(Load(1, DemoDatabase).GetFamilyMember(2));

                Find<Button>(john, "bSave").PerformClick();
                Find<Button>(anna, "bSave").PerformClick();
                // This time John's save succeeds, so his card leaves edit mode.
                Assert.False(john.FirstName.Visible);
                Assert.Equal("Jack", Load(1, DemoDatabase).FirstName.Text);
                // Anna's retried save writes her as ID 2 under John.
                Assert.Equal("Anna", Load(2, DemoDatabase).FirstName.Text);
                Assert.Equal(1, Load(2, DemoDatabase).ParentID);
            }
        }

        [Fact]
        public void DraggingAMemberOntoAnotherMovesItWithItsChildren()
        {
            using (ControlTreeViewDemo.ControlTreeViewDemo form = DemoForm(db =>
            {
                // Anna gets ID 2 with Ben (ID 3) under her, and Carl gets ID 4; Dora, added below,
                // becomes ID 5.
                AddMember(db, "Ben", AddMember(db, "Anna", 1));
                AddMember(db, "Carl", 1);
            }))
            {
                ControlTreeView tree = Find<ControlTreeView>(form, "familyTreeView");
                ControlTreeNode root = tree.Nodes.Single();
                ControlTreeNode anna = root.Nodes[0];
                ControlTreeNode carl = root.Nodes[1];
                // Added in this form, before any left press: with one held, a real mouse move
                // starts a drag.
                ControlTreeNode dora = AddChild(tree, root, "Dora");
                Cursor.Position = Point.Empty;
                // The drag data below is the text "2", Anna's ID; this left press is made on
                // Anna's node first.
                Raise(anna, "OnMouseDown", Press(MouseButtons.Left));

                // Onto itself, its parent or its own child the drop is refused.
                foreach (ControlTreeNode refused in new[] { anna, root, anna.Nodes[0] })
                {
                    // The effect starts as Move, so the None asserted next was set by the node's
                    // OnDragEnter.
                    DragEventArgs enter = new DragEventArgs(new DataObject(DataFormats.Text, "2"), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
                    Raise(refused, "OnDragEnter", enter);
                    Assert.Equal(DragDropEffects.None, enter.Effect);
                }

                // Here the effect starts as None, so the Move asserted next was set by Carl's
                // OnDragEnter.
                DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.Text, "2"), 0, 0, 0, DragDropEffects.Move, DragDropEffects.None);
                Raise(carl, "OnDragEnter", drop);
                Assert.Equal(DragDropEffects.Move, drop.Effect);
                Raise(carl, "OnDragDrop", drop);

                // Anna leaves John's children and takes Ben along; Carl and Dora stay in their
                // order.
                Assert.Equal(new[] { carl, dora }, root.Nodes);
                ControlTreeNode moved = carl.Nodes.Single();
                Assert.Equal("Anna", FirstName(moved));
                Assert.Equal("Ben", FirstName(moved.Nodes.Single()));
                // Anna's stored parent becomes 4, Carl's ID.
                Assert.Equal(4, Load(2, DemoDatabase).ParentID);

                // Onto a member added and saved in this form.
                Raise(carl, "OnMouseDown", Press(MouseButtons.Left));
                // Carl's ID is 4 and Dora, saved in this form, is ID 5, so after the drop Carl is
                // stored under 5.
                DragEventArgs ontoDora = new DragEventArgs(new DataObject(DataFormats.Text, "4"), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
                Raise(dora, "OnDragDrop", ontoDora);

                // Carl's drop moves him, with Anna and Ben under him, to Dora, leaving Dora as
                // John's only child.
                Assert.Equal(new[] { dora }, root.Nodes);
                Assert.Equal("Carl", FirstName(dora.Nodes.Single()));
                Assert.Equal(5, Load(4, DemoDatabase).ParentID);
            }
        }
    }
}
