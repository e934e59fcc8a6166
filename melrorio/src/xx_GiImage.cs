using System.Drawing;

namespace melrorio
{
    /// <summary>
    /// Draws an image unscaled, placed by its Alignment relative to Location.
    /// </summary>
    public class xx_GiImage : xx_GiEntity
    {
        private Image m_image;
        private xx_GePoint3d m_location = new xx_GePoint3d();
        private ContentAlignment m_alignment = ContentAlignment.TopLeft;

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; }
        }

        public xx_GePoint3d Location
        {
            get { return m_location; }
            set { m_location = value; }
        }

        public ContentAlignment Alignment
        {
            get { return m_alignment; }
            set { m_alignment = value; }
        }

        // the image's area, its top left corner moved from Location by the alignment (Y down)
        protected override xx_GeEntity GeObject
        {
            get
            {
                if (m_image == null)
                    return null;
                double x = m_location.X;
                double y = m_location.Y;
                if ((m_alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                    x -= m_image.Width * 0.5;
                else if ((m_alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                    x -= m_image.Width;
                if ((m_alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                    y -= m_image.Height * 0.5;
                else if ((m_alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                    y -= m_image.Height;
                return new xx_GeRectangle(x, y, m_image.Width, m_image.Height);
            }
            set
            {
            }
        }

        public override void Draw(xx_IGraphics graphics)
        {
            TransformedEntity = GeObject;
            if (!Visible || graphics == null || TransformedEntity == null)
                return;
            if (Matrix != null)
                TransformedEntity.TransformBy(Matrix);
            Point pt = (TransformedEntity as xx_GeRectangle).Point.ToPoint();
            graphics.DrawImageUnscaled(m_image, pt.X, pt.Y);
        }
    }
}
