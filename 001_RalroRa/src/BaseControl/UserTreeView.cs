using System.Windows.Forms;

namespace RalroRa.BaseControl
{
    /// <summary>
    /// The car tree of CarsMgrView. It uses only what TreeView already offers.
    /// </summary>
    public class UserTreeView : TreeView
    {
    }
}
