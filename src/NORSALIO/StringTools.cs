/*
 * Centres text in a rectangle by measuring it and offsetting by half the leftover space.
 */
using System.Drawing;

namespace NORSALIO
{
	public static class StringTools
	{
		public static void DrawCenteredText(string text, Brush fgBrush, Font font, Graphics g, 
			Rectangle bounds)
		{
			int left = 0;
			int top = 0;
			SizeF size = g.MeasureString(text, font);
			// Bounds at x 10 and 100 wide with text 40 wide give left = 50 - 20 + 10 = 40.
			left = bounds.Width / 2 - (int)(size.Width / 2.0f)  + bounds.X ;
			top = bounds.Height / 2 - (int)(size.Height / 2.0f ) + bounds.Y ;
			g.DrawString(text, font, fgBrush, left, top);
		}
	}
}
