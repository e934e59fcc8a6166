using System.Drawing;
using System.Drawing.Drawing2D;

namespace melrorio
{
	/// <summary>
	/// The drawing surface xx_Gi entities draw on.
	/// </summary>
	public interface xx_IGraphics
	{
		Region Clip { get; set; }
		RectangleF VisibleClipBounds { get; }
		void DrawImageUnscaled(Image image, int x, int y);
		void DrawLine(Pen pen, PointF pt1, PointF pt2);
		void DrawLines(Pen pen, PointF[] points);
		void DrawPath(Pen pen, GraphicsPath path);
		void DrawPolygon(Pen pen, PointF[] points);
		void DrawRectangle(Pen pen, Rectangle rect);
		void DrawString(string s, Font font, Brush brush, PointF point, StringFormat format);
		void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format);
		void FillPath(Brush brush, GraphicsPath path);
		void FillPolygon(Brush brush, PointF[] points);
		SizeF MeasureString(string text, Font font, int width, StringFormat format);
		SizeF MeasureString(string text, Font font, PointF origin, StringFormat stringFormat);
		void MultiplyTransform(Matrix matrix);
	}
}
