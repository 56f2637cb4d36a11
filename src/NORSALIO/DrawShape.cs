using System.Drawing ;  
using System.Drawing.Design ;  
using System.Drawing.Drawing2D ;  
using System.Drawing.Imaging ;
using System.Windows.Forms ;

namespace NORSALIO
{
	internal static class DrawShape
	{
		//Diamond
		internal static void Diamond(Graphics g, Rectangle rct, Color color, bool showBorder, Color borderColor)
		{
			int xc = rct.Left + (rct.Right - rct.Left)/2;
			int yc = rct.Top + (rct.Bottom - rct.Top)/2;
			DiamondAtPoint(g, new Point(xc, yc), new Size(rct.Width, rct.Height), color, showBorder, borderColor);
		}

		internal static void DiamondAtPoint(Graphics g, Point point, Size size, Color color, bool showBorder, Color borderColor)
		{
			int top = point.Y - size.Height / 2;
			int left = point.X - size.Width / 2;
			int right = left + size.Width;
			int bottom = top + size.Height;
			Point[] points = new Point[4];
			points[0] = new Point(point.X, top);
			points[1] = new Point(right, point.Y);
			points[2] = new Point(point.X, bottom);
			points[3] = new Point(left, point.Y);
			g.FillPolygon(new SolidBrush(color), points);

			if (showBorder)
				g.DrawPolygon(new Pen(borderColor), points);
		}

		//Triangle
		internal static void TriangleAtPoint(Graphics g, Point point, Size size, Color color, bool showBorder, Color borderColor)
		{
			int top = point.Y - size.Height / 2;
			int left = point.X - size.Width / 2;
			int right = left + size.Width;
			int bottom = top + size.Height;
			Point[] points = new Point[3];
			points[0] = new Point(point.X, top);
			points[1] = new Point(left, bottom);
			points[2] = new Point(right, bottom);
			g.FillPolygon(new SolidBrush(color), points);

			if (showBorder)
				g.DrawPolygon(new Pen(borderColor), points);
		}

		//Square
		internal static void Square(Graphics g, Rectangle rct, Color color, bool showBorder, Color borderColor)
		{
			int xc = rct.Left + (rct.Right - rct.Left)/2;
			int yc = rct.Top + (rct.Bottom - rct.Top)/2;
			SquareAtPoint(g, new Point(xc, yc), new Size(rct.Width, rct.Height), color, showBorder, borderColor);
		}

		internal static void SquareAtPoint(Graphics g, Point point, Size size, Color color, bool showBorder, Color borderColor)
		{
			Rectangle rct = new Rectangle(point.X - size.Width / 2, point.Y - size.Height / 2, size.Width, size.Height);
			g.FillRectangle(new SolidBrush(color), rct);

			if (showBorder)
				g.DrawRectangle(new Pen(borderColor), rct);
		}

		//Circle
		internal static void Circle(Graphics g, Rectangle rct, Color color, bool showBorder, Color borderColor)
		{
			int xc = rct.Left + (rct.Right - rct.Left) / 2;
			int yc = rct.Top + (rct.Bottom - rct.Top) / 2;
			CircleAtPoint(g, new Point(xc, yc), new Size(rct.Width, rct.Height), color, showBorder, borderColor);
		}

		internal static void CircleAtPoint(Graphics g, Point point, Size size, Color color, bool showBorder, Color borderColor)
		{
			Rectangle rct = new Rectangle(point.X - size.Width / 2, point.Y - size.Height / 2, size.Width, size.Height);
			g.FillEllipse(new SolidBrush(color), rct);

			if (showBorder)
				g.DrawEllipse(new Pen(borderColor), rct);
		}


		internal static void Triangle(Graphics graphicsObject, Rectangle rectangle, Color color, int drawDirection)
		{
			Point[] trianglePoints = new Point[3];

			switch (drawDirection)
			{
				// LEFT TRIANGLE
				case 1:
					trianglePoints[0] = new Point(rectangle.X, rectangle.Y);
					trianglePoints[1] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height / 2);
					trianglePoints[2] = new Point(rectangle.X, rectangle.Y + rectangle.Height);
					break;
			
				// RIGHT TRIANGLE
				case 2:
					trianglePoints[0] = new Point(rectangle.X + rectangle.Width, rectangle.Y);
					trianglePoints[1] = new Point(rectangle.X, rectangle.Y + rectangle.Height / 2);
					trianglePoints[2] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
					break;

				// BOTTOM TRIANGLE
				case 3:
					trianglePoints[0] = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y);
					trianglePoints[1] = new Point(rectangle.X, rectangle.Y + rectangle.Height);
					trianglePoints[2] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);	
					break;
				// TOP TRIANGLE
				case 4:
					trianglePoints[0] = new Point(rectangle.X + rectangle.Width , rectangle.Y);
					trianglePoints[1] = new Point(rectangle.X, rectangle.Y);
					trianglePoints[2] = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height);
					break;

			}
			graphicsObject.FillPolygon(new SolidBrush(color), trianglePoints );
				
		}


		internal static void Arrow(Graphics graphicsObject, Rectangle rectangle, Color color, int drawDirection)
		{
			Point[] arrowPoints = new Point[8];

			switch (drawDirection)
			{
				// RIGHT ARROW	
				case 2:
					arrowPoints[0] = new Point(rectangle.X, rectangle.Y + rectangle.Height / 2);
					arrowPoints[1] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y);
					arrowPoints[2] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y + rectangle.Height / 3);
					arrowPoints[3] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height / 3);
					arrowPoints[4] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[5] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[6] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y + rectangle.Height);
					arrowPoints[7] = new Point(rectangle.X, rectangle.Y + rectangle.Height / 2);
					break;
	
					// DOWN ARROW	
				case 4:
					arrowPoints[0] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y);
					arrowPoints[1] = new Point(rectangle.X + rectangle.Width / 3 * 2, rectangle.Y);
					arrowPoints[2] = new Point(rectangle.X + rectangle.Width / 3 * 2, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[3] = new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[4] = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height);
					arrowPoints[5] = new Point(rectangle.X, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[6] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y + rectangle.Height / 3 * 2);
					arrowPoints[7] = new Point(rectangle.X + rectangle.Width / 3, rectangle.Y);
					break;
			}
			graphicsObject.FillPolygon(new SolidBrush(color), arrowPoints);	
		}
	}
}
