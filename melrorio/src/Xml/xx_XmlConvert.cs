using System;
using System.Xml;

namespace melrorio.Xml
{
  public static class xx_XmlConvert
  {
    public static int? ToNullableInt(string value)
    {
      return string.IsNullOrEmpty(value) ? (int?)null : XmlConvert.ToInt32(value);
    }

    public static double? ToNullableDouble(string value)
    {
      return string.IsNullOrEmpty(value) ? (double?)null : XmlConvert.ToDouble(value);
    }
  }

  public class xx_XmlException : Exception
  {
    public xx_XmlException(string message)
      : base(message)
    {
    }
  }
}
