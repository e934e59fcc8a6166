using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Globalization;
using System.Drawing;
using System.Drawing.Printing;


namespace melrorio.Settings
{
    /// <summary>
    /// Helper class that deal with parsing of different data in settings files.
    /// </summary>
	public static class xx_ParserHelper
	{
        /// <summary>
        /// Only the first character is checked, so a ';' after leading white space does not make a
        /// comment line.
        /// </summary>
        private static readonly char[] COMMENT_SIGNS = new char[] { ';' };
        /// <summary>
        /// Arrays are written with ';' and read back splitting on either ';' or ','. An element
        /// that contains either character comes back as several elements.
        /// </summary>
        private static readonly char[] ARRAY_SEP     = new char[] { ';', ',' };

        private const char SECTION_START   = '[';
        private const char SECTION_END     = ']';
        private const char SETTING_VALUE_SEP = '=';

        /// <summary>
        /// Determines whether specified line is section definition.
        /// </summary>
        /// <param name="line">The line to analize.</param>
        /// <returns><c>true</c> if line is section definition; otherwise, <c>false</c>.</returns>
        public static bool IsSectionLine(string line)
        {
            // The line is not trimmed, so " [main]" is not a section line.
            return !string.IsNullOrEmpty(line) && line[0] == SECTION_START;
        }

		/// <summary>
		/// Determines whether specified line is comment string.
		/// </summary>
		/// <param name="line">The line to analyze.</param>
		public static bool IsCommentLine(string line)
		{
            bool isComment = false;

            if (!string.IsNullOrEmpty(line))
            {
                foreach (char c in COMMENT_SIGNS)
                {
                    if (line[0] == c)
                    {
                        isComment = true;
                        break;
                    }
                }
            }

            return isComment;
		}

        /// <summary>
        /// Parses the name of the section.
        /// </summary>
        /// <param name="line">The line where to parse section name from.</param>
        /// <returns>Section name if present; <c>null</c> reference otherwise.</returns>
        public static string ParseSectionName(string line)
        {
            string name = null;
            if (IsSectionLine(line))
            {
                // The name ends at the first ']' and anything after it is ignored here.
                // "[main]width" gives "main", and "[]" gives an empty name.
                int p = line.IndexOf(SECTION_END);
                if (p == -1)
                    p = line.Length - 1;
                name = line.Substring(1, p - 1);
            }

            return name;
        }

        /// <summary>
        /// Formats the name of the section.
        /// </summary>
        /// <param name="name">The name to format.</param>
        /// <returns>Formated section name, i.e. "[name]".</returns>
        public static string FormatSectionName(string name)
        {
            // Null or empty names come back unchanged, so the default section is written without
            // brackets.
            string f = name;
            if (!string.IsNullOrEmpty(name))
            {
                f = SECTION_START + name + SECTION_END;
            }
            return f;
        }

		/// <summary>
		/// Parses the setting line into name and value pair.
		/// </summary>
		/// <param name="line">The line to analize.</param>
		/// <param name="name">Parsed name of the setting.</param>
		/// <param name="value">Parsed value of the setting.</param>
		public static void ParseSettingLine(string line, out string name, out string value)
		{
            name = null; value = null;
            
            if (!String.IsNullOrEmpty(line))
            {
                // Splits at the first '=' only, so the value may itself hold '=': "a=b=c" gives
                // name "a" and value "b=c". Neither part is trimmed, and without '=' both stay
                // null.
                int p = line.IndexOf(SETTING_VALUE_SEP);
                if (p != -1)
                {
                    name  = line.Substring(0, p);
                    value = line.Substring(p + 1);
                }
            }
		}

        /// <summary>
        /// Converts string enum type to Type object.
        /// </summary>
        /// <param name="enumType">string representation of enum type.</param>
        public static Type ParseType(string enumType)
        {
            // Type.GetType with a name that is not assembly-qualified only looks in the calling
            // assembly and mscorlib. Other loaded assemblies are scanned next, and the first one
            // that knows the name wins.
            Type type = Type.GetType(enumType);
            
            if (type == null)
            {
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = asm.GetType(enumType, false);
                    if (type != null)
                        break;
                }
            }

            return type;
        }

		/// <summary>
		/// Formats the name - value pair into valid setting line.
		/// </summary>
		/// <param name="name">The name of the setting.</param>
		/// <param name="value">The value of the setting.</param>
		public static string FormatSettingLine(string name, object value)
		{
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name cannot be null");
            }

			StringBuilder line = new StringBuilder();
            
            line.Append(name);
            line.Append(SETTING_VALUE_SEP);
            line.Append(FormatValue(value));
			
			return line.ToString();
        }

        /// <summary>
        /// Formats the specified value in string representation.
        /// </summary>
        /// <param name="value">The value to format.</param>
        /// <returns>String representation of the value.</returns>
        public static string FormatValue(object value)
        {
            string f = "";
			
			// Booleans are written as "1" or "0". Single, double and decimal use the invariant
			// culture, so the decimal point does not depend on the machine's locale.
			if (value is Boolean)
			{
				f = ((bool)value) ? "1" : "0";
			}
			else if (value is Single)
			{
                f = ((float)value).ToString(CultureInfo.InvariantCulture);
			}
			else if (value is Double)
			{
                f = ((double)value).ToString(CultureInfo.InvariantCulture);
			}
            else if (value is Decimal)
            {
                f = ((decimal)value).ToString(CultureInfo.InvariantCulture);
            }
			else if (value is String)
			{
				// Strings must be tested before IEnumerable. A string is enumerable too and would
				// otherwise be written character by character, joined by ';'.
				f = value as String;
			}
            else if (value is System.Collections.IEnumerable)
            {
                // Elements are joined with ';' and formatted recursively, so nested collections
                // are flattened: {1,{2,3}} becomes "1;2;3". An empty collection gives "".
                StringBuilder l = new StringBuilder();
                foreach (object v in value as System.Collections.IEnumerable)
                {
                    if (l.Length > 0)
                    {
                        l.Append(ARRAY_SEP[0]);
                    }
                    l.Append(FormatValue(v));
                }
                f = l.ToString();
            }
            else if (value is Brush)
            {
                f = xx_Convert.ToBrushString(value as Brush);
            }
            else if (value is Pen)
            {
                f = xx_Convert.ToPenString(value as Pen);
            }
            else if (value is Color)
            {
                f = xx_Convert.ToColorString((Color)value);
            }
			else if (value != null)
			{
				// Any other non-null value uses its own ToString, and null gives an empty string.
				f = value.ToString();
			}
            return f;
        }

		/// <summary>
		/// Formats the string with section / name pair into a single string query.
		/// </summary>
		/// <param name="section">The section name to format.</param>
		/// <param name="name">The setting name to format.</param>
		public static string FormatQuery(string section, string name)
		{
			StringBuilder query = new StringBuilder();
			
            // ("main", "width") gives "[main]width". A null or empty section gives just "width",
            // the form used for the default section.
            if (!string.IsNullOrEmpty(section))
			{
				query.AppendFormat(FormatSectionName(section));
			}
			
            query.Append(name);

			return query.ToString();
		}

        /// <summary>
        /// Parses the query line into section and name settings.
        /// </summary>
        /// <param name="line">The line to parse.</param>
        /// <param name="section">Parsed section name.</param>
        /// <param name="name">Parsed settings name.</param>
        public static void ParseQueryLine(string line, out string section, out string name)
        {
            section = null;
            name    = null;

            if (!string.IsNullOrEmpty(line))
            {
                section = ParseSectionName(line);

                if (string.IsNullOrEmpty(section))
                {
                    name = line;
                }
                else
                {
                    // Skips the two brackets: "[main]width" gives section "main" and name "width",
                    // while "[main]" alone leaves the name null.
                    if (line.Length > section.Length + 2)
                    {
                        name = line.Substring(section.Length + 2);
                    }
                }
            }
        }

        /// <summary>
        /// Parses setting line into collection of string values.
        /// </summary>
        /// <param name="line">The setting line to parse.</param>
        /// <param name="splitOptions">Array parsing options.</param>
        public static string[] ParseArray(string line, StringSplitOptions splitOptions)
        {
            string[] a = null;
            // A null or empty line gives null, not an empty array. Empty entries are kept or
            // dropped as splitOptions says.
            if (!string.IsNullOrEmpty(line))
            {
                a = line.Split(ARRAY_SEP, splitOptions);
            }
            return a;
        }

        /// <summary>
        /// Parses setting line into collection of typed values.
        /// </summary>
        /// <typeparam name="T">Type of array element.</typeparam>
        /// <param name="line">The setting line to parse.</param>
        public static T[] ParseArray<T>(string line)
        {
            // The cast holds because the array is created with element type T.
            return ParseArray(line, typeof(T)) as T[];
        }

        /// <summary>
        /// Parses setting line into array of typed elements.
        /// </summary>
        /// <param name="line">The setting line to parse.</param>
        /// <param name="elementType">Type of array element.</param>
        internal static object ParseArray(string line, Type elementType)
        {
            List<object> arrayList = new List<object>();

            xx_ValueTypeConverter typeConv = new xx_ValueTypeConverter();
            // An element type the converter does not support, or an empty line, yields an empty
            // array of that type, never null.
            if (typeConv.CanConvertTo(elementType))
            {
                if (!string.IsNullOrEmpty(line))
                {
                    // Empty entries are kept, so "1,,2" gives three elements and the converter
                    // receives an empty string for the middle one.
                    string[] splitLine = ParseArray(line, StringSplitOptions.None);
                    foreach (string str in splitLine)
                    {
                        arrayList.Add(typeConv.ConvertTo(str, elementType));
                    }
                }
            }

            Array vals = Array.CreateInstance(elementType, arrayList.Count);
            // Copying unboxes into the typed array, so every converted value must be of
            // elementType or Array.Copy throws.
            Array.Copy(arrayList.ToArray(), vals, arrayList.Count);

            return vals;
        }

        /// <summary>
        /// Parses specific option's value from setting line.
        /// </summary>
        /// <param name="line">The setting line to parse.</param>
        /// <param name="option">Option name to parse.</param>
        public static string ParseOption(string line, string option)
        {
            string value = null;
            if (!string.IsNullOrEmpty(line))
            {
                // options in line are separated with white space, so we'll do the same here as following

                string optionBegin = " " + option + "=";
                // The leading space means an option is only found after white space, never at the
                // very start of the line. The match ignores case.
                int optionPos = line.IndexOf(optionBegin, StringComparison.InvariantCultureIgnoreCase);
                if (optionPos != -1)
                {
                    int valuePos, valueBegin;
                    valueBegin = valuePos = optionPos + optionBegin.Length;
                    
                    // An option with nothing after "=" at the very end of the line gives null.
                    if (valuePos < line.Length)
                    {
                        char valueTerminator = ' ';
                        char nextChar = line[valuePos];
                        // A quoted value ends at the next quote, one in braces at the next '}',
                        // and any other at the next space or the line end. ` a="x y" b={p q} c=z`
                        // gives "x y", "p q" and "z". Braces do not nest.
                        if (nextChar == '\"')
                        {
                            valueTerminator = nextChar;
                            valueBegin++;
                        }
                        else if (nextChar == '{')
                        {
                            valueTerminator = '}';
                            valueBegin++;
                        }

                        int valueEnd = line.IndexOf(valueTerminator, valueBegin);
                        if (valueEnd == -1)
                            valueEnd = line.Length;

                        value = line.Substring(valueBegin, valueEnd - valueBegin);
                    }
                }
            }

            return value;
        }
	}
}
