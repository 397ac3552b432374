// Plain stand-in for the DevComponents DotNetBar library, written from the client's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    // A plain ListView; Border only keeps what the designers write.
    public class ListViewEx : ListView
    {
        private readonly ElementStyle border = new ElementStyle();

        public ElementStyle Border { get { return border; } }
    }
}
