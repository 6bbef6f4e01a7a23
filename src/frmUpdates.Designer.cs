namespace JaldaLor
{
    partial class frmUpdates
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmUpdates
            // 
            this.ClientSize = new System.Drawing.Size(434, 121);
            this.Name = "frmUpdates";
            this.Text = "Updates";
            this.ResumeLayout(false);
        }
    }
}
