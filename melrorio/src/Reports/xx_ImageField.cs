/*
 * Paints a bound picture. The row value may be an Image, or a byte array that is converted to one.
 * The image is copied into a new bitmap, shrunk first when it is taller than the field and scaled
 * for the target device's resolution, then handed to the image entity before the base paint. The
 * old image is disposed when it is not reused.
 */
using System;
using System.Drawing;

using melrorio.Extensions;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace melrorio.Reports
{
  public class xx_ImageField : xx_Field
  {
    public xx_ImageField()
      : base()
    {
      GiEntity = new xx_GiImage();
    }

    public xx_GiImage GiImage
    {
      get { return GiEntity as xx_GiImage; }
    }

    public override xx_GePoint3d Location
    {
      get
      {
        return GiImage.Location;
      }
      set
      {
        GiImage.Location = value;
      }
    }

    public override void OnPaint(xx_DrawableObjectDrawInfo e)
    {
      if (IsDataBound && DataRowValue != null && DataRowValue != DBNull.Value && GiImage != null)
      {
        // An Image value is used as it is. A byte array is converted, and any other type draws
        // nothing new.
        var buffer = DataRowValue as Image;
        if (buffer == null)
        {
          byte[] arr = DataRowValue as byte[];
          if (arr != null)
          {
            buffer = xx_Convert.ToImage(arr);
          }
        }

        if (buffer != null)
        {
          Int32 imgHeight = buffer.Height;
          Int32 imgWidth = buffer.Width;

          Graphics original = Graphics.FromImage(buffer);

          //  If the original image is larger that the field rectangle, resize it.
          if (imgHeight > Height)
          {
            imgWidth = (Int32)((Height / imgHeight) * imgWidth);
            imgHeight = (Int32)Height;

            //  Take the printer DPI into account
            imgHeight = (Int32)((imgHeight / original.DpiY) * e.Graphics.DpiY);
            imgWidth = (Int32)((imgWidth / original.DpiX) * e.Graphics.DpiX);
          }

          // A resized copy is always made, even when no shrinking happened, so the entity never
          // holds the row's own image.
          Bitmap resize = new Bitmap(imgWidth, imgHeight);
          resize.SetResolution(original.DpiX, original.DpiY);
          original.Dispose();

          Graphics change = Graphics.FromImage(resize);
          change.InterpolationMode = InterpolationMode.High;
          change.CompositingQuality = CompositingQuality.HighQuality;
          change.SmoothingMode = SmoothingMode.AntiAlias;
          change.DrawImage(buffer, 0, 0, imgWidth, imgHeight);
          change.Dispose();
          // Only an image created from bytes is disposed here. An Image taken straight from the
          // row still belongs to the row.
          if (!ReferenceEquals(buffer, DataRowValue))
            buffer.Dispose();
          buffer = resize;

          Image previous = GiImage.Image;
          GiImage.Image = buffer;
          // The previous image is released unless it is the new image or the row's own object.
          if (previous != null && !ReferenceEquals(previous, buffer) && !ReferenceEquals(previous, DataRowValue))
            previous.Dispose();
          GiImage.Alignment = ContentAlignment.TopLeft;
        }
      }

      base.OnPaint(e);
    }
  }
}
