using System.Windows.Forms;

namespace JaldaLor
{
    /// <summary>
    /// Progress window of Clear Cache and Project Cleanup. The instance is kept in
    /// modMain.myClearCache and shown again for each run, so closing it by hand cancels the run
    /// and hides it; it is closed for good only while the program closes.
    /// </summary>
    public partial class frmClearCache : frmResetStatus
    {
        public frmClearCache()
        {
            InitializeComponent();
        }

        private void frmClearCache_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!modMain.isClosing)
            {
                modMain.CancelProcess = true;
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
