namespace JaldaLor
{
    partial class frmResetCivil3D
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmResetCivil3D
            // 
            this.ClientSize = new System.Drawing.Size(434, 121);
            this.Name = "frmResetCivil3D";
            this.Text = "Reset Civil 3D";
            this.ResumeLayout(false);
        }
    }
}
