using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cymeto.Windows.Controls;
using Xunit;

// The tests make WinForms controls, so they run one at a time.
[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

namespace Tests
{
    static class Helpers
    {
        /// <summary>
        /// A new copy of the database as shipped (one root member, ID 1).
        /// </summary>
        public static string FreshDatabase()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
            File.Copy(Path.Combine(Application.StartupPath, "Family.mdb"), path);
            return path;
        }

        /// <summary>
        /// Where the demo looks for its database.
        /// </summary>
        public static string DemoDatabase
        {
            get { return Path.Combine(Application.StartupPath, "Dat", "Family.mdb"); }
        }

        /// <summary>
        /// The demo window, shown, on a fresh database where the program looks for it; fill may add
        /// members first.
        /// </summary>
        public static ControlTreeViewDemo.ControlTreeViewDemo DemoForm(Action<string> fill = null)
        {
            File.Copy(Path.Combine(Application.StartupPath, "Family.mdb"), DemoDatabase, true);
            if (fill != null)
            {
                fill(DemoDatabase);
            }
            ControlTreeViewDemo.ControlTreeViewDemo form = new ControlTreeViewDemo.ControlTreeViewDemo();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Saves a new member under parentID (-1: none) and returns its ID.
        /// </summary>
        public static long AddMember(string db, string firstName, long parentID)
        {
            FamilyControl.FamilyControl member = new FamilyControl.FamilyControl(db, -2, parentID, false);
            member.FirstName.Text = firstName;
            member.SaveFamilyMember();
            return member.ID;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static string FirstName(ControlTreeNode node)
        {
            return ((FamilyControl.FamilyControl)node.Controls[0]).FirstName.Text;
        }

        public static ControlTreeNode[] NodesIn(ControlTreeView tree)
        {
            return tree.Controls.OfType<ControlTreeNode>().ToArray();
        }

        /// <summary>
        /// Calls a control's protected event method (OnMouseDown, OnMouseDoubleClick, OnDragDrop, ...)
        /// as the mouse would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        public static MouseEventArgs Press(MouseButtons button, int clicks = 1)
        {
            return new MouseEventArgs(button, clicks, 1, 1, 0);
        }
    }
}
