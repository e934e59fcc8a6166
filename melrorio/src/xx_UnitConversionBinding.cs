/*
 * Converts numeric values between a model unit and a display unit while Windows Forms data binding
 * moves them between a data source and a control property. OnFormat runs on the way to the control
 * and multiplies by ConversionFactorToUI through FormatValue. OnParse runs on the way back and
 * divides by the same factor through ParseValue, so the two directions undo each other when the
 * factor is the same. Null and the binding's null markers are swapped for one another rather than
 * converted. Values the double converter cannot turn into the desired type pass through unchanged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles; //VisualStyleRenderer

namespace melrorio
{
    /// <summary>
    /// Data binding that reads and writes value in defined units.
    /// </summary>
    public class xx_UnitConversionBinding : Binding
    {
        /// <summary>
        /// Multiplied into values going to the control and divided out of values coming back. The
        /// default 1.0 leaves values unchanged, while 0.0 makes every parsed value NaN.
        /// </summary>
        private double m_conversionFactorToUI = 1.0;

        /// <summary>
        /// Conversion factor is respect to standard unit such as meter, kilogram.
        /// </summary>
        public double ConversionFactorToUI
        {
            get
            {
                return m_conversionFactorToUI;
            }
            set
            {
                m_conversionFactorToUI = value;
            }
        }

        private string m_unitShortDescription = "";

        public string UnitShortDescription
        {
            get
            {
                return m_unitShortDescription;
            }
            set
            {
                m_unitShortDescription = value;
            }
        }

        /// <summary>
        /// The constructors only forward their arguments to Binding, so the conversion factor stays
        /// 1.0 until ConversionFactorToUI is set.
        /// </summary>
        public xx_UnitConversionBinding(string propertyName, object dataSource, string dataMember)
            : base(propertyName, dataSource, dataMember)
        {

        }

        public xx_UnitConversionBinding(string propertyName, object dataSource, string dataMember, bool formattingEnabled)
            : base(propertyName, dataSource, dataMember, formattingEnabled)
        {
        }

        public xx_UnitConversionBinding(string propertyName, object dataSource, string dataMember, bool formattingEnabled,
            DataSourceUpdateMode dataSourceUpdateMode)
            : base(propertyName, dataSource, dataMember, formattingEnabled, dataSourceUpdateMode)
        {

        }

        public xx_UnitConversionBinding(string propertyName, object dataSource, string dataMember, bool formattingEnabled,
            DataSourceUpdateMode dataSourceUpdateMode, object nullValue)
            : base(propertyName, dataSource, dataMember, formattingEnabled, dataSourceUpdateMode, nullValue)
        {

        }

        public xx_UnitConversionBinding(string propertyName, object dataSource, string dataMember, bool formattingEnabled,
            DataSourceUpdateMode dataSourceUpdateMode, object nullValue, string formatString)
            : base(propertyName, dataSource, dataMember, formattingEnabled, dataSourceUpdateMode, nullValue, formatString)
        {

        }

        public xx_UnitConversionBinding(string propertyName, object dataSource, string dataMember, bool formattingEnabled,
            DataSourceUpdateMode dataSourceUpdateMode, object nullValue, string formatString, IFormatProvider formatInfo)
            : base(propertyName, dataSource, dataMember, formattingEnabled, dataSourceUpdateMode, nullValue, formatString, formatInfo)
        {

        }

        protected override void OnFormat(ConvertEventArgs cevent)
        {
            base.OnFormat(cevent);
            // Both the base class and this class need to be able to apply a custom value
            // on the Format event.
            cevent.Value = FormatValue(cevent.Value, cevent.DesiredType);
        }

        protected override void OnParse(ConvertEventArgs cevent)
        {
            // Converting before calling the base means the Parse event handlers and the data
            // source receive a value that is already in model units.
            cevent.Value = ParseValue(cevent.Value, cevent.DesiredType);
            base.OnParse(cevent);
        }

        /// <summary>
        /// Convert value from model unit to user defined unit such as inch, mm, meter etc.
        /// </summary>
        /// <param name="inputValue">The value in model unit.</param>
        /// <param name="desiredType"></param>
        /// <returns>The value in defined unit.</returns>
        public object FormatValue(object inputValue, Type desiredType)
        {
            object displayUnitValue = inputValue;

            // Null and the source's null marker skip conversion and show the binding's NullValue
            // instead.
            if (inputValue == null || inputValue.Equals(DataSourceNullValue))
            {
                displayUnitValue = NullValue;
            }
            else
            {
                // Worked example: with factor 1000, a model value of 2.5 becomes 2500, which
                // FormatString "F1" then shows as 2500.0 in the current culture.
                double valueInDefinedUnit = xx_UnitConvert.ToDisplayValue(inputValue, m_conversionFactorToUI);

                // Just format via ToString with formatting string if desired type to is string.
                if (desiredType == typeof(string))
                {
                    // Handle some exception like nan ToString("F");
                    displayUnitValue = valueInDefinedUnit.ToString();
                    // If FormatString is not accepted, the exception is logged and the plain
                    // ToString result set just above is kept.
                    try
                    {
                        displayUnitValue = valueInDefinedUnit.ToString(this.FormatString);
                    }
                    catch (Exception ex)
                    {
                        xx_Debug.Fail("Unable to format value {0}, use default formatting", xx_TraceLogCode.ValueFormatInvalid, ex);
                    }
                }
                else
                {
                    // This will handle other type for conversion if supported by the system TypeConvert.
                    System.ComponentModel.TypeConverter fromConverter =
                        TypeDescriptor.GetConverter(typeof(double));
                    // When the double converter cannot produce desiredType, displayUnitValue keeps
                    // the unconverted model value it started with.
                    if (fromConverter != null && fromConverter.CanConvertTo(desiredType))
                    {
                        displayUnitValue = fromConverter.ConvertTo(valueInDefinedUnit, desiredType);
                    }
                }
            }

            return displayUnitValue;
        }

        /// <summary>
        /// Reads the control value as a double in display units, divides it by ConversionFactorToUI
        /// and converts the result to desiredType. For example, "2500" with factor 1000 is stored
        /// as 2.5.
        /// </summary>
        public object ParseValue(object value, Type desiredType)
        {
            //Handle null value
            if (value == null || value.Equals(NullValue) || value.Equals(DataSourceNullValue))
            {
                // Null and either null marker are stored as DataSourceNullValue without any
                // conversion.
                value = DataSourceNullValue;
            }
            else
            {
                System.ComponentModel.TypeConverter fromConverter =
                    TypeDescriptor.GetConverter(typeof(double));

                // A nullable target such as double? has a full name that starts with
                // System.Nullable, so it is replaced by its underlying type before the converter
                // is asked whether it can produce it.
                if (desiredType.FullName.StartsWith(typeof(Nullable).FullName))
                {
                    desiredType = Nullable.GetUnderlyingType(desiredType);
                }

                // If the target type is still not supported, value is returned as received, still
                // in display units.
                if (fromConverter.CanConvertTo(desiredType))
                {
                    double doubleValue = 0.0;
                    if (value is double)
                    {
                        doubleValue = (double)value;
                    }
                    else
                    {
                        try
                        {
                            doubleValue = (double)fromConverter.ConvertFrom(value);
                        }
                        catch (Exception ex)
                        {
                            // If the conversion fails, a value of 0.0 is assumed.

                            bool isNotTreatedAsException = false;

                            // The converter may fail for string values, so parse strings directly.
                            if (value != null
                                && typeof(string).Equals(value.GetType())
                                &&
                                double.TryParse((string)value, out doubleValue))
                            {
                                isNotTreatedAsException = true;
                            }

                            // Only failures that the direct string parse could not recover are
                            // logged. In that case doubleValue is 0.0, either left there by
                            // TryParse or kept from its start value for non-strings, and 0.0 is
                            // what gets stored.
                            if (!isNotTreatedAsException)
                            {
                                xx_Debug.Fail(string.Format("Unable to convert value '{0}' to double, default to 0.0 value", value), xx_TraceLogCode.ValueSetInvalid, ex); 
                            }
                        }
                    }
                    // FromDisplayValue returns NaN when the factor is 0.0, and that NaN is what
                    // gets converted to desiredType.
                    value = fromConverter.ConvertTo(
                        xx_UnitConvert.FromDisplayValue(doubleValue, m_conversionFactorToUI),
                        desiredType
                        );
                }
            }
            return value;
        }
    }
}
