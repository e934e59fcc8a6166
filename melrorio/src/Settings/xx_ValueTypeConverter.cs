/*
 * Converts a setting's stored value, usually text, into one of a fixed list of target types.
 * CanConvertTo tells whether a target type is on that list. ConvertTo then either passes the value
 * through, formats it as a string, or turns it into text and hands it to a type-specific parser.
 * Both methods first use RealType, which unwraps Nullable<T> and maps every enum to System.Enum.
 * ConvertTo returns null whenever parsing fails or the type has no branch, and xx_Value.As treats
 * that null as a signal to return its default.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

#endregion

namespace melrorio.Settings
{
    /// <summary>
    /// Converts a value to a <see cref="Type"/> instance or vice versa.
    /// </summary>
    internal class xx_ValueTypeConverter : TypeConverter
    {
        /// <summary>
        /// List of supported native .NET data types.
        /// </summary>
        private static Type[] g_supportedDataTypes = new Type[] {
            typeof(string),
            typeof(bool),
            typeof(short),
            typeof(int),
            typeof(long),
            typeof(float),
            typeof(double),
            typeof(decimal),
            typeof(System.Guid),
            typeof(System.TimeSpan),
            typeof(System.DateTime),
            typeof(System.Enum),
            typeof(System.Globalization.CultureInfo),
            typeof(System.Drawing.Brush),
            typeof(System.Drawing.Color),
            typeof(System.Drawing.Pen),
            typeof(System.Version),
            typeof(System.Enum),
            typeof(xx_GeInterval),
        };

        /// <summary>
        /// Initializes a new instance of the <b>xx_ValueTypeConverter</b> class.
        /// </summary>
        public xx_ValueTypeConverter()
        {
        }

        /// <summary>
        /// Determines whether given data type conversion is supported or not.
        /// </summary>
        /// <returns><b>true</b>, if conversion is supported; otherwise, <b>false</b>.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Normalizing first means int? is checked as int and any concrete enum is checked as
            // System.Enum, which is on the list, so nullable and enum targets are accepted.
            destinationType = RealType(destinationType);
            // Matching is by exact Type equality, so a subclass of a listed type, such as a
            // SolidBrush target, is not accepted.
            return Array.Exists(g_supportedDataTypes, delegate(Type t)
            {
                return object.Equals(t, destinationType);
            });
        }

        /// <summary>
        /// Reduces a requested type to the form the supported list and the ConvertTo branches are
        /// keyed on.
        /// </summary>
        private static Type RealType(Type destinationType)
        {
            // The test is a name-prefix check: the FullName of int? begins with
            // "System.Nullable`1[", which starts with "System.Nullable", so its argument int is
            // taken.
            if (destinationType.IsGenericType && destinationType.FullName.StartsWith(typeof(System.Nullable).FullName))
            {
                Type[] genericTypes = destinationType.GetGenericArguments();
                if (genericTypes != null && genericTypes.Length > 0)
                {
                    destinationType = genericTypes[0];
                }
            }
            // This runs after unwrapping, so a nullable enum also ends up as System.Enum.
            if (destinationType.IsEnum)
            {
                destinationType = typeof(Enum);
            }
            return destinationType;
        }

        /// <summary>
        ///Converts an object to the <paramref name="destinationType"/> type.
        /// </summary>
        /// <returns>A converted value.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            object result = null;
            // The string case compares the requested type directly instead of going through
            // RealType; string needs no unwrapping.
            if (destinationType == typeof(System.String))
            {
                if (value is string)
                {
                    result = value;
                }
                else
                {
                    // A non-null, non-string value is written out with the parser helper's
                    // formatting, so converting it back goes through the same text form the
                    // parsers read. A null value leaves the result null.
                    if (value != null && !(value is string))
                    {
                        result = xx_ParserHelper.FormatValue(value);
                    }
                }
            }
            else
            {
                // actualType picks the branch below, while destinationType is kept unchanged
                // because the enum branch needs the concrete enum type.
                Type actualType = RealType(destinationType);

                string StringValue = null;
                if (value is string)
                {
                    StringValue = (string)value;
                }
                else
                {
                    // Non-string values are reduced to text, for example the int 5 becomes "5",
                    // because every parser branch below reads StringValue.
                    if (value != null)
                    {
                        StringValue = value.ToString();
                    }
                }

                // A value already of the target type is returned as is. A boxed int? has GetType()
                // int, so it matches an int? target. An enum value never matches, since actualType
                // is System.Enum, and it is reparsed from its name instead.
                if (value != null && actualType == value.GetType())
                {
                    result = value;
                }
                else if (actualType == typeof(System.Boolean))
                {
                    // Special handling for bool values. String to bool conversion
                    // doesn't accept boolean values 0 and 1.
                    if (StringValue == "0" || string.Equals(StringValue, false.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        // false.ToString() is "False", and the comparison ignores case, so "0",
                        // "false" and "FALSE" all give false. Text such as "yes" matches neither
                        // branch and leaves the result null.
                        result = false;
                    }
                    else if (StringValue == "1" || string.Equals(StringValue, true.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        result = true;
                    }
                }
                else if (actualType == typeof(System.Int16))
                {
                    // Each numeric branch stores a value only when the nullable helper succeeds.
                    // Otherwise the result stays null and the caller falls back to its default.
                    short? intValue = xx_Convert.ToNullableShort(StringValue);
                    if (intValue.HasValue)
                    {
                        result = intValue.Value;
                    }
                }
                else if (actualType == typeof(System.Int32))
                {
                    int? intValue = xx_Convert.ToNullableInt(StringValue);
                    if (intValue.HasValue)
                    {
                        result = intValue.Value;
                    }
                }
                else if (actualType == typeof(System.Int64))
                {
                    long? intValue = xx_Convert.ToNullableLong(StringValue);
                    if (intValue.HasValue)
                    {
                        result = intValue.Value;
                    }
                }
                else if (actualType == typeof(System.Single))
                {
                    float? floatValue = xx_Convert.ToNullableFloat(StringValue, true);
                    if (floatValue.HasValue)
                    {
                        result = floatValue.Value;
                    }
                }
                else if (actualType == typeof(System.Double))
                {
                    double? floatValue = xx_Convert.ToNullableDouble(StringValue, true);
                    if (floatValue.HasValue)
                    {
                        result = floatValue.Value;
                    }
                }
                else if (actualType == typeof(System.Decimal))
                {
                    decimal? decimalValue = xx_Convert.ToNullableDecimal(StringValue, true);
                    if (decimalValue.HasValue)
                    {
                        result = decimalValue.Value;
                    }
                }
                else if (actualType == typeof(Guid))
                {
                    Guid? value2 = xx_Convert.ToNullableGuid(StringValue);
                    if (value2.HasValue)
                    {
                        result = value2.Value;
                    }
                }
                else if (actualType == typeof(TimeSpan))
                {
                    TimeSpan? timeSpan = xx_Convert.ToNullableTimeSpan(StringValue);
                    if (timeSpan.HasValue)
                    {
                        result = timeSpan.Value;
                    }
                }
                else if (actualType == typeof(System.DateTime))
                {
                    System.DateTime? dateTimeValue = xx_Convert.ToNullableDateTime(StringValue);
                    if (dateTimeValue.HasValue)
                    {
                        result = dateTimeValue.Value;
                    }
                }
                else if (actualType == typeof(System.Drawing.Color))
                {
                    // Empty or null text is skipped before the color, brush and pen helpers are
                    // called, so they only ever receive non-empty strings.
                    if (!string.IsNullOrEmpty(StringValue))
                    {
                        System.Drawing.Color? colorValue = xx_Convert.ToColor(StringValue);
                        if (colorValue.HasValue)
                        {
                            result = colorValue.Value;
                        }
                    }
                }
                else if (actualType == typeof(System.Drawing.Brush))
                {
                    if (!string.IsNullOrEmpty(StringValue))
                    {
                        result = xx_Convert.ToBrush(StringValue);
                    }
                }
                else if (actualType == typeof(System.Drawing.Pen))
                {
                    if (!string.IsNullOrEmpty(StringValue))
                    {
                        result = xx_Convert.ToPen(StringValue);
                    }
                }
                else if (actualType == typeof(System.Globalization.CultureInfo))
                {
                    // Unlike the drawing branches, CultureInfo and Version pass StringValue
                    // without an empty check, and the result is whatever the helper returns.
                    result = xx_Convert.ToCultureInfo(StringValue);
                }
                else if (actualType == typeof(Version))
                {
                    result = xx_Convert.ToVersion(StringValue, null);
                }
                else if (actualType == typeof(System.Enum))
                {
                    try
                    {
                        // Parsing ignores case, so "monday" matches DayOfWeek.Monday.
                        // GetUnderlyingType turns a nullable enum target back into its enum type
                        // before parsing.
                        result = System.Enum.Parse(Nullable.GetUnderlyingType(destinationType) ?? destinationType, StringValue, true);
                    }
                    catch (Exception enumConversionEx)
                    {
                        // A name that does not parse is reported through xx_Debug.Fail and the
                        // exception is swallowed, leaving the result null.
                        xx_Debug.Fail(
                            string.Format("Invalid enum value '{0}' for enum type '{1}'", StringValue, destinationType.FullName), 13800, enumConversionEx);
                    }
                }
                else if (actualType == typeof(xx_GeInterval))
                {
                    // Text is handed straight to the interval type's own parser.
                    result = xx_GeInterval.Parse(StringValue);
                }
            }
            // Null means no conversion took place. Target types with no branch above also end here
            // with null.
            return result;
        }
    }
}
