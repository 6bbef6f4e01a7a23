using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using static JaldaLor.AppConstants;

namespace JaldaLor
{
    /// <summary>
    /// Removes the extraneous files of a project folder and its subfolders: the drawing lock files
    /// (.dwl, .dwl2) and the backups (.bak). The main window hides while this one is open.
    /// </summary>
    public partial class frmREX : Form
    {
        public frmREX()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog1.SelectedPath = BROWSE_PATH;
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = FolderBrowserDialog1.SelectedPath;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(txtPath.Text))
            {
                Interaction.MsgBox(Messages.ProjectPathDoesNotExist + "\r\n" + txtPath.Text, MsgBoxStyle.OkOnly);
                return;
            }

            List<string> patterns = new List<string>();
            if (ckDWL.Checked)
            {
                patterns.Add(SEARCH_STAR + DWL_EXTN);
                patterns.Add(SEARCH_STAR + DWL2_EXTN);
            }
            if (ckBackup.Checked)
            {
                patterns.Add(SEARCH_STAR + BAK_EXTN);
            }
            if (patterns.Count == 0)
            {
                Interaction.MsgBox(Messages.PleaseSelectaRemoveOption, MsgBoxStyle.OkOnly, Messages.NothingSelected);
                return;
            }

            try
            {
                foreach (string pattern in patterns)
                {
                    foreach (string file in Directory.GetFiles(txtPath.Text, pattern, SearchOption.AllDirectories))
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(Messages.UnableToRemoveFiles + "\r\n" + ex.Message, MsgBoxStyle.OkOnly);
                return;
            }

            Interaction.MsgBox(Messages.ExtraneousFilesRemoved + "\r\n" + txtPath.Text, MsgBoxStyle.OkOnly);
        }

        private void frmREX_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The closed form cannot be shown again, so the next click makes a new one.
            modMain.myRex = null;
            modMain.myMain?.Show();
        }
    }
}
