/*
 * Drives the demo window's Controls Demo toolbar and its disk space nodes. Each test opens a fresh
 * demo form through DemoForm inside a using block, finds controls by their designer names, and
 * clicks toolbar items with PerformClick. The disk tests build drive and folder nodes through the
 * form's own factory methods and read what each node's InfoBar shows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cymeto.Windows.Controls;
using Xunit;
using static Tests.Helpers;
using Directory = Cymeto.Windows.Controls.Directory;

namespace Tests
{
    /// <summary>
    /// The Controls Demo and the disk space tabs, through the demo window.
    /// </summary>
    public class DemoTests
    {
        [Fact]
        public void ControlsDemoAddsRootChildAndControlAndDeletesANodeWithItsSubtree()
        {
            using (ControlTreeViewDemo.ControlTreeViewDemo form = DemoForm())
            {
                ControlTreeView tree = Find<ControlTreeView>(form, "controlTreeView1");
                ToolStripItemCollection items = Find<ToolStrip>(form, "toolStrip1").Items;
                ((ToolStripComboBox)items["controlBox"]).SelectedItem = "Button";

                items["addRoot"].PerformClick();
                ControlTreeNode root = tree.Nodes.Single();
                Assert.IsType<Button>(root.Controls[0]);

                // A press on the node's border selects it and shows it in the property grid.
                Raise(root, "OnMouseDown", Press(MouseButtons.Left));
                Assert.Same(root, Find<PropertyGrid>(form, "propertyGrid1").SelectedObject);

                items["addChild"].PerformClick();
                // The new child is not selected, so this second Button goes into the root, which
                // is why the root then holds two controls.
                items["addToSelected"].PerformClick();
                ControlTreeNode child = root.Nodes.Single();
                Assert.Same(root, child.Parent);
                Assert.IsType<Button>(child.Controls[0]);
                Assert.Equal(2, root.Controls.Count);

                // The root is still selected, so deleting removes it together with its child.
                items["deleteNode"].PerformClick();
                Assert.Empty(tree.Nodes);
                Assert.Empty(NodesIn(tree));
                Assert.Null(tree.SelectedNode);
            }
        }

        [Fact]
        public void ExpandedDirectoryNodeListsItsSubfoldersWithTheirSizes()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The only file, 1 MiB, sits one level down inside "big", so that folder shows 1.00 MB
            // only if nested files are counted; "empty" shows 0.00 MB.
            System.IO.Directory.CreateDirectory(Path.Combine(folder, "big", "inner"));
            System.IO.Directory.CreateDirectory(Path.Combine(folder, "empty"));
            File.WriteAllBytes(Path.Combine(folder, "big", "inner", "data.bin"), new byte[1024 * 1024]);
            DriveInfo drive = new DriveInfo("/");

            using (ControlTreeViewDemo.ControlTreeViewDemo form = DemoForm())
            {
                ControlTreeNode driveNode = form.CreateDriveNode(drive);
                Find<ControlTreeView>(form, "DiskSpaceTree").Nodes.Add(driveNode);
                // The folder node is given the drive's total size, which its percentages are taken
                // against.
                ControlTreeNode folderNode = form.CreateDirNode(new DirectoryInfo(folder), drive.TotalSize);
                driveNode.Nodes.Add(folderNode);

                // Double-clicking expands the folder node, which then lists its two subfolders.
                Raise(folderNode, "OnMouseDoubleClick", Press(MouseButtons.Left, 2));

                Func<string[]> displayed = () => folderNode.Nodes
                    .Select(n => n.Controls[0].Controls.OfType<InfoBar>().Single().DisplayText).ToArray();
                string[] texts = displayed();
                Assert.Equal(2, texts.Length);
                // The expected text is built with the same "N" format, so the check holds under
                // any culture's number format.
                Assert.Contains(texts, t => t.EndsWith("% (" + 1f.ToString("N") + " MB) of total disk space."));
                Assert.Contains(texts, t => t.EndsWith("% (" + 0f.ToString("N") + " MB) of total disk space."));

                // Counted again, each folder gives the same size.
                foreach (ControlTreeNode n in folderNode.Nodes)
                {
                    ((Directory)n.Controls[0]).CalcDirSize();
                }
                // A second count must give the same text, so counting again does not add to the
                // earlier size.
                Assert.Equal(texts, displayed());
                Assert.All(folderNode.Nodes, n => Assert.IsType<DirectoryInfo>(n.Tag));
                Assert.All(folderNode.Nodes, n => Assert.IsType<Directory>(n.Controls[0]));
            }
        }

        [Fact]
        public void DriveShowsItsShareInUseAndTheColourForIt()
        {
            DriveInfo drive = new DriveInfo("/");
            InfoBar bar = new Drive(drive).Controls.OfType<InfoBar>().Single();

            // The share is computed as a float and cut to a whole number: used 60 of 100 gives 60,
            // which is above 50 but not above 90, so the bar is yellow; exactly 90 stays yellow
            // and exactly 50 stays lime.
            long percent = (long)((float)(drive.TotalSize - drive.AvailableFreeSpace) / drive.TotalSize * 100);
            Assert.Contains("(" + percent + "%) of ", bar.DisplayText);
            Assert.EndsWith(" in use.", bar.DisplayText);
            Assert.Equal(percent, (long)bar.PercentFull);
            Assert.Equal(percent > 90 ? Color.Tomato : percent > 50 ? Color.Yellow : Color.Lime, bar.ColorLeft);
        }
    }
}
