/*
 * Implements xx_IGraphics over a single System.Drawing.Graphics, so drawing code such as the Gi
 * entities can render without depending on Graphics directly. Every member forwards its arguments
 * unchanged to the wrapped Graphics and returns its result as is. The wrapper owns that Graphics:
 * disposing the wrapper disposes it, so the caller must not use the Graphics afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace melrorio
{
	public class xx_GraphicsWrapper : xx_IGraphics, IDisposable
	{
		private Graphics m_graphics;

		/// <summary>
		/// A null Graphics is rejected here, so no member needs its own null check.
		/// </summary>
		public xx_GraphicsWrapper(Graphics graphics)
		{
			if (graphics == null)
			{
				throw new System.ArgumentNullException("graphics cannot be null");
			}
			m_graphics = graphics;
		}

		/// <summary>
		/// This disposes the Graphics passed to the constructor, not a copy of it.
		/// </summary>
		public void Dispose()
		{
			m_graphics.Dispose();
		}

		/// <summary>
		/// Graphics.Clip returns a new Region on each read, so the value saved by callers stays
		/// valid after the clip is replaced.
		/// </summary>
		public Region Clip
		{
			get
			{
				return m_graphics.Clip;
			}
			set
			{
				m_graphics.Clip = value;
			}
		}

		/// <summary>
		/// The image is drawn at its own physical size, with no scaling to the target's resolution.
		/// </summary>
		public void DrawImageUnscaled(Image image, int x, int y)
		{
			m_graphics.DrawImageUnscaled(image, x, y);
		}

		public void DrawLine(Pen pen, PointF pt1, PointF pt2)
		{
			m_graphics.DrawLine(pen, pt1, pt2);
		}

		public void DrawLines(Pen pen, Point[] points)
		{
			m_graphics.DrawLines(pen, points);
		}

		public void DrawLines(Pen pen, PointF[] points)
		{
			m_graphics.DrawLines(pen, points);
		}

		public void DrawPath(Pen pen, GraphicsPath path)
		{
			m_graphics.DrawPath(pen, path);
		}

		public void DrawPolygon(Pen pen, PointF[] points)
		{
			m_graphics.DrawPolygon(pen, points);
		}

		public void DrawRectangle(Pen pen, Rectangle rect)
		{
			m_graphics.DrawRectangle(pen, rect);
		}

		public void DrawRectangles(Pen pen, Rectangle[] rects)
		{
			m_graphics.DrawRectangles(pen, rects);
		}

		public void DrawString(string s, Font font, Brush brush, PointF point, StringFormat format)
		{
			m_graphics.DrawString(s, font, brush, point, format);
		}

		public void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format)
		{
			m_graphics.DrawString(s, font, brush, layoutRectangle, format);
		}

		public void FillPath(Brush brush, GraphicsPath path)
		{
			m_graphics.FillPath(brush, path);
		}

		public void FillPolygon(Brush brush, PointF[] points)
		{
			m_graphics.FillPolygon(brush, points);
		}

		/// <summary>
		/// Text is wrapped to the given width in pixels when its size is measured.
		/// </summary>
		public SizeF MeasureString(string text, Font font, int width, StringFormat format)
		{
			return m_graphics.MeasureString(text, font, width, format);
		}

		public SizeF MeasureString(string text, Font font, PointF origin, StringFormat stringFormat)
		{
			return m_graphics.MeasureString(text, font, origin, stringFormat);
		}

		/// <summary>
		/// With the default matrix order, the given matrix is prepended to the current world
		/// transform.
		/// </summary>
		public void MultiplyTransform(Matrix matrix)
		{
			m_graphics.MultiplyTransform(matrix);
		}

		/// <summary>
		/// Horizontal resolution of the target surface in dots per inch.
		/// </summary>
		public float DpiX
		{
			get
			{
				return m_graphics.DpiX;
			}
		}

		public float DpiY
		{
			get
			{
				return m_graphics.DpiY;
			}
		}

		public void DrawEllipse(Pen pen, RectangleF rect)
		{
			m_graphics.DrawEllipse(pen, rect);
		}

		public void DrawRectangle(Pen pen, float x, float y, float width, float height)
		{
			m_graphics.DrawRectangle(pen, x, y, width, height);
		}

		public void FillEllipse(Brush brush, RectangleF rect)
		{
			m_graphics.FillEllipse(brush, rect);
		}

		public void FillRectangle(Brush brush, float x, float y, float width, float height)
		{
			m_graphics.FillRectangle(brush, x, y, width, height);
		}

		/// <summary>
		/// Like MultiplyTransform, the translation is prepended, so it applies before any transform
		/// already set.
		/// </summary>
		public void TranslateTransform(float dx, float dy)
		{
			m_graphics.TranslateTransform(dx, dy);
		}

		/// <summary>
		/// The angle is in degrees, clockwise in the default y-down coordinate space.
		/// </summary>
		public void RotateTransform(float angle)
		{
			m_graphics.RotateTransform(angle);
		}

		/// <summary>
		/// Sets the world transform back to identity, discarding any translations, rotations and
		/// multiplications made earlier.
		/// </summary>
		public void ResetTransform()
		{
			m_graphics.ResetTransform();
		}

		public void DrawString(string s, Font font, Brush brush, PointF point)
		{
			m_graphics.DrawString(s, font, brush, point);
		}

		public SizeF MeasureString(string text, Font font)
		{
			return m_graphics.MeasureString(text, font);
		}

		/// <summary>
		/// Bounds of the visible clip area in world coordinates, after the current transform has
		/// been applied.
		/// </summary>
		public RectangleF VisibleClipBounds
		{
			get
			{
				return m_graphics.VisibleClipBounds;
			}
		}

		public void DrawImageUnscaled(Image image, Point point)
		{
			m_graphics.DrawImageUnscaled(image, point);
		}

		public void DrawLine(Pen pen, float x1, float y1, float x2, float y2)
		{
			m_graphics.DrawLine(pen, x1, y1, x2, y2);
		}

		public void DrawString(string s, Font font, Brush brush, float x, float y)
		{
			m_graphics.DrawString(s, font, brush, x, y);
		}

		public void FillRectangle(Brush brush, RectangleF rect)
		{
			m_graphics.FillRectangle(brush, rect);
		}

		public SmoothingMode SmoothingMode
		{
			get
			{
				return m_graphics.SmoothingMode;
			}
			set
			{
				m_graphics.SmoothingMode = value;
			}
		}
	}
}
