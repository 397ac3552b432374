// Plain stand-in for the DevComponents DotNetBar library, written from the client's callers.
// These namespaces are only imported by the client (a compiled library has no empty namespace),
// so each holds one placeholder type whose name no importing file uses.
namespace DevComponents.DotNetBar.Rendering
{
    public class Office2007ColorTable
    {
    }
}

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    public class CellVisualStyle
    {
    }
}

namespace DevComponents.AdvTree
{
    public class AdvTree
    {
    }
}
