using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace melrorio
{
    public class xx_FontMetrics
    {
        Graphics m_graphics;
        Font m_font;
        float m_emHeight;
        float m_ascent;
        float m_descent;
        float m_cellHeight;
        float m_internalLeading;
        float m_lineSpacing;
        float m_externalLeading;

        public xx_FontMetrics(Graphics graphics, Font font, GraphicsUnit unit)
        {
            //https://www.gamedev.net/resources/_/technical/game-programming/everything-there-is-to-know-about-fonts-r2003
            //El cálculo se ha chequeado con GdipGetFontCollectionFamilyList / GdipGetFontHeight / GdipGetFamilyLineSpacing de gdiPlus.dll

            if (graphics == null)
                throw new ArgumentNullException("graphics cannot be null");
            if (font == null)
                throw new ArgumentNullException("font cannot be null");

            m_graphics = graphics;
            m_font = font;

            //Get metrics in grid units
            float gridEmHeight = font.FontFamily.GetEmHeight(font.Style);
            //Get metrics in Unit units
            m_emHeight = ConvertUnits(graphics, font.Size, font.Unit, unit);
            //Calculate ratio between grid and unit units
            float ratio = m_emHeight / gridEmHeight;

            m_ascent = ratio * font.FontFamily.GetCellAscent(font.Style);
            m_descent = ratio * font.FontFamily.GetCellDescent(font.Style);
            m_lineSpacing = ratio * font.FontFamily.GetLineSpacing(font.Style);
            m_cellHeight = m_ascent + m_descent;

            m_internalLeading = m_cellHeight - m_emHeight;
            m_externalLeading = m_lineSpacing - m_cellHeight;
        }

        public Font Font
        {
            get { return m_font; }
        }
        public float EmHeight
        {
            get { return m_emHeight; }
        }
        public float Ascent
        {
            get { return m_ascent; }
        }
        public float Descent
        {
            get { return m_descent; }
        }
        public float CellHeight
        {
            get { return m_cellHeight; }
        }
        public float InternalLeading
        {
            get { return m_internalLeading; }
        }
        public float LineSpacing
        {
            get { return m_lineSpacing; }
        }
        public float ExternalLeading
        {
            get { return m_externalLeading; }
        }

        float ConvertUnits(Graphics g, float value, GraphicsUnit sourceUnit, GraphicsUnit destUnit)
        {
            if (sourceUnit == destUnit)
                return value;

            switch (sourceUnit)
            {
                case GraphicsUnit.Document:
                    value *= g.DpiX / 300.0f;
                    //Fall through to pixel
                    goto case GraphicsUnit.Pixel;
                case GraphicsUnit.Inch:
                    value *= g.DpiX;
                    //Fall through to pixel
                    goto case GraphicsUnit.Pixel;
                case GraphicsUnit.Millimeter:
                    value *= g.DpiX / 25.4f;
                    //Fall through to pixel
                    goto case GraphicsUnit.Pixel;
                case GraphicsUnit.Point:
                    value *= g.DpiX / 72.0f;
                    //Fall through to pixel
                    goto case GraphicsUnit.Pixel;
                case GraphicsUnit.Pixel:
                    switch (destUnit)
                    {
                        case GraphicsUnit.Document:
                            value /= g.DpiX / 300.0f;
                            goto case GraphicsUnit.Pixel;
                        case GraphicsUnit.Inch:
                            value /= g.DpiX;
                            goto case GraphicsUnit.Pixel;
                        case GraphicsUnit.Millimeter:
                            value /= g.DpiX / 25.4f;
                            goto case GraphicsUnit.Pixel;
                        case GraphicsUnit.Point:
                            value /= g.DpiX / 72.0f;
                            goto case GraphicsUnit.Pixel;
                        case GraphicsUnit.Pixel:
                            break;
                        default:
                            throw new Exception(string.Format("Unknown how to convert to unit '{0}'", destUnit));
                    }
                    break;
                default:
                    throw new Exception(string.Format("Unknown how to convert from unit '{0}'", sourceUnit));
            }
            return value;
        }

        public string[] CalculateLineBreaks(string text, RectangleF layoutRect, StringFormat stringFormat)
        {
            if (string.IsNullOrEmpty(text))
                throw new ArgumentException("text cannot be null or empty");

            //This function should be called only when formatting for a multiline text that is to be shown or printed on paper.
            //It will calculate the lines based on the word and character breaks on a well defined layoutRect width.
            StringBuilder sb = new StringBuilder(text.Length);
            RectangleF[] rects = CalculateCharBounds(text, layoutRect, stringFormat);
            int i = 0;
            float lasty = 0;
            if(rects.Length>0)
                lasty = rects[0].Y;
            foreach (RectangleF rect in rects)
            {
                if (rect.Y > lasty)
                {
                    lasty = rect.Y;
                    if (sb.Length > 0)
                        sb.AppendLine();
                }
                if (i < text.Length)
                    sb.Append(text[i]);
                i++;
            }
            return sb.ToString().Split(new string[]{Environment.NewLine},StringSplitOptions.None);
        }

        public RectangleF[] CalculateCharBounds(string text, RectangleF layoutRect, StringFormat stringFormat)
        {
            if (stringFormat == null)
                stringFormat = new StringFormat();

            List<RectangleF> rects = new List<RectangleF>(text.Length);

            //We loop incrementing 32 chars at a time due to the fact that only a maximum of 32 ranges is supported
            int pos = 0;
            while (pos < text.Length)
            {
                List<CharacterRange> ranges = new List<CharacterRange>();
                for (int i = pos; i < text.Length && ranges.Count < 32; i++)
                    ranges.Add(new CharacterRange(i, 1));

                stringFormat.SetMeasurableCharacterRanges(ranges.ToArray());
                rects.AddRange(MeasureCharacterRanges(text, layoutRect, stringFormat));
                pos += ranges.Count;
            }
            return rects.ToArray();
        }

        RectangleF[] MeasureCharacterRanges(string text, RectangleF layoutRect, StringFormat stringFormat)
        {
            //Sadly:
            //It seems StringFormat clone does not contain the MeasurableCharacterRanges, so I have to do it manually

            Matrix matrix = new Matrix();
            List<RectangleF> rects = new List<RectangleF>();

            foreach (Region region in m_graphics.MeasureCharacterRanges(text, m_font, layoutRect, stringFormat))
                rects.Add(region.GetBounds(m_graphics));

            return rects.ToArray();
        }
    }
}
