using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace melrorio
{
    public class xx_UnitConvert
    {
        public static double Grad2Rad(double grad)
        {
            return grad * System.Math.PI / 180.0;
        }

        public static double Rad2Grad(double rad)
        {
            return rad * 180.0 / System.Math.PI;
        }

        public static double ToDisplayValue(object value, double factor)
        {
            double doubleValue = 0.0;
            if (value is double)
            {
                doubleValue = (double)value;
            }
            else if (value is string && (string)value != null)
            {
                doubleValue = xx_Convert.ToDouble((string)value);
            }
            else
            {
                doubleValue = xx_Convert.ToDouble(string.Format("{0}", value));
            }
            return doubleValue * factor;
        }

        /// <summary>
        /// Normalize rotation angle, ie convert to between 0.0 and 360.0.
        /// </summary>
        /// <param name="rad">Angle in radian.</param>
        /// <returns>Angle in radian between 0.0 and 2*PI.</returns>
        public static double NomalizeRotation(double rad)
        {
            double a = rad;
            int cycle = (int)(rad / (System.Math.PI * 2));
            if (cycle != 0)
            {
                a = rad - (System.Math.PI * 2 * cycle);
            }
            if (a < 0.0)
            {
                a += System.Math.PI * 2;
            }
            return a;
        }

        /// <summary>
        /// Convert value from user defined unit such as inch, foot etc to model unit(xx_transform to meter).
        /// </summary>
        /// <param name="value">Value in defined unit.</param>
        /// <param name="factor">Factor for unit conversion.</param>
        /// <returns>Model value.</returns>
        public static double FromDisplayValue(object value, double factor)
        {
            return FromDisplayValue(value, factor, false);
        }

        /// <summary>
        /// Convert value from user defined unit such as inch, foot etc to model unit(xx_transform to meter).
        /// </summary>
        /// <param name="value">Value in defined unit.</param>
        /// <param name="factor">Factor for unit conversion.</param>
        /// <param name="invariantCulture">Convert string to a  double value according to the general (= invariant) culture.</param>
        /// <returns>Model value.</returns>
        public static double FromDisplayValue(object value, double factor, bool invariantCulture)
        {
            double doubleValue = 0.0;
            if (value is double)
            {
                doubleValue = (double)value;
            }
            else if (value is string && (string)value != null)
            {
                doubleValue = xx_Convert.ToDouble((string)value, invariantCulture);
            }
            else
            {
                doubleValue = xx_Convert.ToDouble(string.Format("{0}", value), invariantCulture);
            }

            double modelValue = double.NaN;

            if (factor != 0.0)
            {
                modelValue = doubleValue / factor;
            }            

            return modelValue;
        }

        public static double Convert(object value, double currentUnitFactor, double desiredUnitFactor)
        {
            return ToDisplayValue(FromDisplayValue(value, currentUnitFactor), desiredUnitFactor);
        }
    }
}
