using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace melrorio.Components
{
    public class xx_RatingControl : Control, INotifyPropertyChanged
    {
        private short m_value;
        private short m_highligtedValue;
        private int m_maxRating;

        public event PropertyChangedEventHandler PropertyChanged;

        public xx_RatingControl()
        {
            m_maxRating = 5;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(90, 18);
        }

        public short Value
        {
            get { return m_value; }
            set
            {
                if (m_value != value)
                {
                    m_value = value;
                    Invalidate();
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("Value"));
                    }
                }
            }
        }

        public short HighligtedValue
        {
            get { return m_highligtedValue; }
            set
            {
                m_highligtedValue = value;
                Invalidate();
            }
        }

        public int MaxRating
        {
            get { return m_maxRating; }
            set
            {
                m_maxRating = value;
                Invalidate();
            }
        }

        private int StarSize
        {
            get { return Math.Max(4, Math.Min(Height - 2, 16)); }
        }

        public xx_RatingControlHitTestInfo HitTest(Point point)
        {
            xx_RatingControlHitTestInfo info = new xx_RatingControlHitTestInfo();
            int index = point.X / (StarSize + 2);
            info.Value = (short)(index < m_maxRating ? index + 1 : m_maxRating);
            return info;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(m_maxRating * (StarSize + 2) + 2, StarSize + 2);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            HighligtedValue = HitTest(e.Location).Value;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            HighligtedValue = 0;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Value = HitTest(e.Location).Value;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int size = StarSize;
            int shown = m_highligtedValue > 0 ? m_highligtedValue : m_value;
            for (int i = 0; i < m_maxRating; i++)
            {
                PointF[] star = new PointF[10];
                float cx = 1 + i * (size + 2) + size / 2f, cy = 1 + size / 2f;
                for (int p = 0; p < 10; p++)
                {
                    double angle = Math.PI * p / 5 - Math.PI / 2;
                    float r = p % 2 == 0 ? size / 2f : size / 5f;
                    star[p] = new PointF(cx + (float)(r * Math.Cos(angle)), cy + (float)(r * Math.Sin(angle)));
                }
                if (i < shown)
                {
                    using (Brush brush = new SolidBrush(m_highligtedValue > 0 ? Color.Orange : Color.Gold))
                    {
                        e.Graphics.FillPolygon(brush, star);
                    }
                }
                e.Graphics.DrawPolygon(Pens.Gray, star);
            }
        }
    }
}
