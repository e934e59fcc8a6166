/*
 * Draws a data-bound Boolean as a check box. The GiEntity getter lazily builds a white-filled
 * square polygon that is positioned from the field's X location. After the base paint, OnPaint
 * crosses that square with two lines when the bound value is true.
 */
using System;
using System.Drawing;

using melrorio.Extensions;

namespace melrorio.Reports
{
  public class xx_CheckField : xx_Field
  {
    private xx_GeRectangle m_bounds;
    private xx_GiPolygon m_poly;

    public xx_CheckField()
      : base()
    {
      // Placeholder 11 by 11 box; the first read of GiEntity replaces it with one offset by 1 in X
      // and Y.
      m_bounds = new xx_GeRectangle(Location.X, 0, 11, 11);
    }


    protected override xx_GiEntity GiEntity
    {
      get
      {
        // The polygon is built only once. Later Location or Bounds changes do not rebuild it.
        if (m_poly == null)
        {
          m_bounds = new xx_GeRectangle(Location.X + 1, 1, 11, 11);
          m_bounds.Height = m_bounds.Width;
          m_poly = new xx_GiPolygon(m_bounds.Points);
          m_poly.Brush = Brushes.White;
        }
        return m_poly;
      }
      set
      {
        base.GiEntity = value;
      }
    }

    public override void OnPaint(xx_DrawableObjectDrawInfo e)
    {
      base.OnPaint(e);

      // Only a value whose runtime type is exactly Boolean gets a mark. Null, DBNull and other
      // types leave the box empty.
      if (IsDataBound && DataRowValue != null && DataRowValue != DBNull.Value && DataRowValue.GetType() == typeof(Boolean))
      {
        Boolean isChecked = xx_DbConvert.ToBool(DataRowValue);

        if (!e.Drawed && GiEntity != null)
        {
          m_bounds.Height = m_bounds.Width;

          if (isChecked)
          {
            // The lines join polygon points 0 and 2 and points 1 and 3. They copy the polygon's
            // matrix so they land exactly on the drawn box.
            xx_GiLine line01 = new xx_GiLine(m_poly.Polygon.Points[0], m_poly.Polygon.Points[2]);
            xx_GiLine line02 = new xx_GiLine(m_poly.Polygon.Points[1], m_poly.Polygon.Points[3]);

            line01.Matrix = m_poly.Matrix;
            line02.Matrix = m_poly.Matrix;

            xx_GraphicsWrapper wrapper = new xx_GraphicsWrapper(e.Graphics);

            line01.Draw(wrapper);
            line02.Draw(wrapper);
          }
        }
      }
    }

    public override xx_GeRectangle Bounds
    {
      get { return m_bounds; }
      set { m_bounds = value; }
    }
  }
}
