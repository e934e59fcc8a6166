using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace melrorio
{
    /// <summary>
    /// Tolerant conversions of texts and values: a text that does not convert gives null or the default.
    /// </summary>
    public static class xx_Convert
    {
        static CultureInfo Culture(bool invariantCulture)
        {
            return invariantCulture ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
        }

        public static double? ToNullableDouble(string text, bool invariantCulture)
        {
            double value;
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, Culture(invariantCulture), out value))
            {
                return value;
            }
            return null;
        }

        public static double? ToNullableDouble(string text)
        {
            return ToNullableDouble(text, false);
        }

        public static double ToDouble(string text, double defaultValue)
        {
            return ToNullableDouble(text) ?? defaultValue;
        }

        public static double ToDouble(string text, bool invariantCulture)
        {
            return ToNullableDouble(text, invariantCulture) ?? 0.0;
        }

        public static double ToDouble(string text)
        {
            return ToDouble(text, 0.0);
        }

        public static float? ToNullableFloat(string text, bool invariantCulture)
        {
            double? value = ToNullableDouble(text, invariantCulture);
            return value.HasValue ? (float?)value.Value : null;
        }

        public static decimal? ToNullableDecimal(string text, bool invariantCulture)
        {
            decimal value;
            if (decimal.TryParse(text, NumberStyles.Number, Culture(invariantCulture), out value))
            {
                return value;
            }
            return null;
        }

        public static short? ToNullableShort(string text)
        {
            short value;
            return short.TryParse(text, out value) ? (short?)value : null;
        }

        public static int? ToNullableInt(string text)
        {
            int value;
            return int.TryParse(text, out value) ? (int?)value : null;
        }

        public static long? ToNullableLong(string text)
        {
            long value;
            return long.TryParse(text, out value) ? (long?)value : null;
        }

        public static int ToInt(object value)
        {
            return ToNullableInt(string.Format(CultureInfo.InvariantCulture, "{0}", value)) ?? 0;
        }

        public static bool ToBool(string text, bool defaultValue)
        {
            if (string.IsNullOrEmpty(text))
            {
                return defaultValue;
            }
            switch (text.Trim().ToLowerInvariant())
            {
                case "1": case "true": case "yes": case "y": case "j": case "on":
                    return true;
                case "0": case "false": case "no": case "n": case "off":
                    return false;
            }
            return defaultValue;
        }

        public static Guid? ToNullableGuid(string text)
        {
            Guid value;
            return Guid.TryParse(text, out value) ? (Guid?)value : null;
        }

        public static TimeSpan? ToNullableTimeSpan(string text)
        {
            TimeSpan value;
            return TimeSpan.TryParse(text, CultureInfo.InvariantCulture, out value) ? (TimeSpan?)value : null;
        }

        public static DateTime? ToNullableDateTime(string text)
        {
            DateTime value;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                return value;
            }
            return null;
        }

        public static T ToEnum<T>(this string text, T defaultValue) where T : struct
        {
            T value;
            return Enum.TryParse(text, true, out value) && Enum.IsDefined(typeof(T), value) ? value : defaultValue;
        }

        public static T? ToNullableEnum<T>(this string text) where T : struct
        {
            T value;
            return Enum.TryParse(text, true, out value) && Enum.IsDefined(typeof(T), value) ? value : (T?)null;
        }

        public static CultureInfo ToCultureInfo(string name)
        {
            try
            {
                return string.IsNullOrEmpty(name) ? CultureInfo.InvariantCulture : new CultureInfo(name);
            }
            catch (ArgumentException)
            {
                return CultureInfo.InvariantCulture;
            }
        }

        public static Version ToVersion(string text, Version defaultValue)
        {
            Version value;
            return Version.TryParse(text, out value) ? value : defaultValue;
        }

        public static string Base64ToString(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }

        public static Image ToImage(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                return new Bitmap(Image.FromStream(stream));
            }
        }

        public static byte[] ToByteArray(Guid[] guids)
        {
            List<byte> bytes = new List<byte>();
            foreach (Guid guid in guids)
            {
                bytes.AddRange(guid.ToByteArray());
            }
            return bytes.ToArray();
        }

        public static byte[][] SplitByteArray(byte[] bytes, int chunkSize)
        {
            List<byte[]> chunks = new List<byte[]>();
            for (int offset = 0; offset < bytes.Length; offset += chunkSize)
            {
                byte[] chunk = new byte[Math.Min(chunkSize, bytes.Length - offset)];
                Array.Copy(bytes, offset, chunk, 0, chunk.Length);
                chunks.Add(chunk);
            }
            return chunks.ToArray();
        }

        // colors are written as a known name or as "#AARRGGBB"
        public static string ToColorString(Color color)
        {
            return color.IsNamedColor ? color.Name : string.Format("#{0:X8}", color.ToArgb());
        }

        public static Color? ToColor(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            text = text.Trim();
            int argb;
            if (text.StartsWith("#") && int.TryParse(text.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
            {
                return Color.FromArgb(text.Length <= 7 ? argb | unchecked((int)0xFF000000) : argb);
            }
            Color named = Color.FromName(text);
            return named.IsKnownColor ? (Color?)named : null;
        }

        // brushes are written as "color" (solid) or "hatchstyle;forecolor;backcolor" (hatched)
        public static string ToBrushString(Brush brush)
        {
            HatchBrush hatch = brush as HatchBrush;
            if (hatch != null)
            {
                return string.Join(";", hatch.HatchStyle.ToString(), ToColorString(hatch.ForegroundColor), ToColorString(hatch.BackgroundColor));
            }
            SolidBrush solid = brush as SolidBrush;
            return solid != null ? ToColorString(solid.Color) : null;
        }

        public static Brush ToBrush(string text)
        {
            string[] parts = text.Split(';');
            if (parts.Length == 3)
            {
                return new HatchBrush(ToEnum(parts[0], HatchStyle.Cross), ToColor(parts[1]) ?? Color.Black, ToColor(parts[2]) ?? Color.Transparent);
            }
            Color? color = ToColor(text);
            return color.HasValue ? new SolidBrush(color.Value) : null;
        }

        // pens are written as "color;width"
        public static string ToPenString(Pen pen)
        {
            return pen == null ? null : ToColorString(pen.Color) + ";" + pen.Width.ToString(CultureInfo.InvariantCulture);
        }

        public static Pen ToPen(string text)
        {
            string[] parts = text.Split(';');
            Color? color = ToColor(parts[0]);
            if (!color.HasValue)
            {
                return null;
            }
            return new Pen(color.Value, parts.Length > 1 ? ToNullableFloat(parts[1], true) ?? 1f : 1f);
        }
    }
}
