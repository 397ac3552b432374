/*
 * Lists the pie chart shadow styles: none, uniform or gradual.
 */
namespace System.Drawing.PieChart
{
    public enum ShadowStyle
    {
        NoShadow,
        UniformShadow,
        GradualShadow
    }
}
