/*
 * Reads boxed ADO.NET column values into typed results, builds filter strings for DataTable.Select
 * and DataView.RowFilter, and finds the DataTable or DataRow behind binding objects. Every typed
 * reader goes through IsDbTypeOf, which accepts a value only when it is non-null, not DBNull and
 * of exactly the requested runtime type. Otherwise the reader returns the caller's default, or
 * null for the nullable variants, without widening or parsing. The filter builders meet in
 * ToSelectExpression, ToSelectInExpression and CombineSelectExpressions, and string literals pass
 * through EscapeSingleQuote so that quotes are doubled. The range and LIKE helpers turn user text
 * into such expressions, and AddFilter joins a new expression onto an existing filter. The class
 * holds no state and every member is static.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Globalization;

namespace melrorio
{
    public class xx_DbConvert
    {
        

        #region === DB Types Convertings ===

        /// <summary>
        /// Returns 0 when the value is null, DBNull or not a boxed short. Because the type test is
        /// exact, a boxed int 5 also gives 0 here, not 5.
        /// </summary>
        public static short ToShort(object value)
        {
            return ToShort(value, 0);
        }

        public static short ToShort(object value, short defaultValue)
        {
            short result = defaultValue;

            if (IsDbTypeOf(value, typeof(short)))
            {
                result = (short)value;
            }

            return result;
        }

        /// <summary>
        /// Unlike ToShort, a missing or mismatched value yields null, so a stored 0 and a database
        /// null stay distinguishable.
        /// </summary>
        public static short? ToNullableShort(object value)
        {
            short? result = null;

            if (IsDbTypeOf(value, typeof(short)))
            {
                result = (short)value;
            }

            return result;
        }

        public static int ToInt(object value)
        {
            return ToInt(value, 0);
        }

        /// <summary>
        /// The value must be a boxed int exactly; a boxed short or long falls back to defaultValue.
        /// </summary>
        public static int ToInt(object value, int defaultValue)
        {
            int result = defaultValue;

            if (IsDbTypeOf(value, typeof(int)))
            {
                result = (int)value;
            }

            return result;
        }

        public static int? ToNullableInt(object value)
        {
            int? result = null;

            if (IsDbTypeOf(value, typeof(int)))
            {
                result = (int)value;
            }

            return result;
        }

        /// <summary>
        /// An int column read through this method gives 0, because a boxed int never has the
        /// runtime type long.
        /// </summary>
        public static long ToLong(object value)
        {
            return ToLong(value, 0);
        }

        public static long ToLong(object value, long defaultValue)
        {
            long result = defaultValue;

            if (IsDbTypeOf(value, typeof(long)))
            {
                result = (long)value;
            }

            return result;
        }

        public static Guid ToGuid(object value)
        {
            return ToGuid(value, Guid.Empty);
        }

        /// <summary>
        /// Guid.Empty is the default of the one-argument overload, so callers cannot tell a stored
        /// empty Guid from a missing one; use ToNullableGuid when that matters.
        /// </summary>
        public static Guid ToGuid(object value, Guid defaultValue)
        {
            Guid result = defaultValue;

            if (IsDbTypeOf(value, typeof(Guid)))
            {
                result = (Guid)value;
            }

            return result;
        }

        public static Guid? ToNullableGuid(object value)
        {
            Guid? result = null;

            if (IsDbTypeOf(value, typeof(Guid)))
            {
                result = (Guid)value;
            }

            return result;
        }

        public static long? ToNullableLong(object value)
        {
            long? result = null;

            if (IsDbTypeOf(value, typeof(long)))
            {
                result = (long)value;
            }

            return result;
        }

        public static double? ToNullableDouble(object value)
        {
            double? result = null;

            if (IsDbTypeOf(value, typeof(double)))
            {
                result = (double)value;
            }

            return result;
        }

        public static decimal? ToNullableDecimal(object value)
        {
            decimal? result = null;

            if (IsDbTypeOf(value, typeof(decimal)))
            {
                result = (decimal)value;
            }

            return result;
        }

        /// <summary>
        /// Reverses the nullable readers for writing into a DataRow: null becomes DBNull.Value, and
        /// otherwise the boxed underlying value is returned, e.g. an int? holding 7 yields a boxed
        /// int 7.
        /// </summary>
        public static object ToDbNullObject<T>(T? value) where T : struct
        {
            if(value == null)
            {
                return DBNull.Value;
            }
            else
            {
                return value.Value;
            }
        }

        /// <summary>
        /// used to convert monetary data from access database to double
        /// as only short, int can be directly converted from access database data (other than decimal, double, and float)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double MoneyToDouble(object value)
        {
            double result = 0.0;

            if (IsDbTypeOf(value, typeof(double), false) || IsDbTypeOf(value, typeof(decimal), false))
            {
                try
                {
                    result = Convert.ToDouble(value);
                }
                catch (Exception ex)
                {

                }
            }

            return result;
        }

        public static decimal DoubleToDecimal(object value)
        {
            decimal result = 0;

            // Convert.ToDecimal throws OverflowException for NaN, infinities or magnitudes beyond
            // decimal's range of about 7.9e28; the catch turns these into 0.
            if (IsDbTypeOf(value, typeof(double), true))
            {
                try
                {
                    result = Convert.ToDecimal(value);
                }
                catch (Exception ex)
                {

                }
            }

            return result;
        }

        public static double DecimalToDouble(object value)
        {
            double result = 0.0;

            // Every decimal lies within double's range, so the result is the nearest double; for
            // example, 0.1m gives 0.1.
            if (IsDbTypeOf(value, typeof(decimal), true))
            {
                try
                {
                    result = Convert.ToDouble(value);
                }
                catch (Exception ex)
                {

                }
            }

            return result;
        }

        public static decimal FloatToDecimal(object value)
        {
            decimal result = 0;

            // Only a boxed float (Single) is accepted. NaN, infinities or values beyond decimal's
            // range make Convert.ToDecimal throw, and the result then stays 0.
            if (IsDbTypeOf(value, typeof(float), true))
            {
                try
                {
                    result = Convert.ToDecimal(value);
                }
                catch (Exception ex)
                {

                }
            }

            return result;
        }

        public static double ToDouble(object value)
        {
            return ToDouble(value, 0);
        }

        /// <summary>
        /// A float column is not read here: a boxed float fails the exact-type test and
        /// defaultValue is returned.
        /// </summary>
        public static double ToDouble(object value, double defaultValue)
        {
            double result = defaultValue;

            if (IsDbTypeOf(value, typeof(double)))
            {
                result = (double)value;
            }

            return result;
        }

        public static decimal ToDecimal(object value)
        {
            return ToDecimal(value, 0);
        }

        public static decimal ToDecimal(object value, decimal defaultValue)
        {
            decimal result = defaultValue;

            if (IsDbTypeOf(value, typeof(decimal)))
            {
                result = (decimal)value;
            }

            return result;
        }

        public static float ToFloat(object value)
        {
            return ToFloat(value, 0F);
        }

        public static float ToFloat(object value, float defaultValue)
        {
            float result = defaultValue;

            if (IsDbTypeOf(value, typeof(float)))
            {
                result = (float)value;
            }

            return result;
        }

        public static bool ToBool(object value)
        {
            return ToBool(value, false);
        }

        /// <summary>
        /// A boxed int 1 is not treated as true; only a boxed bool passes, and otherwise
        /// defaultValue is returned.
        /// </summary>
        public static bool ToBool(object value, bool defaultValue)
        {
            bool result = defaultValue;

            if (IsDbTypeOf(value, typeof(bool)) && value != null)
            {
                result = (bool)value;
            }

            return result;
        }

        public static bool? ToNullableBool(object value)
        {
            bool? result = null;

            if (IsDbTypeOf(value, typeof(bool)) && value != null)
            {
                result = (bool)value;
            }

            return result;
        }

        public static string ToString(object value)
        {
            return ToString(value, "");
        }

        /// <summary>
        /// Null and DBNull give the default, which is "" for the one-argument overload. A
        /// non-string value such as a boxed int also gives the default rather than its text.
        /// </summary>
        public static string ToString(object value, string defaultValue)
        {
            string result = defaultValue;

            if (IsDbTypeOf(value, typeof(string)))
            {
                result = (string)value;
            }

            return result;
        }

        public static DateTime ToDateTime(object value)
        {
            // DateTime.MinValue serves as the "no value" result; callers that need to tell it from
            // a stored date should use ToNullableDateTime.
            return ToDateTime(value, DateTime.MinValue);
        }

        public static DateTime ToDateTime(object value, DateTime defaultValue)
        {
            DateTime result = defaultValue;

            if (IsDbTypeOf(value, typeof(DateTime)))
            {
                result = (DateTime)value;
            }

            return result;
        }

        public static DateTime? ToNullableDateTime(object value)
        {
            DateTime? result = null;

            if (IsDbTypeOf(value, typeof(DateTime)))
            {
                result = (DateTime)value;
            }

            return result;
        }

        /// <summary>
        /// Parses through the DateTime TypeConverter obtained from TypeDescriptor. Any exception
        /// from ConvertFrom, for example on text that is not a date, is written to
        /// xx_Debug.Message, and the result stays null.
        /// </summary>
        public static DateTime? StringToNullableDateTime(object value)
        {
            DateTime? result = null;

            TypeConverter converter = new TypeConverter();
            if(converter != null)
            {
                converter = TypeDescriptor.GetConverter(typeof(DateTime));
                if (converter.CanConvertFrom(typeof(string)))
                {
                    try
                    {
                        object dateFromString = converter.ConvertFrom(value);
                        // The converter's result is checked with IsDbTypeOf before the cast, so an
                        // object of another type leaves the result null instead of causing an
                        // invalid cast.
                        if (IsDbTypeOf(dateFromString, typeof(DateTime)))
                        {
                            result = (DateTime)dateFromString;
                        }
                    }
                    catch(Exception ex)
                    {
                        xx_Debug.Message(ex.Message);
                    }
                }
            }
 
            return result;
        }

        /// <summary>
        /// Rounds a boxed float to the nearest whole number and then casts it to int. Math.Round
        /// with zero digits rounds midpoints to the even neighbour, so 2.5f gives 2 and 3.5f gives
        /// 4. A value of any other type gives null.
        /// </summary>
        public static int? FloatToNullableInt(object value)
        {
            int? result = null;

            if (IsDbTypeOf(value, typeof(float)))
            {
                double rounded= Math.Round(xx_DbConvert.ToFloat(value), 0);
                try
                {
                    result = (int)rounded;
                }
                catch (Exception e)
                {
                    // If the cast throws, the message is logged and the result remains null.
                    xx_Debug.Message(e.Message);
                }
            }

            return result;
        }

        /// <summary>
        /// returns true if value is from certain type and doesnt equal DBNull.Value
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsDbTypeOf(object value, Type type)
        {
            return IsDbTypeOf(value, type, false);
        }

        /// <summary>
        /// GetType() == type is an exact match: a derived class, or a boxed enum tested against its
        /// underlying type, does not pass.
        /// </summary>
        public static bool IsDbTypeOf(object value, Type type, bool assert)
        {
            bool isType = false;

            // Because the DBNull test comes before the type test, IsDbTypeOf(DBNull.Value,
            // typeof(DBNull)) is false.
            if (value != null && !value.Equals(DBNull.Value) && value.GetType() == type)
            {
                isType = true;
            }

            return isType;
        }

        /// <summary>
        /// returns true if value is from certain type
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsTypeOf(object value, Type type)
        {
            // Same exact-type test without the DBNull check. A typed row class derived from
            // DataRow therefore fails IsTypeOf(row, typeof(DataRow)).
            return (value != null && value.GetType() == type);
        }

        #endregion
        #region === DataRowView and DataRow Convertings ===

        public static System.Data.DataRowView ToDataRowView(object value)
        {
            DataRowView result = null;

            if (IsTypeOf(value, typeof(DataRowView)))
            {
                result = (DataRowView)value;
            }

            return result;
        }

        /// <summary>
        /// Because IsTypeOf is exact, a typed subclass of DataRow gives null here;
        /// ToDataRow&lt;T&gt; uses "as" and accepts subclasses.
        /// </summary>
        public static DataRow ToDataRow(object value)
        {
            DataRow result = null;

            if (IsTypeOf(value, typeof(DataRow)))
            {
                result = (DataRow)value;
            }

            return result;
        }

        /// <summary>
        /// Accepts a row that is T or derives from it, or a DataRowView, in which case it recurses
        /// once on view.Row. Anything else, or a row of a different typed table, gives null.
        /// </summary>
        public static T ToDataRow<T>(object value) where T : DataRow
        {
            T result = null;

            result = (value as T);
            if (result == null)
            {
                DataRowView view = (value as DataRowView);
                if (view != null)
                {
                    result = ToDataRow<T>(view.Row);
                }
            }

            return result;
        }

        /// <summary>
        /// gets the single data row type of T from specified IEnumerable
        /// </summary>
        public static T ToSingleDataRow<T>(System.Collections.IEnumerable array) where T : DataRow
        {
            T result = null;
            if (array != null)
            {
                // The loop stops at the second element, so two or more items give null without
                // reading the rest, and zero items also give null. Exactly one item gives its
                // ToDataRow<T> conversion, which may itself be null.
                int count = 0;
                foreach (object item in array)
                {
                    result = ToDataRow<T>(item);
                    count++;
                    if (count > 1)
                        break;
                }
                if (count > 1)
                    result = null;
            }
            return result;
        }

        /// <summary>
        /// gets the first data row type of T from specified IEnumerable
        /// </summary>
        public static T ToFirstDataRow<T>(System.Collections.IEnumerable array) where T : DataRow
        {
            T result = null;
            if (array != null)
            {
                // Only the first element is converted. If it is not convertible, the result is
                // null even when later elements would convert.
                foreach (object item in array)
                {
                    result = ToDataRow<T>(item);
                    break;
                }
            }
            return result;
        }

        public static T[] ToDataRows<T>(DataRow[] rows) where T : DataRow
        {
            List<T> results = new List<T>();

            // The output has one entry per input row, in the same order, and rows that are not T
            // become null entries. A null array throws NullReferenceException at the foreach.
            foreach (DataRow row in rows)
            {
                results.Add(ToDataRow<T>(row));
            }

            return results.ToArray();
        }

        /// <summary>
        /// returns true if row is not deleted or detached
        /// </summary>
        public static bool IsValidRow(DataRow row)
        {
            bool result = false;

            // Reading the current values of a Deleted row throws DeletedRowInaccessibleException,
            // and a Detached row is in no table's Rows collection; only Added, Modified and
            // Unchanged rows pass.
            if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                result = true;
 
            return result;
        }
 
        /// <summary>
        /// returns true if row is not deleted or detached
        /// </summary>
        public static bool IsValidRow(DataRowView row)
        {
            return (row != null && IsValidRow(row.Row));
        }

        #endregion

        public static bool IsDateTime(object value)
        {
            return IsDbTypeOf(value, typeof(DateTime));
        }

        public static string ToEqualSelectExpression(string valueMember, object value)
        {
            return ToSelectExpression(valueMember, value, "=");
        }

        public static string ToEqualSelectExpression(string valueMember, object value, double epsilon)
        {
            return ToSelectExpression(valueMember, value, "=", epsilon);
        }

        public static string ToSelectExpression(string valueMember, object value, string _operator)
        {
            // The default epsilon of 1E-11 only affects double values; every other type ignores
            // it.
            return ToSelectExpression(valueMember, value, _operator, 1E-11);
        }

        /// <summary>
        /// Skips null or empty pieces, so the separator appears only between kept ones. For
        /// example, {"A", "", "B"} with "AND" gives "A AND B", and an all-empty array gives "".
        /// </summary>
        public static string CombineSelectExpressions(string[] expressions, string _operator)
        {
            StringBuilder result = new StringBuilder();
            foreach (string expression in expressions)
            {
                if (!string.IsNullOrEmpty(expression))
                {
                    if (result.Length > 0)
                        result.AppendFormat(" {0} ", _operator);
                    result.Append(expression);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// A params form with the operator first, so ToSelectBetweenExpression and the LIKE builder
        /// can pass their pieces inline.
        /// </summary>
        public static string CombineSelectExpressions(string _operator, params string[] list)
        {
            return CombineSelectExpressions(list, _operator);
        }

        /// <summary>
        /// used by DataTable.Select, CurrencyManager.Find or DataView.RowFilter
        /// </summary>
        /// <param name="valueMember"></param>
        /// <param name="value"></param>
        /// <param name="_operator"></param>
        /// <param name="epsilon"></param>
        /// <returns></returns>
        public static string ToSelectExpression(string valueMember, object value, string _operator, double epsilon)
        {
            // Produces a DataColumn expression that puts the member name in brackets and formats
            // the value by its runtime type. The member is bracketed even if it already has
            // brackets, unlike EscapeValueMember.
            string result = "";

            // Null or DBNull always gives "[member] IS NULL", whatever the operator. For example,
            // ("Qty", null, "<>") yields "[Qty] IS NULL", not IS NOT NULL.
            if (value != null && !value.Equals(DBNull.Value))
            {
                if (value.GetType() == typeof(string))
                {
                    // The escaped text replaces value but is still a string, so it reaches the
                    // final quoted branch.
                    value = EscapeSingleQuote(value.ToString());
                }

                if (value.GetType() == typeof(DateTime))
                {
                    DateTime date = (DateTime)value;
                    // necessary for adding miliseconds to sql expression
                    string dateTime = string.Format("{0}.{1:000}", date.ToString(CultureInfo.InvariantCulture), date.Millisecond);
                    // The invariant format gives MM/dd/yyyy HH:mm:ss, and the result is wrapped in
                    // # delimiters, which is how DataColumn expressions mark date literals.
                    result = string.Format("[{0}] {1} #{2}#", valueMember, _operator, dateTime);
                }
                else if (value.GetType() == typeof(short) || value.GetType() == typeof(int) || value.GetType() == typeof(long))
                {
                    // Integer types are inserted unquoted, so they compare numerically.
                    result = string.Format("[{0}] {1} {2}", valueMember , _operator, value);
                }
                else if (value.GetType() == typeof(double))
                {
                    // Doubles are compared inside a tolerance band instead of with exact equality,
                    // since stored doubles rarely match the literal's text exactly.
                    double dvalue = ToDouble(value);

                    string operator1 = "";
                    string operator2 = "";
                    string logicOperator = "";

                    if (object.Equals(_operator, "="))
                    {
                        operator1 = "<";
                        operator2 = ">";
                        logicOperator = "AND";
                    }
                    // For "<>", the band is inverted: the row matches when the difference lies
                    // outside ±epsilon.
                    if (object.Equals(_operator, "<>"))
                    {
                        operator1 = ">";
                        operator2 = "<";
                        logicOperator = "OR";
                    }

                    // Other operators such as ">=" or "<" leave the helper operators empty and
                    // fall through to a plain comparison with the number in invariant format.
                    if (!string.IsNullOrEmpty(operator1) && !string.IsNullOrEmpty(operator2) && !string.IsNullOrEmpty(logicOperator))
                    {
                        // For member "Price", value 2.5 and "=", this yields "(([Price] - 2.5) <
                        // 1E-11 AND ([Price] - 2.5) > -1E-11)". With "<>", the signs swap and OR
                        // joins the two tests.
                        result = string.Format("(([{0}] - {1}) {3} {2} {5} ([{0}] - {1}) {4} -{2})", valueMember, dvalue.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat), epsilon.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat), operator1, operator2, logicOperator);
                    }
                    else
                    {
                        result = string.Format("[{0}] {1} {2}", valueMember, _operator, dvalue.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                    }
                }
                else
                {
                    // All other types, including strings, Guid, bool, decimal and float, are
                    // wrapped in single quotes using their default ToString text.
                    result = string.Format("[{0}] {1} '{2}'", valueMember, _operator, value);
                }
            }
            else
            {
                result = string.Format("[{0}] IS NULL", valueMember);
            }
            return result;
        }

        /// <summary>
        /// Adds brackets unless the name is null or empty, or already starts with "[" or ends with
        /// "]". For example, "Name" becomes "[Name]" and "[Name]" is unchanged.
        /// </summary>
        private static string EscapeValueMember(string valueMember)
        {
            string result = null;
            if (!string.IsNullOrEmpty(valueMember) && !valueMember.StartsWith("[") && !valueMember.EndsWith("]"))
            {
                result = string.Format("[{0}]", valueMember);
            }
            else
            {
                result = valueMember;
            }
            return result;
        }

        /// <summary>
        /// Returns null for null or DBNull, which the IN builder reads as "skip this value".
        /// DBNull.Value is a singleton, so the reference comparison detects it.
        /// </summary>
        private static string QuoteValue(object value)
        {
            string result = null;

            if (value != null && value != System.DBNull.Value)
            {
                if (value.GetType() == typeof(string))
                {
                    value = EscapeSingleQuote((string)value);
                }

                // bool and the integer types are left unquoted, so true becomes True. Other
                // values, strings included after escaping, are quoted.
                if (value.GetType() == typeof(bool) || value.GetType() == typeof(short) || 
                    value.GetType() == typeof(int) || value.GetType() == typeof(long))
                {
                    result = value.ToString();
                }
                else
                {
                    result = string.Format("'{0}'", value);
                }
            }

            return result;
        }

        public static string ToSelectInExpression(string valueMember, params object[] values)
        {
            return ToSelectInExpression(valueMember, false, values);
        }

        public static string ToSelectNotInExpression(string valueMember, params object[] values)
        {
            return ToSelectInExpression(valueMember, true, values);
        }

        /// <summary>
        /// Null or empty values give "", so callers must treat an empty result as "no filter". The
        /// not flag switches IN to NOT IN.
        /// </summary>
        private static string ToSelectInExpression(string valueMember, bool not, params object[] values)
        {
            StringBuilder result = new StringBuilder();
            if(values != null && values.Length > 0)
            {
                string _operator = "IN";
                if(not)
                {
                    _operator = "NOT IN";
                }

                bool isGuids = false;
                bool isStr = false;

                // Only values[0] sets isGuids and isStr, and both flags then apply to every
                // element.
                if(values[0] is Guid)
                {
                    isGuids = true;
                }

                // A string is itself an IEnumerable of chars, so isStr stops the expansion loop
                // below from splitting string values into characters.
                if(values[0] is string)
                {
                    isStr = true;
                }
                else
                {
                    // When values[0] is a collection, only its first item is inspected to decide
                    // whether the list holds Guids.
                    IEnumerable ieValues = values[0] as IEnumerable;
                    if (ieValues != null)
                    {
                        foreach (object item in ieValues)
                        {
                            if (!(item is Guid))
                                break;

                            isGuids = true;
                            break;
                        }
                    }
                }


                
                if(isGuids)
                {
                    // Guids are compared as text: the column is converted to System.String and
                    // matched against the quoted Guid strings that QuoteValue produces.
                    result.AppendFormat("Convert({0}, System.String) {1} (", EscapeValueMember(valueMember), _operator);
                }
                else
                {
                    result.AppendFormat("{0} {1} (", EscapeValueMember(valueMember), _operator);
                }

                bool first = true;
                foreach(object value in values)
                {
                    IEnumerable ieValues = value as IEnumerable;
                    // A collection argument is flattened. ToSelectInExpression("Id", new int[] {
                    // 1, 2 }) gets one element, an int[], and yields "[Id] IN (1,2)".
                    if(ieValues != null && !isStr)
                    {
                        foreach(object innerValue in ieValues)
                        {
                            string resultInner = QuoteValue(innerValue);
                            // Null and DBNull entries are dropped. If every entry is dropped, the
                            // result is "[Id] IN ()".
                            if(!string.IsNullOrEmpty(resultInner))
                            {
                                if (!first) result.Append(",");
                                result.Append(resultInner);
                                first = false;
                            }
                        }
                    }
                    else
                    {
                        string resultInner = QuoteValue(value);
                        if (!string.IsNullOrEmpty(resultInner))
                        {
                            if (!first) result.Append(",");
                            result.Append(resultInner);
                            first = false;
                        }
                    }
                }    

                result.Append(")");
            }
            return result.ToString();
        }

        /// <summary>
        /// Inclusive at both ends. A null bound turns its half into "[member] IS NULL", because
        /// ToSelectExpression ignores the operator for null values.
        /// </summary>
        public static string ToSelectBetweenExpression(string valueMember, object value1, object value2)
        {
            return CombineSelectExpressions("AND", ToSelectExpression(valueMember, value1, ">="), ToSelectExpression(valueMember, value2, "<="));
        }

        /// <summary>
        /// The complement of the between test, using strict comparisons joined with OR.
        /// </summary>
        public static string ToSelectNotBetweenExpression(string valueMember, object value1, object value2)
        {
            return CombineSelectExpressions("OR", ToSelectExpression(valueMember, value1, "<"), ToSelectExpression(valueMember, value2, ">"));
        }

        public static string ToSelectNotNullExpression(string valueMember)
        {
            return string.Format("[{0}] IS NOT NULL", valueMember);
        }

        #region === DataSource Convertings ===

        /// <summary>
        /// gets a DataTable filled with information from the specified DataSource.
        /// if DataSource is a DataTable, itself gets returned.
        /// </summary>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        public static DataTable ToDataTable(object dataSource)
        {
            // A DataTable is returned as is. A BindingSource resolves to the table named by its
            // DataMember in its DataSet, or to a directly bound DataTable; a DataView or any other
            // type gives null.
            DataTable result = null;

            result = dataSource as DataTable;
            if (result == null)
            {
                BindingSource bs = dataSource as BindingSource;
                if (bs != null)
                {
                    DataSet ds = ToDataSet(bs.DataSource);
                    if(ds != null)
                    {
                        // The DataMember must name a table in the DataSet.
                        result = ds.Tables[bs.DataMember];
                    }
                    else
                    {
                        // A BindingSource bound to a DataView or to another BindingSource gives
                        // null on this path; ToDataTable<T> handles those cases.
                        result = bs.DataSource as DataTable;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// gets a DataTable of type T filled with information from the specified DataSource.
        /// </summary>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        public static T ToDataTable<T>(object dataSource) where T : DataTable
        {
            T result = null;

            BindingSource bindingSource = dataSource as BindingSource;
            DataView view = dataSource as DataView;
            // The initial guess stands only when dataSource is itself T. For a DataView or
            // BindingSource, the branches below decide the result, and null results where none
            // applies.
            result = dataSource as T;
            if(view != null)
            {
                result = view.Table as T;
            }
            else if(bindingSource != null)
            {
                if (bindingSource.DataSource is System.Data.DataSet)
                {
                    DataSet ds = ToDataSet(bindingSource.DataSource);
                    // A DataMember that is empty or names no table in the DataSet leaves null.
                    if (ds != null && (!string.IsNullOrEmpty( bindingSource.DataMember)) && ds.Tables.Contains(bindingSource.DataMember))
                    {
                        result = ds.Tables[bindingSource.DataMember] as T;
                    }
                }
                else if (bindingSource.DataSource is BindingSource)
                {
                    // With a nested BindingSource, an empty DataMember means the same table as the
                    // parent; otherwise the DataMember is read as a relation name and its child
                    // table is returned.
                    if (string.IsNullOrEmpty(bindingSource.DataMember))
                    {
                        result = xx_DbConvert.ToDataTable<T>(bindingSource.DataSource);
                    }
                    else
                    {
                        DataTable parentDataTable = xx_DbConvert.ToDataTable<DataTable>(bindingSource.DataSource);
                        if (parentDataTable != null && parentDataTable.ChildRelations.Contains(bindingSource.DataMember))
                        {
                            result = parentDataTable.ChildRelations[bindingSource.DataMember].ChildTable as T;
                        }
                    }
                }
                else if (bindingSource.DataSource is DataRowView)
                {
                    // A BindingSource bound to a single row resolves to that row's own table, not
                    // to a child table.
                    DataRow parentRow = xx_DbConvert.ToDataRow<DataRow>(bindingSource.DataSource);
                    if (parentRow != null)
                    {
                        result = parentRow.Table as T;
                    }
                }
                else if (bindingSource.DataSource is DataTable || bindingSource.DataSource is DataView)
                {
                    // Same rule as for a nested BindingSource: a non-empty DataMember must name a
                    // child relation of the parent table, or the result is null.
                    if (string.IsNullOrEmpty(bindingSource.DataMember))
                    {
                        result = xx_DbConvert.ToDataTable<T>(bindingSource.DataSource);
                    }
                    else
                    {
                        DataTable parentDataTable = xx_DbConvert.ToDataTable<DataTable>(bindingSource.DataSource);
                        if (parentDataTable != null && parentDataTable.ChildRelations.Contains(bindingSource.DataMember))
                        {
                            result = parentDataTable.ChildRelations[bindingSource.DataMember].ChildTable as T;
                        }
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// gets a DataSet 
        /// </summary>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        public static DataSet ToDataSet(object datasource)
        {
            return datasource as DataSet;
        }
        #endregion

        #region === Enum Convertings ===

        /// <summary>
        /// appends all enumeration values of a specified type to a DataTable.
        /// </summary>
        ///
        public static DataTable EnumToDataTable(Type enumType)
        {
            return EnumToDataTable(enumType, null);
        }

        /// <summary>
        /// Creates a new xx_ListSource and passes the enum type and the name translator to its
        /// LoadEnum.
        /// </summary>
        public static xx_ListSource EnumToListSource(Type enumType, xx_ConvertEnumTranslateName translateName)
        {
            xx_ListSource xx_listSource = new xx_ListSource();

            xx_listSource.LoadEnum(enumType, translateName);

            return xx_listSource;
        }

        public static DataTable EnumToDataTable(Type enumType, xx_ConvertEnumTranslateName translateName)
        {
            DataTable table = new DataTable();

            return EnumToDataTable(enumType, translateName, table);
        }

        /// <summary>
        /// Appends one row per value from Enum.GetValues, in the order it returns them. The Name
        /// column holds the optionally translated member name, Value the number, and EnumValue the
        /// typed enum. A passed table that already has columns must have these three names, or the
        /// row indexers throw ArgumentException.
        /// </summary>
        public static DataTable EnumToDataTable(Type enumType, xx_ConvertEnumTranslateName translateName, DataTable table)
        {
            foreach (object value in Enum.GetValues(enumType))
            {
                string member = Enum.GetName(enumType, value);

                if (translateName != null)
                {
                    member = translateName(member);
                }

                // Columns are created lazily, so an enum with no members leaves a new table with
                // no columns at all.
                if(table.Columns.Count == 0)
                {
                    table.Columns.Add("Name", typeof(string));
                    table.Columns.Add("Value", Enum.GetUnderlyingType(enumType));
                    table.Columns.Add("EnumValue", enumType);
                }

                DataRow newRow = table.NewRow();
                newRow["Name"] = member;
                newRow["Value"] = value;
                newRow["EnumValue"] = value;

                table.Rows.Add(newRow);
            }

            return table;
        }
        #endregion


 
        /// <summary>
        /// Wraps each value's ToString text in item elements. For example, {1, 2} gives
        /// "&lt;items&gt;&lt;item&gt;1&lt;/item&gt;&lt;item&gt;2&lt;/item&gt;&lt;/items&gt;", and
        /// an empty array gives "&lt;items&gt;&lt;/items&gt;".
        /// </summary>
        public static string ToXmlList(Array values)
        {
            StringBuilder xml = new StringBuilder("<items>");
            foreach (object value in values)
            {
                xml.AppendFormat("<item>{0}</item>", value);
            }
            xml.Append("</items>");
            return xml.ToString();
        }

        public static byte[][] ToByteArrayChunks(Guid[] guids, int chunkSize)
        {
            // The size is raised to at least one Guid (16 bytes) and rounded down to a multiple of
            // 16. For example, 40 becomes 32 and 5 becomes 16, so each chunk holds only whole
            // Guids.
            chunkSize = Math.Max(chunkSize, Marshal.SizeOf(typeof(Guid)));
            int remainder = chunkSize % Marshal.SizeOf(typeof(Guid));
            if (remainder > 0)
                chunkSize -= remainder;
            return xx_Convert.SplitByteArray(xx_Convert.ToByteArray(guids), chunkSize);
        }

        /// <summary>
        /// Maps only exact types, so typeof(int?) and typeof(decimal), like any unlisted type, give
        /// DbType.Object.
        /// </summary>
        public static DbType TypeToDbType(Type valueType)
        {
            DbType dbType = DbType.Object;
            if (valueType == typeof(short))
            {
                dbType = DbType.Int16;
            }
            else if (valueType == typeof(int))
            {
                dbType = DbType.Int32;
            }
            else if (valueType == typeof(long))
            {
                dbType = DbType.Int64;
            }
            else if (valueType == typeof(double))
            {
                dbType = DbType.Double;
            }
            else if (valueType == typeof(float))
            {
                // float is mapped to Double, not Single.
                dbType = DbType.Double;
            }
            else if (valueType == typeof(DateTime))
            {
                dbType = DbType.DateTime;
            }
            else if (valueType == typeof(Guid))
            {
                dbType = DbType.Guid;
            }
            else if (valueType == typeof(bool))
            {
                dbType = DbType.Boolean;
            }
            else if (valueType == typeof(byte[]))
            {
                dbType = DbType.Binary;
            }
            else if (valueType == typeof(string))
            {
                dbType = DbType.String;
            }
            return dbType;
        }

        /// <summary>
        /// Empty parts drop out. For example, ("A=1", "B=2", "AND") gives "(A=1) AND (B=2)", and
        /// ("", "B=2", "AND") gives "B=2".
        /// </summary>
        public static string AddFilter(string filter, string newFilter, string expr)
        {
            if (string.IsNullOrEmpty(filter))
                return newFilter;
            if (string.IsNullOrEmpty(newFilter))
                return filter;
            return string.Format("({0}) {1} ({2})", filter, expr, newFilter);
        }

        public static string AddRangeFilter(string filter, string text, string fieldName, string expr)
        {
            return AddRangeFilter(filter, text, fieldName, expr, null);
        }

        /// <summary>
        /// The text holds alternatives separated by '|', each a single number or a min-max pair.
        /// Each parsed alternative becomes a parenthesised expression, the alternatives are ORed,
        /// and the result is joined to filter with expr. Alternatives that do not parse are
        /// ignored, and if none parses, filter comes back unchanged.
        /// </summary>
        public static string AddRangeFilter(string filter, string text, string fieldName, string expr, xx_UnitConversionBinding unitConversion)
        {
            double? minValue = null;
            double? maxValue = null;
            if (!string.IsNullOrEmpty(text))
            {
                string[] subTexts = text.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> subFilters = new List<string>();
                foreach (string subText in subTexts)
                {
                    if (ParseRangeFilter(subText, unitConversion, out minValue, out maxValue))
                    {
                        if (minValue != null && maxValue != null)
                        {
                            // A range becomes an inclusive pair of plain double comparisons, for
                            // example "[Len] >= 10 AND [Len] <= 20".
                            string subFilter = xx_DbConvert.CombineSelectExpressions(new string[] { xx_DbConvert.ToSelectExpression(fieldName, minValue.Value, ">="), xx_DbConvert.ToSelectExpression(fieldName, maxValue.Value, "<=") }, "AND");
                            subFilters.Add(string.Format("({0})", subFilter));
                        }
                        else if (minValue != null && maxValue == null)
                        {
                            // A single number becomes the tolerance-band equality that
                            // ToSelectExpression builds for doubles.
                            subFilters.Add(string.Format("({0})", xx_DbConvert.ToSelectExpression(fieldName, minValue.Value, "=")));
                        }
                    }
                }

                filter = AddFilter(filter, xx_DbConvert.CombineSelectExpressions("OR", subFilters.ToArray()), expr);
            }
            return filter;
        }

        /// <summary>
        /// Returns true with only minValue set for a single number, or with both set for a range,
        /// with min at most max. Otherwise it returns false and leaves both null.
        /// </summary>
        public static bool ParseRangeFilter(string text, xx_UnitConversionBinding unitConversion, out double? minValue, out double? maxValue)
        {
            bool ret = false;
            maxValue = minValue = null;
            if (!string.IsNullOrEmpty(text))
            {
                double? val = xx_Convert.ToNullableDouble(text);
                // When a unit conversion is given, the raw text is parsed again through it. If
                // that does not yield a boxed double, val becomes null and the range pattern is
                // tried instead.
                if (unitConversion != null && val != null)
                {
                    val = xx_DbConvert.ToNullableDouble(unitConversion.ParseValue(text, typeof(double)));
                }
                if (val != null)
                {
                    minValue = val;
                    ret = true;
                }
                else
                {
                    // Accepts two unsigned numbers, each with at most one '.' or ',' separator,
                    // split by spaces and/or one '-'. Examples are "10-20", "10 - 20" and "1,5 3".
                    // Signed numbers do not match.
                    Match match = Regex.Match(text, @"^[ ]*(?<min>[0-9]+[\.,]?[0-9]*)(?:[ ]*[\-]?[ ]*)(?<max>[0-9]+[\.,]?[0-9]*)[ ]*$");
                    if (match.Success)
                    {
                        double min = xx_Convert.ToDouble(match.Groups["min"].Value, 0);
                        double max = xx_Convert.ToDouble(match.Groups["max"].Value, 0);

                        if (unitConversion != null)
                        {
                            // With a unit conversion, each bound is parsed through it, and a bound
                            // that does not come back as a boxed double becomes 0.
                            min = xx_DbConvert.ToDouble(unitConversion.ParseValue(match.Groups["min"].Value, typeof(double)));
                            max = xx_DbConvert.ToDouble(unitConversion.ParseValue(match.Groups["max"].Value, typeof(double)));
                        }

                        // Reversed input is accepted: "20-10" yields min 10 and max 20.
                        if (max < min)
                        {
                            double temp = max;
                            max = min;
                            min = temp;
                        }

                        minValue = min;
                        maxValue = max;

                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// escapes value. used in DataView.RowFilter
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string EscapeLikeValue(string value)
        {
            // Wraps each LIKE wildcard or bracket character in brackets so it matches literally,
            // then doubles single quotes. For example, "50%" becomes "50[%]". Null gives null.
            if(value != null)
            {
                StringBuilder sb = new StringBuilder(value.Length);
                for (int i = 0; i < value.Length; i++)
                {
                    char c = value[i];
                    switch (c)
                    {
                        case '%':
                        case '*':
                        case '[':
                        case ']':
                            sb.Append("[").Append(c).Append("]");
                            break;
                        default:
                            sb.Append(c);
                            break;
                    }
                }
                return EscapeSingleQuote(sb.ToString());
            }
            else
            {
                return null;
            }
        }

        public static string EscapeSingleQuote(string value)
        {
            StringBuilder sb = null;

            if (value != null)
            {
                sb = new StringBuilder();
                for (int i = 0; i < value.Length; i++)
                {
                    char c = value[i];
                    

                    // A quote already followed by a second quote is emitted as one doubled pair,
                    // so text escaped once passes a second escape unchanged. For example, "it's"
                    // becomes "it''s" and stays "it''s". The LIKE path relies on this, since
                    // EscapeLikeValue escapes the text and ToSelectExpression escapes it again.
                    // Three quotes in a row become four.
                    if (c == '\'')
                    {
                        int nextIndex = i + 1;
                        if (nextIndex < value.Length)
                        {
                            if (value[nextIndex] == '\'')
                            {
                                i++;
                            }
                        }
                        sb.Append("''");
                    }
                    else
                    {
                        sb.Append(c);
                    }
                }
            }

            return sb != null ? sb.ToString() : null;
        }

        /// <summary>
        /// Searches only the table's string columns. A table without any gives an empty combined
        /// expression.
        /// </summary>
        public static string ToSelectLikeExpression(DataTable dataTable, string searchText)
        {
            List<string> valueMembers = new List<string>();
            foreach (DataColumn col in dataTable.Columns)
            {
                if (col.DataType == typeof(string))
                {
                    valueMembers.Add(col.ColumnName);
                }
            }
            return ToSelectLikeExpression(valueMembers.ToArray(), searchText);
        }

        public static string ToSelectLikeExpression(string searchText, params DataColumn[] dataColumns)
        {
            List<string> valueMembers = new List<string>();
            foreach(DataColumn col in dataColumns)
            {
                valueMembers.Add(col.ColumnName);
            }
            return ToSelectLikeExpression(valueMembers.ToArray(), searchText);
        }

        public static string ToSelectLikeExpression(string valueMember, string searchText)
        {
            return ToSelectLikeExpression(new string[] { valueMember }, searchText);
        }

        /// <summary>
        /// Terms separated by '+' must all match (AND), and each term may match any of the members
        /// (OR). For example, "red+blue" over Name and Code yields "([Name] LIKE '%red%' OR [Code]
        /// LIKE '%red%') AND ([Name] LIKE '%blue%' OR [Code] LIKE '%blue%')". An empty searchText
        /// returns null, not "".
        /// </summary>
        public static string ToSelectLikeExpression(string[] valueMembers, string searchText)
        {
            string result = null;

            if (!string.IsNullOrEmpty(searchText))
            {
                string[] andFilters = searchText.Split(new char[] { '+' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> andExpressions = new List<string>();
                foreach (string andFilter in andFilters)
                {
                    // Each term is trimmed and wrapped in % on both sides, so it matches anywhere
                    // in the text. A term of only spaces becomes "%%".
                    string value = string.Format("%{0}%", xx_DbConvert.EscapeLikeValue(andFilter.Trim()));
                    List<string> orExpressions = new List<string>();
                    foreach (string valueMember in valueMembers)
                    {
                        if (!string.IsNullOrEmpty(valueMember))
                        {
                            orExpressions.Add(xx_DbConvert.ToSelectExpression(valueMember, value, "LIKE"));
                        }
                    }
                    string orExpression = xx_DbConvert.CombineSelectExpressions("OR", orExpressions.ToArray());
                    if (!string.IsNullOrEmpty(orExpression))
                    {
                        andExpressions.Add(string.Format("({0})", orExpression));
                    }
                }
                result = xx_DbConvert.CombineSelectExpressions("AND", andExpressions.ToArray());
            }

            return result;
        }
    }
}
