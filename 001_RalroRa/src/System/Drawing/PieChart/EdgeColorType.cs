/*
 * Lists the ways a pie chart edge color can be chosen, from no edge through darker, lighter and
 * contrasting variants.
 */
namespace System.Drawing.PieChart
{
    public enum EdgeColorType
    {
        NoEdge,
        SystemColor,
        SurfaceColor,
        DarkerThanSurface,
        DarkerDarkerThanSurface,
        LighterThanSurface,
        LighterLighterThanSurface,
        Contrast,
        EnhancedContrast,
        FullContrast
    }
}
