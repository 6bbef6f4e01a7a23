namespace JaldaLor
{
    partial class frmClearCache
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmClearCache
            // 
            this.Name = "frmClearCache";
            this.Text = "Clear Cache";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmClearCache_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
