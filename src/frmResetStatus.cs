using System;
using System.Windows.Forms;

namespace JaldaLor
{
    /// <summary>
    /// Progress window: a major and a minor status line over a progress bar, and Cancel, which asks
    /// the running job to stop at its next check of modMain.CancelProcess.
    /// </summary>
    public partial class frmResetStatus : Form
    {
        public frmResetStatus()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            modMain.CancelProcess = true;
        }
    }
}
