/*
 * Wraps a System.Drawing.Color in a reference type that forwards construction, ARGB and
 * known-color conversion, and hue/saturation/brightness queries to the wrapped value. Equality and
 * hashing delegate to the wrapped color. The SetHue, SetBrightness and SetSaturation methods read
 * the current three components, replace one of them, and rebuild the color through Hsl2rgb,
 * keeping the alpha.
 */
namespace melrorio
{
    public class xx_Color
    {
        /// <summary>
        /// The wrapped value; the Set methods replace it in place, so every holder of this instance
        /// sees the change.
        /// </summary>
        protected System.Drawing.Color m_color;

        public xx_Color()
        : this(System.Drawing.Color.Empty)
        {
        }

        public xx_Color(System.Drawing.Color color)
        {
            m_color = color;
        }

        public override bool Equals(object obj)
        {
            // A wrapper compares by its wrapped color; any other object is passed to Color.Equals,
            // so a bare Color with equal value also counts as equal.
            xx_Color other = obj as xx_Color;
            if (!ReferenceEquals(other, null))
                return m_color.Equals(other.m_color);
            return m_color.Equals(obj);
        }

        public static xx_Color FromArgb(int argb)
        {
            return new xx_Color(System.Drawing.Color.FromArgb(argb));
        }

        public static xx_Color FromArgb(int alpha, System.Drawing.Color baseColor)
        {
            return new xx_Color(System.Drawing.Color.FromArgb(alpha: alpha, baseColor: baseColor));
        }

        public static xx_Color FromArgb(int red, int green, int blue)
        {
            return new xx_Color(System.Drawing.Color.FromArgb(red, green, blue));
        }

        public static xx_Color FromArgb(int alpha, int red, int green, int blue)
        {
            return new xx_Color(System.Drawing.Color.FromArgb(alpha, red, green, blue));
        }

        public static xx_Color FromKnownColor(System.Drawing.KnownColor color)
        {
            return new xx_Color(System.Drawing.Color.FromKnownColor(color));
        }

        public static xx_Color FromName(string name)
        {
            return new xx_Color(System.Drawing.Color.FromName(name));
        }

        public float GetBrightness()
        {
            return m_color.GetBrightness();
        }

        public override int GetHashCode()
        {
            return m_color.GetHashCode();
        }

        public float GetHue()
        {
            return m_color.GetHue();
        }

        public float GetSaturation()
        {
            return m_color.GetSaturation();
        }

        public static bool operator ==(xx_Color left, xx_Color right)
        {
            // Two nulls are equal and one null is unequal, so ToColor is never called on null.
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return ReferenceEquals(left, right);
            System.Drawing.Color leftC = left.ToColor();
            System.Drawing.Color rightC = right.ToColor();
            // Color's own equality also compares name and known-color state, so a named color and
            // an ARGB color with the same channels differ.
            return leftC == rightC;
        }

        public static bool operator !=(xx_Color left, xx_Color right)
        {
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return !ReferenceEquals(left, right);
            System.Drawing.Color leftC = left.ToColor();
            System.Drawing.Color rightC = right.ToColor();
            return leftC != rightC;
        }

        public int ToArgb()
        {
            return m_color.ToArgb();
        }

        public System.Drawing.KnownColor ToKnownColor()
        {
            return m_color.ToKnownColor();
        }

        public override string ToString()
        {
            return m_color.ToString();
        }

        public System.Drawing.Color ToColor()
        {
            return m_color;
        }

        // https://stackoverflow.com/questions/2353211/hsl-to-rgb-color-conversion

        public void SetHue(float hue)
        {
            // GetBrightness returns HSL lightness and GetHue returns degrees, which matches what
            // Hsl2rgb expects, so the other two components survive the change.
            float brightness = GetBrightness();
            float saturation = GetSaturation();
            // Alpha is read separately because the HSL components carry no transparency.
            int a = m_color.A;
            m_color = Hsl2rgb(a, hue, saturation, brightness);
        }

        public void SetBrightness(float brightness)
        {
            float hue = GetHue();
            float saturation = GetSaturation();
            int a = m_color.A;
            m_color = Hsl2rgb(a, hue, saturation, brightness);
        }

        public void SetSaturation(float saturation)
        {
            float brightness = GetBrightness();
            float hue = GetHue();
            int a = m_color.A;
            m_color = Hsl2rgb(a, hue, saturation, brightness);
        }

        protected static System.Drawing.Color Hsl2rgb(int a, double h, double sl, double l)
        {
            double v;
            double r, g, b;
            r = l;   // default to gray
            g = l;
            b = l;
            // Hue in degrees is scaled to 0..1 here and to 0..6 below, where its integer part
            // picks the sextant of the color wheel.
            h /= 360;
            // v is the largest channel; for l=0.5 and sl=1 it is 1.0.
            v = (l <= 0.5) ? (l * (1.0 + sl)) : (l + sl - l * sl);

            // When v is 0, lightness is 0 and the gray default gives black.
            if (v > 0)
            {
                double m;
                double sv;
                int sextant;
                double fract, vsf, mid1, mid2;

                // m is the smallest channel, 2l minus v; mid1 and mid2 ramp between m and v as
                // fract goes from 0 to 1.
                m = l + l - v;
                sv = (v - m) / v;
                h *= 6.0;
                sextant = (int) h;
                fract = h - sextant;
                vsf = v * sv * fract;
                mid1 = m + vsf;
                mid2 = v - vsf;
                // Example h=120, sl=1, l=0.5: v=1, m=0, h becomes 2, sextant 2, fract 0, giving
                // r=0, g=1, b=0, pure green.
                switch (sextant)
                {
                    case 0:
                    r = v;
                    g = mid1;
                    b = m;
                    break;
                    case 1:
                    r = mid2;
                    g = v;
                    b = m;
                    break;
                    case 2:
                    r = m;
                    g = v;
                    b = mid1;
                    break;
                    case 3:
                    r = m;
                    g = mid2;
                    b = v;
                    break;
                    case 4:
                    r = mid1;
                    g = m;
                    b = v;
                    break;
                    case 5:
                    r = v;
                    g = m;
                    b = mid2;
                    break;
                }
            }

            // Channels in 0..1 map to 0..255; Convert.ToByte rounds to the nearest byte and throws
            // OverflowException outside that range.
            return System.Drawing.Color.FromArgb(a, System.Convert.ToByte(r * 255.0f), System.Convert.ToByte(g * 255.0f), System.Convert.ToByte(b * 255.0f));
        }

        /// <summary>
        /// One static instance wrapping Color.Empty, built by the parameterless constructor.
        /// </summary>
        public static xx_Color Empty = new xx_Color();
    }
}
