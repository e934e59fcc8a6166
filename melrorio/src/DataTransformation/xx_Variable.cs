/*
 * Holds one value together with the metadata a property grid uses to show it: visibility,
 * read-only state, category, description, editor type and display name, plus table, display member
 * and value member settings. Each constructor forwards to the next with one more default argument,
 * ending in the six-argument one that sets the fields. xx_VariableCollection wraps plain values in
 * this class, and the descriptor classes read its metadata when building grid properties.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace melrorio.DataTransformation
{
    /// <summary>
    /// Variable. Useful to give complementary informations
    /// about the value that it holds.
    /// </summary>
    public class xx_Variable : xx_IVariable, xx_IVariableLocalized
    {
        #region Variable Members

        /// <summary>
        /// Held as object so any type fits; xx_VariableDescriptor reports the runtime type of this
        /// value as the property type.
        /// </summary>
        private object m_value;
        /// <summary>
        /// Defaults to false through the constructor chain, so a variable built with fewer than two
        /// arguments gets Browsable(false) in its attributes.
        /// </summary>
        private bool m_isBrowsable;
        private string m_description;
        private bool m_isReadOnly;
        private string m_category;
        private Type m_editor;
        /// <summary>
        /// Table, display member, value member and display name are never set by a constructor and
        /// stay null until assigned through their properties.
        /// </summary>
        private object m_table;
        private string m_displayMember;
        private string m_valueMember;
        private string m_displayName;

        #endregion

        #region Constructors

        /// <summary>
        /// Value null, hidden, writable, empty category and description, no editor.
        /// </summary>
        public xx_Variable()
            : this(null)
        { }

        public xx_Variable(object val)
            : this(val, false)
        { }

        public xx_Variable(object val, bool visible)
            : this(val, visible, false)
        { }

        public xx_Variable(object val, bool visible, bool isreadonly)
            : this(val, visible, isreadonly, "")
        { }

        public xx_Variable(object val, bool visible, bool isreadonly, string category)
            : this(val, visible, isreadonly, category, "")
        { }

        /// <summary>
        /// Editor defaults to null, so no EditorAttribute is produced for the variable.
        /// </summary>
        public xx_Variable(object val, bool visible, bool isreadonly, string category, string desc)
            : this(val, visible, isreadonly, category, desc, null)
        { }

        /// <summary>
        /// Sets the value and five metadata fields; the other four fields stay null.
        /// </summary>
        public xx_Variable(object val, bool visible, bool isreadonly, string category, string desc, Type editor)
        {
            this.m_value = val;
            this.m_isBrowsable = visible;
            this.m_isReadOnly = isreadonly;
            this.m_description = desc;
            this.m_category = category;
            this.m_editor = editor;
        }

        #endregion
        #region Accessors

        /// <summary>
        /// Value Member.
        /// </summary>
        public string ValueMember
        {
            get
            {
                return this.m_valueMember;
            }
            set
            {
                this.m_valueMember = value;
            }
        }

        /// <summary>
        /// Display Member.
        /// </summary>
        public string DisplayMember
        {
            get
            {
                return this.m_displayMember;
            }
            set
            {
                this.m_displayMember = value;
            }
        }

        /// <summary>
        /// Table.
        /// </summary>
        public object Table
        {
            get
            {
                return this.m_table;
            }
            set
            {
                this.m_table = value;
            }
        }

        /// <summary>
        /// Editor.
        /// </summary>
        public Type Editor
        {
            // xx_VariableMemberDescriptor wraps this type in an EditorAttribute with UITypeEditor
            // as the editor base type.
            get
            {
                return this.m_editor;
            }
            set
            {
                this.m_editor = value;
            }
        }

        /// <summary>
        /// Category for properties grid.
        /// </summary>
        public string Category
        {
            // An empty string, the constructor default, still produces a CategoryAttribute; only
            // null leaves it out.
            get
            {
                return m_category;
            }
            set
            {
                m_category = value;
            }
        }

        /// <summary>
        /// Readonly ?
        /// </summary>
        public bool IsReadOnly
        {
            // Read by xx_VariableDescriptor.IsReadOnly; assigning through xx_VariableCollection's
            // indexer does not consult this flag.
            get
            {
                return m_isReadOnly;
            }
            set
            {
                m_isReadOnly = value;
            }
        }

        /// <summary>
        /// Description for properties grid.
        /// </summary>
        public string Description
        {
            // As with Category, only null suppresses the DescriptionAttribute; an empty string
            // still yields one.
            get
            {
                return this.m_description;
            }
            set
            {
                this.m_description = value;
            }
        }

        /// <summary>
        /// Visible ?
        /// </summary>
        public bool IsBrowsable
        {
            get
            {
                return this.m_isBrowsable;
            }
            set
            {
                this.m_isBrowsable = value;
            }
        }

        /// <summary>
        /// Value.
        /// </summary>
        public object Value
        {
            // Setting Value here raises no event; VariableChanged is raised only by
            // xx_VariableCollection's indexer setter.
            get
            {
                return this.m_value;
            }
            set
            {
                this.m_value = value;
            }
        }

        /// <summary>
        /// Display name for properties grid.
        /// </summary>
        public string DisplayName
        {
            // When null or empty, xx_VariableDescriptor shows the variable's key instead.
            get
            {
                return m_displayName;
            }
            set
            {
                m_displayName = value;
            }
        }

        #endregion
    }
}
