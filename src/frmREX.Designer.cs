namespace JaldaLor
{
    partial class frmREX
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
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.ckDWL = new System.Windows.Forms.CheckBox();
            this.ckBackup = new System.Windows.Forms.CheckBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 15);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(71, 13);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "Project Path:";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(12, 33);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(329, 20);
            this.txtPath.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(347, 31);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // ckDWL
            // 
            this.ckDWL.AutoSize = true;
            this.ckDWL.Location = new System.Drawing.Point(12, 65);
            this.ckDWL.Name = "ckDWL";
            this.ckDWL.Size = new System.Drawing.Size(150, 17);
            this.ckDWL.TabIndex = 3;
            this.ckDWL.Text = "Lock files (.dwl, .dwl2)";
            this.ckDWL.UseVisualStyleBackColor = true;
            // 
            // ckBackup
            // 
            this.ckBackup.AutoSize = true;
            this.ckBackup.Location = new System.Drawing.Point(12, 88);
            this.ckBackup.Name = "ckBackup";
            this.ckBackup.Size = new System.Drawing.Size(150, 17);
            this.ckBackup.TabIndex = 4;
            this.ckBackup.Text = "Backup files (.bak)";
            this.ckBackup.UseVisualStyleBackColor = true;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(347, 85);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // frmREX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 121);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.ckDWL);
            this.Controls.Add(this.ckBackup);
            this.Controls.Add(this.btnRemove);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmREX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remove Extraneous Files";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmREX_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPath;
        internal System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnBrowse;
        internal System.Windows.Forms.CheckBox ckDWL;
        internal System.Windows.Forms.CheckBox ckBackup;
        internal System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;
    }
}
