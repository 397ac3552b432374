// Plain stand-in for the DevComponents DotNetBar library, written from the client's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    // A WinForms Button, so Click, PerformClick and DialogResult (closing a modal dialog) work as
    // the callers expect; Text round-trips unchanged.
    public class ButtonX : Button
    {
        public eDotNetBarStyle Style { get; set; }
        public eButtonColor ColorTable { get; set; }
    }

    // Only tested with `is` by LanguageChange.
    public class LabelX : Control
    {
    }
}
