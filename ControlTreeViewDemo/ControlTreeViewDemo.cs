/*
 * Drives a three-tab demo form built around the ControlTreeView control. The family tab reads
 * members from an Access database through OleDb and builds one node per member, recursing on the
 * ParentID column. The user can reparent a member by dragging its node, or add and delete members
 * from a node context menu that finds its target from the last right-click position. The controls
 * tab creates a chosen WinForms control, places it as a root node, a child node or an extra
 * control in the selected node, and shows whatever is clicked in the property grid. The disk tab
 * lists drives and fills directory children only when an empty node is expanded; MouseDwn and
 * DragSource tie the mouse-down, mouse-move and drop handlers together, and MouseRightClick ties a
 * right-click to the menu handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Data.OleDb;
using Cymeto.Windows.Controls;
using System.IO;
using Directory = Cymeto.Windows.Controls.Directory;

namespace ControlTreeViewDemo
{
    public partial class ControlTreeViewDemo : Form
    {
        /// <summary>
        /// Set by a left press on a non-root family node and cleared on the next node mouse move,
        /// so only the first move after a press starts a drag.
        /// </summary>
        bool MouseDwn;
        /// <summary>
        /// Position of the last right-click in familyTreeView client coordinates. The context menu
        /// handlers pass it to GetNodeAt and then reset it to Point.Empty.
        /// </summary>
        Point MouseRightClick = Point.Empty;
        /// <summary>
        /// Node being dragged. NodeDragEnter compares each target against it and its ancestors, and
        /// NodeDragDrop removes it before rebuilding the member under the target.
        /// </summary>
        ControlTreeNode DragSource;
        /// <summary>
        /// Database path used by BuildRoot's connection string and passed to every FamilyControl
        /// created in this form.
        /// </summary>
        string DBPath;

        public ControlTreeViewDemo()
        {
            // Visual styles are enabled before InitializeComponent so that the designer-created
            // controls are drawn with them.
            Application.EnableVisualStyles();
            InitializeComponent();
            // Both trees are filled after InitializeComponent because they use the tree views,
            // dialog, menu and tooltip that it creates.
            InitFamilyTree();
            InitWhereDidMyDiskSpaceGo();
        }
        #region ****** Family Tree TreeView ******

        /// <summary>
        /// If the default Dat\Family.mdb under the startup folder is missing, the user is asked for
        /// the file. If the dialog is cancelled, DBPath keeps the missing default and BuildRoot
        /// still runs with it.
        /// </summary>
        private void InitFamilyTree()
        {
            //Define databasepath
            DBPath = Application.StartupPath +"\\Dat\\Family.mdb";

            if (!File.Exists(DBPath))
            {
                DialogResult result = openFileDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    DBPath = openFileDialog1.FileName;
                }
            }
            BuildRoot();
        }

        /// <summary>
        /// Create new ControlTreeNode with the given FamilyControl.
        /// </summary>
        /// <param name="parentNode">Parent <see "ControlTreeNode"/>.</param>
        /// <param name="toolTipText">The ToolTipText.</param>
        /// <param name="familyControl">The <see "FamilyControl"/> which will be assigned to the new node.</param>
        /// <returns>Returns the new created ControlTreeNode.</returns>
        private ControlTreeNode CreateNode(ControlTreeNode parentNode, string toolTipText, FamilyControl.FamilyControl familyControl)
        {
            // The node hosts the FamilyControl itself. Later handlers read it back as Controls[0],
            // so it must stay the node's first control.
            ControlTreeNode tnode = new ControlTreeNode(familyControl);
            tnode.Tag = familyControl.ID;
            tnode.ContextMenuStrip = familyTreeNodeMenu;

            // Root nodes pass an empty string and so get no tooltip; child nodes pass the drag
            // hint.
            if (toolTipText.Length > 0)
            {
                tnode.ToolTipText = toolTipText;
            }

            // A null parent makes the node top-level in familyTreeView.
            if (parentNode == null)
                familyTreeView.Nodes.Add(tnode);
            else
                parentNode.Nodes.Add(tnode);

            return tnode;
        }

        /// <summary>
        /// Load top nodes of the family tree.
        /// </summary>
        public void BuildRoot()
        {
            // Uses the Jet OLE DB provider to open the .mdb file at DBPath.
            OleDbConnection DBConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DBPath);

            //OleDbCommand to fetch all family members with no parent
            OleDbCommand DBComm = new OleDbCommand();
            DBComm.Connection = DBConn;
            // Rows with a null ParentID become root nodes. BuildTree expands each root fully
            // before the next row is read.
            DBComm.CommandText = "SELECT ID From Family Where ParentID IS NULL ";

            DBConn.Open();
            OleDbDataReader DBReader = DBComm.ExecuteReader();
            while (DBReader.Read())
            {
                // The ID column is read as text and converted to long. This is the same
                // constructor call BuildTree uses for children.
                FamilyControl.FamilyControl f = new FamilyControl.FamilyControl(DBPath, Convert.ToInt64(DBReader[0].ToString()), -1, false);
                ControlTreeNode tNode = CreateNode(null, "",f);
                BuildTree(tNode);
            }
            // The connection closes only after every root and its whole subtree have been built.
            DBConn.Close();
        }

        /// <summary>
        /// Create the whole tree of family members.
        /// </summary>
        /// <param name="tn">The parent <see "ControlTreeNode"/>.</param>
        public void BuildTree(ControlTreeNode tn)
        {
            // Depth-first build: the query selects members whose ParentID equals this node's ID,
            // adds a node for each under tn, and recurses into it before reading the next row. For
            // example, if member 1 has children 2 and 3 and member 2 has child 4, nodes are
            // created in the order 2, 4, 3. Recursion stops at members with no rows.
            long cID = ((FamilyControl.FamilyControl)tn.Controls[0]).ID;
            // Uses the connection exposed by the node's own FamilyControl. It is opened here and
            // closed after the loop.
            OleDbConnection DBConn = ((FamilyControl.FamilyControl)tn.Controls[0]).Connection;

            OleDbCommand DBComm = new OleDbCommand();
            DBComm.Connection = DBConn;
            // The member ID is written into the query as decimal text.
            DBComm.CommandText = "SELECT ID From Family Where ParentID = " + cID.ToString();
            DBConn.Open();
            OleDbDataReader DBReader = DBComm.ExecuteReader();
            while (DBReader.Read())
            {
                FamilyControl.FamilyControl f = new FamilyControl.FamilyControl(DBPath, Convert.ToInt64(DBReader[0].ToString()), -1, false);
                ControlTreeNode cNode = CreateNode(tn, "Drag and Drop Node to change Parent",f );
                BuildTree(cNode);
            }
            DBConn.Close();
        }

        private void familyTreeView_NodeMouseDown(object sender, MouseEventArgs e)
        {
            // Only a non-root node can start a drag, and only with the left button. A right press
            // on any node records the position instead; a left press on a root node does nothing.
            if (((ControlTreeNode)sender).Parent != null && e.Button == MouseButtons.Left)
            {
                MouseDwn = true;
                DragSource = (ControlTreeNode)sender;
            }
            else
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Cursor.Position is in screen coordinates. Converting it to familyTreeView
                    // client coordinates matches what the menu handlers pass to GetNodeAt.
                    MouseRightClick = familyTreeView.PointToClient(Cursor.Position);
                }
            }
        }

        private void familyTreeView_NodeMouseMove(object sender, MouseEventArgs e)
        {
            if (MouseDwn)
            {
                // DoDragDrop runs the drag loop, which calls the DragEnter and DragDrop handlers
                // below.
                ControlTreeNode tn = (ControlTreeNode)sender;
                // The member ID, taken from the node's card, is passed as text so the drop handler
                // can read it back with DataFormats.Text.
                tn.DoDragDrop(((FamilyControl.FamilyControl)tn.Controls[0]).ID.ToString(), DragDropEffects.Move);
            }
            // Cleared after every move, so a drag needs a fresh press each time.
            MouseDwn = false;
        }

        private void familyTreeView_NodeDragDrop(object sender, DragEventArgs e)
        {
            // Reparenting order: the dragged node leaves the tree, the database row gets the drop
            // target as its new parent, and a new node is built under the target.
            DragSource.Remove();
            long fID = Convert.ToInt64((string)e.Data.GetData(DataFormats.Text));
            long toFamilyID = ((FamilyControl.FamilyControl)((ControlTreeNode)sender).Controls[0]).ID;

            // The data carries the dragged member's ID as text (set in NodeMouseMove from the node's
            // card); the new control takes that ID, with the drop target's ID as its parent.
            FamilyControl.FamilyControl f = new FamilyControl.FamilyControl(DBPath, fID, toFamilyID, false);
            // Writes the new parent to the database before the rebuild, because BuildTree reads
            // the moved member's descendants back from the database.
            f.ChangeFamilyMemberParent(fID, toFamilyID);

            ControlTreeNode tNode = CreateNode((ControlTreeNode)sender, "Drag and Drop Node to change Parent", f);
            // The new node is rebuilt from the database, so the moved member's whole subtree
            // appears again under the target.
            BuildTree(tNode);
        }

        private void familyTreeView_NodeDragEnter(object sender, DragEventArgs e)
        {
            ControlTreeNode tn = (ControlTreeNode)sender;
            // A move is allowed only for text data on a target that is not the dragged node, not
            // its current parent, and not any node below it.
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                if(tn.Equals(DragSource)|| tn.Equals(DragSource.Parent))
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.Move;
                    ControlTreeNode t = tn;
                    // Walks up from the target to the root, testing each ancestor. For example,
                    // dragging B in A→B→C: hovering C finds B in the first step, so the effect is
                    // None; hovering A is refused because A is B's parent.
                    while(t.Parent!= null)
                    {
                        t = t.Parent;
                        if (t.Equals(DragSource))
                        {
                            e.Effect = DragDropEffects.None;
                            return;
                        }
                    }
                }
            }
            else
                e.Effect = DragDropEffects.None;
        }

        private void familyTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Records the same client position when the right-click reaches the tree itself
                // rather than a node.
                MouseRightClick = familyTreeView.PointToClient(Cursor.Position);
            }
        }

        private void addChildToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Looks up the node under the recorded right-click. A null result shows an error box
            // instead.
            ControlTreeNode sn = familyTreeView.GetNodeAt(MouseRightClick);

            if (sn != null)
            {
                // The new member is built with -2 as its ID argument and the clicked member's ID
                // as its parent.
                FamilyControl.FamilyControl newFamPerson = new FamilyControl.FamilyControl(DBPath,-2, ((FamilyControl.FamilyControl)sn.Controls[0]).ID, false);
                newFamPerson.ParentID = ((FamilyControl.FamilyControl)sn.Controls[0]).ID;
                // No BuildTree call is made, since the new member has no children yet.
                CreateNode(sn, "Drag and Drop Node to change Parent", newFamPerson);
            }
            else
            {
                MessageBox.Show("An error occured while adding a child!","Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reset so that a later menu click cannot reuse a stale position.
            MouseRightClick = Point.Empty;
        }

        private void deleteNodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ControlTreeNode sn = familyTreeView.GetNodeAt(MouseRightClick);
            if (sn != null)
            {
                FamilyControl.FamilyControl f = (FamilyControl.FamilyControl)sn.Controls[0];

                DialogResult result;
                // The confirmation text takes the member's name from the FirstName and FamilyName
                // controls on its card.
                result = MessageBox.Show("Delete family member " + f.FirstName.Text + " " + f.FamilyName.Text + "?", "Delete",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // The node is removed only when DeleteFamilyMember reports success, so a
                    // failed delete leaves the tree unchanged.
                    bool deleted = f.DeleteFamilyMember();
                    if (deleted)
                        sn.Remove();
                }
            }
            else
            {
                MessageBox.Show("An error occured while deleting the node!", "Error", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            MouseRightClick = Point.Empty;
        }

        #endregion

        #region ****** Controls Treeview ******

        /// <summary>
        /// Create a controltype based on the selectedItem value.
        /// </summary>
        /// <returns>Returns the selected Control</returns>
        private Control CreateSelectedControl()
        {
            // With nothing selected, the user is told to choose a control and null is returned.
            // Every caller checks for null.
            if (controlBox.SelectedItem == null)
            {
                MessageBox.Show("Select a control from the Dropdownlist!");
                return null;
            }

            // Replaced by the matching case below. All nineteen dropdown items, including the
            // "Listbox" spelling, have a case.
            Control control = new Control();

            switch (controlBox.SelectedItem.ToString())
            {
                case "Button": control = new System.Windows.Forms.Button(); break;
                case "CheckBox": control = new System.Windows.Forms.CheckBox(); break;
                case "CheckedListBox": control = new System.Windows.Forms.CheckedListBox(); break;
                case "ComboBox": control = new System.Windows.Forms.ComboBox(); break;
                case "DateTimePicker": control = new System.Windows.Forms.DateTimePicker(); break;
                // Label and LinkLabel get text; otherwise they would have nothing to show inside
                // the node.
                case "Label": control = new System.Windows.Forms.Label(); control.Text = "Label"; break;
                case "LinkLabel": control = new System.Windows.Forms.LinkLabel(); control.Text = "LinkLabel"; break;
                case "Listbox": control = new System.Windows.Forms.ListBox(); break;
                case "ListView": control = new System.Windows.Forms.ListView(); break;
                case "MaskedTextBox": control = new System.Windows.Forms.MaskedTextBox(); break;
                case "MonthCalendar": control = new System.Windows.Forms.MonthCalendar(); break;
                case "NumericUpDown": control = new System.Windows.Forms.NumericUpDown(); break;
                case "PictureBox": control = new System.Windows.Forms.PictureBox(); break;
                case "ProgressBar": control = new System.Windows.Forms.ProgressBar(); break;
                case "RadioButton": control = new System.Windows.Forms.RadioButton(); break;
                case "RichTextBox": control = new System.Windows.Forms.RichTextBox(); break;
                case "TextBox": control = new System.Windows.Forms.TextBox(); break;
                case "TreeView": control = new System.Windows.Forms.TreeView(); break;
                // The browser is given a start address so it shows a page inside its node.
                case "WebBrowser": control = new System.Windows.Forms.WebBrowser(); ((WebBrowser)control).Url = new Uri("http://www.demo-site.example"); break;
            }

            // Either handler shows the control in the property grid, whether it is reached by
            // mouse or by focus.
            control.MouseDown += new MouseEventHandler(c_MouseDown);
            control.GotFocus += new System.EventHandler(c_GotFocus);
            return control;
        }

        private void c_GotFocus(object sender, EventArgs e)
        {
            // The read-only box shows the full type name of whatever the property grid is showing.
            propertyControl.Text = sender.GetType().ToString();
            propertyGrid1.SelectedObject = sender;
        }

        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            propertyControl.Text = sender.GetType().ToString();
            propertyGrid1.SelectedObject = sender;
        }

        private void controlTreeView1_Click(object sender, EventArgs e)
        {
            // A click on the tree background shows the tree view's own properties.
            propertyControl.Text = controlTreeView1.ToString();
            propertyGrid1.SelectedObject = controlTreeView1;
        }

        private void controlTreeView1_NodeMouseDown(object sender, MouseEventArgs e)
        {
            // Shows the selected node rather than its hosted control, and relies on SelectedNode
            // already being set when NodeMouseDown fires.
            propertyControl.Text = controlTreeView1.SelectedNode.ToString();
            propertyGrid1.SelectedObject = controlTreeView1.SelectedNode;
        }

        private void addRoot_Click(object sender, EventArgs e)
        {
            Control ctrl = CreateSelectedControl();
            if (ctrl != null)
            {
                // Each new control becomes the single control of a new top-level node.
                controlTreeView1.Nodes.Add(new ControlTreeNode(ctrl));
            }
        }

        private void addChild_Click(object sender, EventArgs e)
        {
            if (controlTreeView1.SelectedNode == null)
            {
                MessageBox.Show("Select a node before adding a child!");
                return;
            }

            Control ctrl = CreateSelectedControl();
            if (ctrl != null)
            {
                // Wraps the new control in a node under the selected node.
                controlTreeView1.SelectedNode.Nodes.Add(new ControlTreeNode(ctrl));
            }
        }

        private void addToSelected_Click(object sender, EventArgs e)
        {
            if (controlTreeView1.SelectedNode == null)
            {
                MessageBox.Show("Select a node before adding a control!");
                return;
            }

            Control ctrl = CreateSelectedControl();
            if (ctrl != null)
            {
                // Adds the control inside the selected node next to its existing controls, without
                // creating a node.
                controlTreeView1.SelectedNode.Controls.Add(ctrl);
            }
        }

        private void deleteNode_Click(object sender, EventArgs e)
        {
            if (controlTreeView1.SelectedNode == null)
            {
                MessageBox.Show("Select node to delete!");
                return;
            }
            // Removes the selected node from controlTreeView1.
            controlTreeView1.SelectedNode.Remove();
        }

        #endregion

        #region ****** Where did my Disk Space Go ******

        /// <summary>
        /// Get all drives and create new ControlTreeNodes and assign the single drives to it.
        /// </summary>
        public void InitWhereDidMyDiskSpaceGo()
        {
            DriveInfo[] Drives = DriveInfo.GetDrives();
            for (int i = 0; i < Drives.Length; i++)
            {
                // Only fixed, network and removable drives get nodes. CreateDriveNode returns null
                // on failure, and such drives are skipped.
                if (Drives[i].DriveType == DriveType.Fixed ||
                    Drives[i].DriveType == DriveType.Network ||
                    Drives[i].DriveType == DriveType.Removable)
                {
                    ControlTreeNode tNode = CreateDriveNode(Drives[i]);
                    if (tNode != null)
                        DiskSpaceTree.Nodes.Add(tNode);
                }
            }
        }

        /// <summary>
        /// Create a new ControlTreeNode and assign the given DriveInfo to it.
        /// </summary>
        /// <param name="driveInfo">Given DriveInfo.</param>
        /// <returns>Returns the new created <see "ControlTreeNode"/>.</returns>
        public ControlTreeNode CreateDriveNode(DriveInfo driveInfo)
        {
            // Any exception while building the Drive control or its node yields null, so one
            // unreadable drive does not stop the others from loading.
            try
            {
                Drive drive = new Drive(driveInfo);
                ControlTreeNode tnode = new ControlTreeNode(drive);
                // The DriveInfo in Tag is how AfterExpand reads a drive node back; drive nodes are
                // the ones with no parent.
                tnode.Tag = driveInfo;
                // Uses the shared balloon tooltip set up in the designer, with the same hint text
                // shown on the tree.
                tnode.ToolTip = diskSpaceToolTip;
                tnode.ToolTipText = "Double click node border to expand node.";
                return tnode;
            }
            catch(Exception )
            {
                return null;
            }
            
        }

        /// <summary>
        /// Create a ControlTreeNode which displays information about the disk size of the single directories.
        /// </summary>
        /// <param name="dirInfo">The directory information.</param>
        /// <param name="diskSize">The size of the drive where the directory is located.</param>
        /// <returns>Returns the new assigned ControlTreeNode.</returns>
        public ControlTreeNode CreateDirNode(DirectoryInfo dirInfo, long diskSize)
        {
            // The Directory control gets the drive's total size. The DirectoryInfo in Tag is what
            // AfterExpand lists when this node expands.
            Directory dir = new Directory(dirInfo, diskSize);
            ControlTreeNode tNode = new ControlTreeNode(dir);
            tNode.Tag = dirInfo;
            return tNode;

        }
        public string SizeToString(long size)
        {
            // Converts bytes to MB and switches to GB from 1024 MB upward, formatted with "N". For
            // example, 524,288,000 bytes gives 500.00 MB, and 5,368,709,120 bytes gives 5120 MB,
            // shown as 5.00 GB.
            float fSize = size / 1024f / 1024f;

            if (fSize < 1024)   // Test if fSize < 1GB
            {
                return fSize.ToString("N") + " MB";
            }
            else
            {
                fSize = fSize / 1024f;
                return fSize.ToString("N") + " GB";
            }
        }

        private void DiskSpaceTree_AfterExpand(object sender, EventArgs e)
        {
            try
            {
                // Children are filled in lazily: only a node with no children gets them, so
                // re-expanding adds no duplicates. If an exception occurs partway through, the
                // nodes already added stay, and a later expand does not retry.
                ControlTreeNode tNode = (ControlTreeNode)sender;

                if (tNode.Nodes.Count == 0)
                {
                    //Test if parent == null (is the node a drive)
                    if (tNode.Parent == null)
                    {
                        // ControlTreeNode is a drive
                        // Fetch the root directory of the drive in the tNode.Tag
                        DriveInfo drive = (DriveInfo)tNode.Tag;
                        // A drive node lists its root directory. Each child gets the drive's total
                        // size for its percentage calculation.
                        DirectoryInfo root = drive.RootDirectory;

                        //Get all subdirectories from the root
                        DirectoryInfo[] subdirectories = root.GetDirectories();
                        for (int i = 0; i < subdirectories.Length; i++)
                        {
                            //Create a new Node for each directory
                            // Give the node the disksize of the drive to calculate the percentage
                            ControlTreeNode cNode = CreateDirNode(subdirectories[i],drive.TotalSize);
                            //assign the new created Node as a child node
                            tNode.Nodes.Add(cNode);

                            Directory d = (Directory)cNode.Controls[0];
                            // Each new node is scrolled into view before CalcDirSize runs, so it
                            // is visible while its size is computed.
                            DiskSpaceTree.ScrollNodeIntoView(cNode);
                            d.CalcDirSize();
                        }
                    }
                    else
                    {
                        /// The node is not a root directory.
                        /// Get the parent till the parent = null
                        /// The parent is a drive then.
                        
                        ControlTreeNode parent = tNode.Parent;
                        // Climbs to the top-level node, which is always a drive node holding a
                        // DriveInfo in its Tag.
                        while (parent.Parent != null)
                        {
                            parent = parent.Parent;
                        }

                        /// The parent is a drive here
                        /// Get the disk size of the drive for the calculation 
                        /// of the percentage usage of the directory
                        /// like the root directory here 
                        DriveInfo drive = (DriveInfo)parent.Tag;
                        long diskSize = drive.TotalSize;

                        /// Now get the subdirectories of the 
                        /// directory which has to be expanded here.
                        DirectoryInfo directory = (DirectoryInfo)tNode.Tag;
                        // A directory node lists its own DirectoryInfo from Tag.
                        DirectoryInfo[] subdirectories = directory.GetDirectories();
                        for (int i = 0; i < subdirectories.Length; i++)
                        {
                            //Create a new ControlTreeview and add it to the 
                            // treeview here in the tNode
                            ControlTreeNode cNode = CreateDirNode(subdirectories[i], diskSize);
                            tNode.Nodes.Add(cNode);
                                DiskSpaceTree.ScrollNodeIntoView(cNode);
                            Directory d = (Directory)cNode.Controls[0];
                            d.CalcDirSize();
                        }
                    }
                }
                
            }
            catch (Exception x)
            {
                // Any failure, for example a directory that cannot be listed, is shown in a
                // message box instead of leaving the handler.
                MessageBox.Show(x.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        #endregion
    }
}
