/*
 * Moves a color's RGB channels toward black or white by a signed factor and keeps alpha; a zero
 * factor returns the color unchanged.
 */
namespace System.Drawing.PieChart
{
    public struct ColorUtil
    {
		public static readonly float BrightnessEnhancementFactor1 = 0.3f;
		public static readonly float BrightnessEnhancementFactor2 = 0.5f;

		//
		// OTHER PUBLIC METHODS
		//
		public static Color CreateColorWithCorrectedLightness(Color color, float correctionFactor)
		{
			if (correctionFactor == 0)
			{
				return color;
			}

			float fRed = color.R;
			float fGreen = color.G;
			float fBlue = color.B;

			// A negative factor scales each channel by one plus the factor, so -0.5 turns red 200
			// into 100.
			if (correctionFactor < 0)
			{
				//darken

				correctionFactor = 1 + correctionFactor;

				fRed *= correctionFactor;
				fGreen *= correctionFactor;
				fBlue *= correctionFactor;
			}
			else
			{
				//lighten

				fRed = (255 - fRed) * correctionFactor + fRed;
				fGreen = (255 - fGreen) * correctionFactor + fGreen;
				fBlue = (255 - fBlue) * correctionFactor + fBlue;
			}

			// The cast truncates, so lightening red 100 by 0.5 gives 177.5, which becomes 177.
			return Color.FromArgb(color.A, (int)fRed, (int)fGreen, (int)fBlue);
		}
    }
}
