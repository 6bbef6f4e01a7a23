using System.Windows.Forms;

namespace JaldaLor
{
    /// <summary>
    /// Held and closed by modMain; this program does not show it.
    /// </summary>
    public partial class frmUpdates : Form
    {
        public frmUpdates()
        {
            InitializeComponent();
        }
    }
}
