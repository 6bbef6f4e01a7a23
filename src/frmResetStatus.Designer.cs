namespace JaldaLor
{
    partial class frmResetStatus
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMajor = new System.Windows.Forms.Label();
            this.lblMinor = new System.Windows.Forms.Label();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMajor
            // 
            this.lblMajor.AutoEllipsis = true;
            this.lblMajor.Location = new System.Drawing.Point(12, 9);
            this.lblMajor.Name = "lblMajor";
            this.lblMajor.Size = new System.Drawing.Size(410, 18);
            this.lblMajor.TabIndex = 0;
            // 
            // lblMinor
            // 
            this.lblMinor.AutoEllipsis = true;
            this.lblMinor.Location = new System.Drawing.Point(12, 31);
            this.lblMinor.Name = "lblMinor";
            this.lblMinor.Size = new System.Drawing.Size(410, 18);
            this.lblMinor.TabIndex = 1;
            // 
            // pBar
            // 
            this.pBar.Location = new System.Drawing.Point(12, 55);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(410, 20);
            this.pBar.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(347, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmResetStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 121);
            this.Controls.Add(this.lblMajor);
            this.Controls.Add(this.lblMinor);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmResetStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reset Civil 3D";
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label lblMajor;
        internal System.Windows.Forms.Label lblMinor;
        internal System.Windows.Forms.ProgressBar pBar;
        internal System.Windows.Forms.Button btnCancel;
    }
}
