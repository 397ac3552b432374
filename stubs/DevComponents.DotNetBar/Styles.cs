// Plain stand-in for the DevComponents DotNetBar library, written from the client's callers.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    // A colour slot; the designers write x.Style.BackColor1.Color = ..., so this is a class.
    public class ColorEx
    {
        public Color Color { get; set; }
    }

    // The style behind SideBarPanelItem.BackgroundStyle/Header*Style and TabControlPanel.Style.
    public class ItemStyle
    {
        private readonly ColorEx backColor1 = new ColorEx();
        private readonly ColorEx backColor2 = new ColorEx();
        private readonly ColorEx borderColor = new ColorEx();
        private readonly ColorEx foreColor = new ColorEx();

        public ColorEx BackColor1 { get { return backColor1; } }
        public ColorEx BackColor2 { get { return backColor2; } }
        public ColorEx BorderColor { get { return borderColor; } }
        public ColorEx ForeColor { get { return foreColor; } }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
        public Font Font { get; set; }
    }

    // ListViewEx.Border: kept only, nothing draws it.
    public class ElementStyle
    {
        public string Class { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BorderBottomColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eCornerType CornerTypeBottomLeft { get; set; }
    }

    // TabControl.ColorScheme: the tab strip uses the colours that are set.
    public class TabColorScheme
    {
        public Color TabBackground { get; set; }
        public Color TabItemSelectedBackground { get; set; }
        public Color TabItemText { get; set; }
        public Color TabPanelBackground { get; set; }
        public Color TabPanelBackground2 { get; set; }
    }
}
