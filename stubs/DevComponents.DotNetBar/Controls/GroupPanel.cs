// Plain stand-in for the DevComponents DotNetBar library, written from the client's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    // Only tested with `is` by LanguageChange.
    public class GroupPanel : Control
    {
    }

    // Only tested with `is` by LanguageChange.
    public class CheckBoxX : Control
    {
    }
}
