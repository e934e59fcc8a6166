/*
 * Shows a number in display units in a right-aligned TextBox, while Value gives and takes the
 * internal value converted with the unit's ConversionFactorToUI. Text becomes a value in
 * OnParseUnitValue, and a value becomes text in OnFormatUnitValue. Subscribers to ParseUnitValue
 * or FormatUnitValue can set Handled to supply their own result. When a binding on Text is added,
 * both handlers attach to that binding's Parse and Format events and the binding drives the text.
 * With no such binding, UpdateFormattedText writes the text itself. Changing Unit shows the
 * current value again under the new factor, and a key-down carrying VK_PERIOD is turned into the
 * current culture's decimal separator.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace melrorio.Components
{
    public class xx_UnitInputTextBox : TextBox
    {
        public event xx_ConvertUnitEventHandler FormatUnitValue;
        public event xx_ConvertUnitEventHandler ParseUnitValue;

        xx_UnitConversionBinding m_unit;
        public xx_UnitInputTextBox()
        {
            this.TextAlign = HorizontalAlignment.Right;
            this.DataBindings.CollectionChanged += new CollectionChangeEventHandler(OnDataBindingsCollectionChanged);
        }

        [DefaultValue("")]
        public xx_UnitConversionBinding Unit
        {
            get
            {
                return m_unit;
            }
            set 
            {
                // The old Value is read before m_unit is swapped, so the text is parsed with the
                // old factor. UpdateFormattedText then formats it with the new factor. For
                // example, going from factor 1 to 1000 keeps the same internal value but shows it
                // in the new unit. If both factors are equal, the text is not touched.
                if (!object.Equals(m_unit, value))
                {
                    double oldConvFactor = 1;
                    double newConvFactor = 1;
                    if (m_unit != null) oldConvFactor = m_unit.ConversionFactorToUI;
                    if (value != null) newConvFactor = value.ConversionFactorToUI;

                    object oldVal = Value;                    
                    m_unit = value;

                    if (Math.Abs(oldConvFactor - newConvFactor) > double.Epsilon)
                    {
                        UpdateFormattedText(oldVal);
                    }
                }     
            }
        }

        public object Value
        {
            get
            {
                // Parses the current Text with double as the desired type through the same handler
                // a binding would use, then reduces the result to a nullable double.
                ConvertEventArgs convertEventArgs = new ConvertEventArgs(this.Text, typeof(double));
                OnParseUnitValue(this, convertEventArgs);
                return xx_DbConvert.ToNullableDouble(convertEventArgs.Value);
            }
            set
            {
                UpdateFormattedText(value);
            }
        }

        /// <summary>
        /// With no Text binding, the value is formatted here. A null result gives an empty box, and
        /// an empty Format falls back to the default ToString. With a binding, ReadValue pulls the
        /// value from the data source again, which runs OnFormatUnitValue through the binding's
        /// Format event.
        /// </summary>
        private void UpdateFormattedText(object value)
        {
            if (this.DataBindings["Text"] == null)
            {
                String s = "";
                ConvertEventArgs convertEventArgs = new ConvertEventArgs(value, typeof(double));
                OnFormatUnitValue(this, convertEventArgs);
                double? val = xx_DbConvert.ToNullableDouble(convertEventArgs.Value);

                if (val != null)
                {
                    if (String.IsNullOrEmpty(this.Format))
                    {
                        s = val.ToString();
                    }
                    else
                    {
                        s = val.Value.ToString(this.Format);
                    }
                }

                this.Text = s;
            }
            else
            {
                this.DataBindings["Text"].ReadValue();
            }
        }


        public bool HasValue
        {
            get
            {
                object val = this.Value;
                return ((val != null) &&  (val != DBNull.Value) && !object.Equals(val,String.Empty));
            }
        }

        private string Format
        {
            get
            {
                String format = null;
                if (m_unit != null)
                {
                    format = m_unit.FormatString;
                } 
                return format;
            }
        }

        /// <summary>
        /// Returns 1 when no unit is set, so the conversion helpers leave numbers unchanged in that
        /// case.
        /// </summary>
        private double GetConversionFactor()
        {
            double conversionFactor = 1;
            if (m_unit != null)
            {
                conversionFactor = m_unit.ConversionFactorToUI;
            }

            return conversionFactor;
        }

        protected override void Dispose(bool disposing)
        {
 	        // Removes the handler that the constructor attached to DataBindings.CollectionChanged.
 	        this.DataBindings.CollectionChanged -=new CollectionChangeEventHandler(OnDataBindingsCollectionChanged);
            base.Dispose(disposing);
        }

       
        /// <summary>
        /// Reacts only when the binding just added is the one on Text. It then routes that
        /// binding's Parse and Format through the unit conversion. If the box already has text,
        /// ReadValue replaces it with the source value formatted in the current unit.
        /// </summary>
        void OnDataBindingsCollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Add)
            {                
                Binding b = this.DataBindings["Text"];
                if (b != null && object.ReferenceEquals(e.Element, b))
                {
                    b.Parse +=new ConvertEventHandler(OnParseUnitValue);
                    b.Format +=new ConvertEventHandler(OnFormatUnitValue);

                    if (!string.IsNullOrEmpty(this.Text))
                    {
                        b.ReadValue();
                    }
                }
            }            
        }

        protected override bool ProcessKeyMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x0100;
            const int WM_CHAR = 0x0102;
            const int VK_PERIOD = 0x6E;
            if (m.Msg == WM_KEYDOWN)
            {
                if (m.WParam.ToInt32() == VK_PERIOD)
                {
                    xx_User32.MSG msg = new xx_User32.MSG();
                    IntPtr hwnd = this.Handle;
                    // Remove all previous WM_CHAR messages
                    while (xx_User32.PeekMessage(ref msg, new HandleRef(this, hwnd), WM_CHAR, WM_CHAR, 1))
                    {
                    }
                    string decimalSep = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                    for(int i =0;i < decimalSep.Length;i++)
                    {
                        char c = decimalSep[i];
                        xx_User32.PostMessage(m.HWnd, WM_CHAR, c, m.LParam.ToInt32());
                    }
                }
            }

            return base.ProcessKeyMessage(ref m);
        }


        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // For an unbound box, reading Value and assigning it back parses the typed text and
            // formats it again. For example, a typed "3" is shown in the unit's format string
            // after focus leaves. A bound box leaves this to its binding.
            if (this.DataBindings["Text"] == null)
            {
                this.Value = this.Value;
            }
        }


        /// <summary>
        /// Maps a missing number to the Text binding's NullValue if a binding exists, otherwise to
        /// the unit's NullValue, and otherwise to null. A present number is boxed unchanged.
        /// </summary>
        private object ToObjectValue(double? val)
        {
            object objVal = null;
            if (val != null)
            {
                objVal = val;
            }
            else
            {
                Binding b = this.DataBindings["Text"];

                if (b != null)
                {
                    objVal = b.NullValue;
                }
                else if (m_unit != null)
                {
                    objVal = m_unit.NullValue;
                }
                
            }

            return objVal;
        }

        private void OnParseUnitValue(object sender, ConvertEventArgs e)
        {

            xx_ConvertUnitEventArgs convertUnitEventArgs = new xx_ConvertUnitEventArgs(e.Value, e.DesiredType);

            if (ParseUnitValue != null)
            {
                ParseUnitValue(this, convertUnitEventArgs);
            } 

            if (convertUnitEventArgs.Handled)
            {
                e.Value = convertUnitEventArgs.Value;
                return;
            }

            double? val = null;
            if ((convertUnitEventArgs.Value != null) && (e.Value != DBNull.Value) && (!String.IsNullOrEmpty(convertUnitEventArgs.Value.ToString())))
            {
                val = xx_Convert.ToDouble(convertUnitEventArgs.Value.ToString());
            }

            double? internalVal = null;
            if (val != null)
            {
                internalVal = xx_UnitConvert.FromDisplayValue(val, this.GetConversionFactor()); 
            }
                
            e.Value = this.ToObjectValue(internalVal);            
        }

        protected virtual void OnFormatUnitValue(object sender, ConvertEventArgs e)
        {
            xx_ConvertUnitEventArgs convertUnitEventArgs = new xx_ConvertUnitEventArgs(e.Value, e.DesiredType);

            if (FormatUnitValue != null)
            {
                FormatUnitValue(this, convertUnitEventArgs);
            } 

            if (convertUnitEventArgs.Handled)
            {
                e.Value = convertUnitEventArgs.Value;
                return;
            }

            double? val = null;

            // A double is used directly. Any other non-null value is converted only if its
            // TypeConverter can convert to double, and otherwise it stays null.
            if (convertUnitEventArgs.Value is double)
            {
                val = xx_DbConvert.ToNullableDouble(convertUnitEventArgs.Value);
            }
            else if ((convertUnitEventArgs.Value != null) && (e.Value != DBNull.Value))
            {
                TypeConverter typeConv = TypeDescriptor.GetConverter(e.Value.GetType());
                if ((typeConv != null) && typeConv.CanConvertTo(typeof(double)))
                {
                    val = (double)typeConv.ConvertTo(e.Value, typeof(double));
                }
            }

            double? uiVal = ToDisplayValue(val);

            // A string is produced from Format only when a format exists, a number exists, and the
            // caller asked for a string. In every other case the boxed display value, or the null
            // mapping, is returned.
            if ((!String.IsNullOrEmpty(Format)) && (uiVal != null) && (e.DesiredType == typeof(String)))
            {
                e.Value = uiVal.Value.ToString(Format);
            }
            else
            {
                e.Value = ToObjectValue(uiVal);
            }
        }

        /// <summary>
        /// Null passes through unchanged. Otherwise the value is converted with the current factor,
        /// which is 1 when no unit is set.
        /// </summary>
        public double? ToDisplayValue(double? val)
        {
            double? uiVal = null;
            if (val != null)
            {
                uiVal = xx_UnitConvert.ToDisplayValue(val, this.GetConversionFactor());
            }

            return uiVal;
        }



    }




}
