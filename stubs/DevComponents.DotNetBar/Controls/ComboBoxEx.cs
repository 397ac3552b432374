// Plain stand-in for the DevComponents DotNetBar library, written from the client's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    // A plain ComboBox. The designer sets DrawMode = OwnerDrawFixed and no DrawItem handler exists,
    // so the items are drawn here as plain text (a handler, if one is added, draws over them).
    public class ComboBoxEx : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                e.DrawBackground();
                using (var brush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, brush, e.Bounds);
                }
                e.DrawFocusRectangle();
            }
            base.OnDrawItem(e);
        }
    }
}
