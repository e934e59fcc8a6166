#region

using System;
using System.Text;

#endregion

namespace melrorio.Settings
{
    /// <summary>
    /// Represents the value behind a setting key.
    /// </summary>
    public class xx_Value
    {
        /// <summary>
        /// Name of the setting key
        /// </summary>
        private string m_name;

        /// <summary>
        /// Value of the setting.
        /// </summary>
        private object m_value;

        /// <summary>
        /// Section that contains the setting.
        /// </summary>
        private xx_Section m_section;

        /// <summary>
        /// Initializes a new instance of the <b>xx_Value</b> class.
        /// </summary>
        /// <param name="section">The section that this value is stored in</param>
        /// <param name="name">Name of the setting key that this value is bound to.</param>
        public xx_Value(xx_Section section, string name)
        {
            if (section == null)
            {
                throw new ArgumentNullException("section cannot be null");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name cannot be null");
            }

            m_section = section;
            m_name = name;
            m_value = null;
        }

        /// <summary>
        /// Gets the section that defines this value.
        /// </summary>
        public xx_Section Section
        {
            get { return m_section; }
        }

        /// <summary>
        /// Gets the full name of the value.
        /// </summary>
        public string FullName
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(xx_ParserHelper.FormatSectionName(m_section.Name));
                sb.Append(m_name);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Gets the name of the key that identifies the setting.
        /// </summary>
        public string Name
        {
            get { return m_name; }
        }

        /// <summary>
        /// Gets or sets the value of the setting.
        /// </summary>
        public object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Converts the value of the setting to the given type.
        /// </summary>
        /// <param name="defaultValue">Value returned when the conversion is not possible.</param>
        /// <returns>The converted value or <paramref name="defaultValue"/>.</returns>
        public T As<T>(T defaultValue)
        {
            return (T)As(typeof(T), defaultValue);
        }

        /// <summary>
        /// Converts the value of the setting to the given type.
        /// </summary>
        /// <param name="type">Target type of the conversion.</param>
        /// <param name="defaultValue">Value returned when the conversion is not possible.</param>
        /// <returns>The converted value or <paramref name="defaultValue"/>.</returns>
        internal object As(Type type, object defaultValue)
        {
            object result = defaultValue;
            if (m_value != null)
            {
                xx_ValueTypeConverter converter = new xx_ValueTypeConverter();
                if (converter.CanConvertTo(type))
                {
                    object converted = converter.ConvertTo(m_value, type);
                    if (converted != null)
                    {
                        result = converted;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Parses the value of the setting as an array of the given element type.
        /// </summary>
        /// <returns>The parsed array.</returns>
        public T[] AsArray<T>()
        {
            return AsArray(typeof(T)) as T[];
        }

        /// <summary>
        /// Parses the value of the setting as an array of the given element type.
        /// </summary>
        /// <param name="elementType">Type of the array elements.</param>
        /// <returns>The parsed array.</returns>
        internal object AsArray(Type elementType)
        {
            string stringValue = null;
            if (m_value is string)
            {
                stringValue = (string)m_value;
            }
            else if (m_value != null)
            {
                stringValue = this.As<string>(string.Empty);
            }
            return xx_ParserHelper.ParseArray(stringValue, elementType);
        }

        /// <summary>
        /// Tells whether the name of the setting matches the given pattern. The
        /// pattern consists of sequences of characters separated by asterisk (*).
        /// The wildcard matching ignores character casing.
        /// </summary>
        /// <param name="settingPattern">Setting name pattern with optional wildcards (*).</param>
        public bool Matches(string settingPattern)
        {
            if (settingPattern == null)
            {
                throw new System.ArgumentNullException("settingPattern");
            }

            string thisSettingName = xx_Settings.CreateSafeComparisonString(Name);
            return settingPattern == "*" || xx_String.WildcardMatch(thisSettingName, settingPattern);
        }
    }
}
