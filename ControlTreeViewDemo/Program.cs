/*
 * Runs a ControlTreeViewDemo form as the application's main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace ControlTreeViewDemo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ControlTreeViewDemo());
        }
    }
}
