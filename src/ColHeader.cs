using System.Windows.Forms;

namespace JaldaLor
{
    /// <summary>
    /// A list view column header made in one call from its text, width and alignment.
    /// </summary>
    public class ColHeader : ColumnHeader
    {
        public ColHeader(string text, int width, HorizontalAlignment align)
        {
            this.Text = text;
            this.Width = width;
            this.TextAlign = align;
        }
    }
}
