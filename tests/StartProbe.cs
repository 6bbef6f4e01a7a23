using System;
using System.Windows.Forms;

namespace JaldaLor.Tests
{
    /// <summary>
    /// Opens the main window as the program does, with this process's command line, and prints
    /// the selected tab and the DWG list: the start test runs it as a process of its own.
    /// </summary>
    internal static class StartProbe
    {
        [STAThread]
        private static void Main()
        {
            frmMain form = new frmMain();
            form.Show();
            Console.WriteLine(form.tabCtrlMain.SelectedTab.Text);
            foreach (ListViewItem item in form.lv.Items) Console.WriteLine(item.Text + "|" + item.SubItems[1].Text);
            Environment.Exit(0);
        }
    }
}
