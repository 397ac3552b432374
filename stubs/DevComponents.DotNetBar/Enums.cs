// Plain stand-in for the DevComponents DotNetBar library, written from the client's callers.
using System;

namespace DevComponents.DotNetBar
{
    // Only the members the client names. Nothing reads these values back, so they only feed the
    // properties that keep them.
    public enum eDotNetBarStyle
    {
        Office2003,
        Office2007,
        VS2005,
        StyleManagerControlled
    }

    public enum eBorderType
    {
        None,
        SingleLine
    }

    // The designers OR the sides together.
    [Flags]
    public enum eBorderSide
    {
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8
    }

    public enum eButtonStyle
    {
        ImageAndText
    }

    public enum eButtonColor
    {
        OrangeWithBackground,
        BlueWithBackground
    }

    // The client only writes (ePopupAnimation)2.
    public enum ePopupAnimation
    {
    }

    public enum eImagePosition
    {
        Top
    }

    public enum eStyleBorderType
    {
        Dot,
        Solid,
        DashSolid
    }

    public enum eCornerType
    {
        Square
    }

    public enum eColorSchemePart
    {
        PanelBackground,
        PanelBorder,
        BarBackground,
        ItemBorder
    }

    public enum eTabLayoutType
    {
        FixedWithNavigationBox
    }

    public enum eTabStripStyle
    {
        SimulatedTheme
    }

    public enum eSideBarAppearance
    {
        Flat
    }
}
