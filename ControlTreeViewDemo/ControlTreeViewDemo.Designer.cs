namespace ControlTreeViewDemo
{
    partial class ControlTreeViewDemo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlTreeViewDemo));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.familyTreeView = new Cymeto.Windows.Controls.ControlTreeView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.controlTreeView1 = new Cymeto.Windows.Controls.ControlTreeView();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.propertyControl = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.controlBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addRoot = new System.Windows.Forms.ToolStripButton();
            this.addChild = new System.Windows.Forms.ToolStripButton();
            this.addToSelected = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteNode = new System.Windows.Forms.ToolStripButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.DiskSpaceTree = new Cymeto.Windows.Controls.ControlTreeView();
            this.addChildToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.familyTreeNodeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.familyTreeNodeOpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.diskSpaceToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.familyTreeNodeMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(878, 683);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.familyTreeView);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(870, 657);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Family Tree Demo";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // familyTreeView
            // 
            this.familyTreeView.AutoScroll = true;
            this.familyTreeView.BackColor = System.Drawing.Color.White;
            this.familyTreeView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.familyTreeView.DistanceBetweenNodes = 5;
            this.familyTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.familyTreeView.Indent = 20;
            this.familyTreeView.LineColor = System.Drawing.Color.Black;
            this.familyTreeView.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.familyTreeView.Location = new System.Drawing.Point(3, 3);
            this.familyTreeView.Name = "familyTreeView";
            this.familyTreeView.NodeBorderColor = System.Drawing.Color.LightSkyBlue;
            this.familyTreeView.NodeLayoutFlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.familyTreeView.NodeSelectBorderWidth = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.familyTreeView.Padding = new System.Windows.Forms.Padding(3);
            this.familyTreeView.SelectedBackColor = System.Drawing.Color.Orange;
            this.familyTreeView.SelectedNode = null;
            this.familyTreeView.ShowLines = true;
            this.familyTreeView.ShowNodeBorder = true;
            this.familyTreeView.ShowRootLines = true;
            this.familyTreeView.Size = new System.Drawing.Size(864, 651);
            this.familyTreeView.TabIndex = 0;
            this.familyTreeView.TreeLayout = Cymeto.Windows.Controls.ControlTreeView.TreeLayoutEnumeration.VerticalTree;
            this.familyTreeView.NodeDragDrop += new System.Windows.Forms.DragEventHandler(this.familyTreeView_NodeDragDrop);
            this.familyTreeView.NodeDragEnter += new System.Windows.Forms.DragEventHandler(this.familyTreeView_NodeDragEnter);
            this.familyTreeView.NodeMouseDown += new System.Windows.Forms.MouseEventHandler(this.familyTreeView_NodeMouseDown);
            this.familyTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.familyTreeView_MouseDown);
            this.familyTreeView.NodeMouseMove += new System.Windows.Forms.MouseEventHandler(this.familyTreeView_NodeMouseMove);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer1);
            this.tabPage2.Controls.Add(this.toolStrip1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(870, 657);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Controls Demo";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 28);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.controlTreeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.propertyGrid1);
            this.splitContainer1.Panel2.Controls.Add(this.propertyControl);
            this.splitContainer1.Size = new System.Drawing.Size(864, 626);
            this.splitContainer1.SplitterDistance = 602;
            this.splitContainer1.TabIndex = 1;
            // 
            // controlTreeView1
            // 
            this.controlTreeView1.AutoScroll = true;
            this.controlTreeView1.BackColor = System.Drawing.Color.White;
            this.controlTreeView1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.controlTreeView1.DistanceBetweenNodes = 5;
            this.controlTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlTreeView1.Indent = 20;
            this.controlTreeView1.LineColor = System.Drawing.Color.Black;
            this.controlTreeView1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.controlTreeView1.Location = new System.Drawing.Point(0, 0);
            this.controlTreeView1.Name = "controlTreeView1";
            this.controlTreeView1.NodeBorderColor = System.Drawing.Color.LightSkyBlue;
            this.controlTreeView1.NodeLayoutFlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.controlTreeView1.NodeSelectBorderWidth = new System.Windows.Forms.Padding(1, 5, 1, 1);
            this.controlTreeView1.Padding = new System.Windows.Forms.Padding(3);
            this.controlTreeView1.SelectedBackColor = System.Drawing.Color.Orange;
            this.controlTreeView1.SelectedNode = null;
            this.controlTreeView1.ShowLines = true;
            this.controlTreeView1.ShowNodeBorder = true;
            this.controlTreeView1.ShowRootLines = true;
            this.controlTreeView1.Size = new System.Drawing.Size(602, 626);
            this.controlTreeView1.TabIndex = 0;
            this.controlTreeView1.TreeLayout = Cymeto.Windows.Controls.ControlTreeView.TreeLayoutEnumeration.TreeViewStyle;
            this.controlTreeView1.NodeMouseDown += new System.Windows.Forms.MouseEventHandler(this.controlTreeView1_NodeMouseDown);
            this.controlTreeView1.Click += new System.EventHandler(this.controlTreeView1_Click);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 20);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(258, 606);
            this.propertyGrid1.TabIndex = 2;
            // 
            // propertyControl
            // 
            this.propertyControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyControl.Location = new System.Drawing.Point(0, 0);
            this.propertyControl.Name = "propertyControl";
            this.propertyControl.ReadOnly = true;
            this.propertyControl.Size = new System.Drawing.Size(258, 20);
            this.propertyControl.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controlBox,
            this.toolStripSeparator2,
            this.addRoot,
            this.addChild,
            this.addToSelected,
            this.toolStripSeparator3,
            this.deleteNode});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(864, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip";
            // 
            // controlBox
            // 
            this.controlBox.Items.AddRange(new object[] {
            "Button",
            "CheckBox",
            "CheckedListBox",
            "ComboBox",
            "DateTimePicker",
            "Label",
            "LinkLabel",
            "Listbox",
            "ListView",
            "MaskedTextBox",
            "MonthCalendar",
            "NumericUpDown",
            "PictureBox",
            "ProgressBar",
            "RadioButton",
            "RichTextBox",
            "TextBox",
            "TreeView",
            "WebBrowser"});
            this.controlBox.Name = "controlBox";
            this.controlBox.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // addRoot
            // 
            this.addRoot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addRoot.Image = ((System.Drawing.Image)(resources.GetObject("addRoot.Image")));
            this.addRoot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addRoot.Name = "addRoot";
            this.addRoot.Size = new System.Drawing.Size(80, 22);
            this.addRoot.Text = "Add root node";
            this.addRoot.Click += new System.EventHandler(this.addRoot_Click);
            // 
            // addChild
            // 
            this.addChild.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addChild.Image = ((System.Drawing.Image)(resources.GetObject("addChild.Image")));
            this.addChild.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addChild.Name = "addChild";
            this.addChild.Size = new System.Drawing.Size(81, 22);
            this.addChild.Text = "Add child node";
            this.addChild.Click += new System.EventHandler(this.addChild_Click);
            // 
            // addToSelected
            // 
            this.addToSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addToSelected.Image = ((System.Drawing.Image)(resources.GetObject("addToSelected.Image")));
            this.addToSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addToSelected.Name = "addToSelected";
            this.addToSelected.Size = new System.Drawing.Size(113, 22);
            this.addToSelected.Text = "Add to selected node";
            this.addToSelected.Click += new System.EventHandler(this.addToSelected_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // deleteNode
            // 
            this.deleteNode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.deleteNode.Image = ((System.Drawing.Image)(resources.GetObject("deleteNode.Image")));
            this.deleteNode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteNode.Name = "deleteNode";
            this.deleteNode.Size = new System.Drawing.Size(69, 22);
            this.deleteNode.Text = "Delete node";
            this.deleteNode.Click += new System.EventHandler(this.deleteNode_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.DiskSpaceTree);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(870, 657);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Where did my disk space go?";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // DiskSpaceTree
            // 
            this.DiskSpaceTree.AutoScroll = true;
            this.DiskSpaceTree.BackColor = System.Drawing.Color.White;
            this.DiskSpaceTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.DiskSpaceTree.DistanceBetweenNodes = 5;
            this.DiskSpaceTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DiskSpaceTree.Indent = 20;
            this.DiskSpaceTree.LineColor = System.Drawing.Color.Black;
            this.DiskSpaceTree.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.DiskSpaceTree.Location = new System.Drawing.Point(3, 3);
            this.DiskSpaceTree.Name = "DiskSpaceTree";
            this.DiskSpaceTree.NodeBorderColor = System.Drawing.Color.LightSkyBlue;
            this.DiskSpaceTree.NodeLayoutFlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.DiskSpaceTree.NodeSelectBorderWidth = new System.Windows.Forms.Padding(1, 5, 1, 1);
            this.DiskSpaceTree.Padding = new System.Windows.Forms.Padding(3);
            this.DiskSpaceTree.SelectedBackColor = System.Drawing.Color.Orange;
            this.DiskSpaceTree.SelectedNode = null;
            this.DiskSpaceTree.ShowLines = true;
            this.DiskSpaceTree.ShowNodeBorder = true;
            this.DiskSpaceTree.ShowRootLines = true;
            this.DiskSpaceTree.Size = new System.Drawing.Size(864, 651);
            this.DiskSpaceTree.TabIndex = 0;
            this.diskSpaceToolTip.SetToolTip(this.DiskSpaceTree, "Double click node border to expand node.");
            this.DiskSpaceTree.TreeLayout = Cymeto.Windows.Controls.ControlTreeView.TreeLayoutEnumeration.TreeViewStyle;
            this.DiskSpaceTree.AfterExpand += new System.EventHandler(this.DiskSpaceTree_AfterExpand);
            // 
            // addChildToolStripMenuItem
            // 
            this.addChildToolStripMenuItem.Name = "addChildToolStripMenuItem";
            this.addChildToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.addChildToolStripMenuItem.Text = "Add Child";
            this.addChildToolStripMenuItem.Click += new System.EventHandler(this.addChildToolStripMenuItem_Click);
            // 
            // deleteNodeToolStripMenuItem
            // 
            this.deleteNodeToolStripMenuItem.Name = "deleteNodeToolStripMenuItem";
            this.deleteNodeToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.deleteNodeToolStripMenuItem.Text = "Delete Node";
            this.deleteNodeToolStripMenuItem.Click += new System.EventHandler(this.deleteNodeToolStripMenuItem_Click);
            // 
            // familyTreeNodeMenu
            // 
            this.familyTreeNodeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addChildToolStripMenuItem,
            this.toolStripSeparator1,
            this.deleteNodeToolStripMenuItem});
            this.familyTreeNodeMenu.Name = "contextMenuStrip1";
            this.familyTreeNodeMenu.Size = new System.Drawing.Size(145, 54);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(141, 6);
            // 
            // familyTreeNodeOpenFileDialog1
            // 
            this.familyTreeNodeOpenFileDialog1.Title = "Choose Picture";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "Family.mdb";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Title = "Family Tree Database";
            // 
            // diskSpaceToolTip
            // 
            this.diskSpaceToolTip.IsBalloon = true;
            this.diskSpaceToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // ControlTreeViewDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(878, 683);
            this.Controls.Add(this.tabControl1);
            this.Name = "ControlTreeViewDemo";
            this.Text = "ControlTreeView Demo";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.familyTreeNodeMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStripMenuItem addChildToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteNodeToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip familyTreeNodeMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.OpenFileDialog familyTreeNodeOpenFileDialog1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox controlBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton addRoot;
        private System.Windows.Forms.ToolStripButton addToSelected;
        private System.Windows.Forms.ToolStripButton addChild;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton deleteNode;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox propertyControl;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Cymeto.Windows.Controls.ControlTreeView familyTreeView;
        private Cymeto.Windows.Controls.ControlTreeView controlTreeView1;
        private System.Windows.Forms.TabPage tabPage3;
        private Cymeto.Windows.Controls.ControlTreeView DiskSpaceTree;
        private System.Windows.Forms.ToolTip diskSpaceToolTip;
    }
}
