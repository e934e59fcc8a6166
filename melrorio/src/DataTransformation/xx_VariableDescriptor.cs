/*
 * Adapts one stored variable to a PropertyDescriptor so a property grid can read, type and edit
 * it. Its name and attributes come from the xx_VariableMemberDescriptor passed to the base
 * constructor. Value, type, read-only state and display name are read live from the variable.
 * Writes go back through the owning collection's indexer by name rather than to the variable
 * directly.
 */
using System;
using System.ComponentModel;

namespace melrorio.DataTransformation
{
    public class xx_VariableDescriptor : PropertyDescriptor
    {
        #region Attributes

        private xx_IVariable m_variable;

        #endregion
        #region Accessors

        public xx_IVariable Variable
        {
            get
            {
                return m_variable;
            }
        }

        #endregion

        public xx_VariableDescriptor(xx_VariableMemberDescriptor varMemberdescriptor, xx_IVariable var)
          : base(varMemberdescriptor)
        {
            m_variable = var;
        }

        public override bool CanResetValue(object component)
        {
            return true;
        }

        public override Type ComponentType
        {
            get { return typeof(xx_VariableCollection); }
        }

        public override object GetValue(object component)
        {
            if (m_variable != null)
            {
                return m_variable.Value;
            }
            return null;
        }

        public override bool IsReadOnly
        {
            get { return m_variable.IsReadOnly; }
        }

        public override Type PropertyType
        {
            get
            {
                // Falls back to string when there is no variable or its value is null; otherwise
                // uses the current value's runtime type, so a variable holding 5 is typed Int32,
                // and the type can change with the value.
                Type t = typeof(string);
                if ((m_variable != null) && (m_variable.Value != null))
                {
                    t = m_variable.Value.GetType();
                }
                return t;
            }
        }

        /// <summary>
        /// Nothing is reset; the value stays as it is.
        /// </summary>
        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            // Components that are not xx_NameValueCollection are ignored; on an
            // xx_VariableCollection the indexer updates the variable's Value and raises
            // VariableChanged.
            xx_NameValueCollection oc = component as xx_NameValueCollection;
            if (oc != null)
            {
                oc[this.Name] = value;
            }
        }

        public override bool ShouldSerializeValue(object component)
        {
            // Returning false tells designers this value never needs serializing.
            return false;
        }

        public override string DisplayName
        {
            get
            {
                // Starts from the member descriptor's name, which is the key the descriptor was
                // created with.
                string displayName = base.DisplayName;

                // if variable has a localized name
                xx_IVariableLocalized localizedVar = m_variable as xx_IVariableLocalized;
                // A localized name wins only when it is non-empty: key "Rate" with DisplayName
                // "Interest rate" shows "Interest rate", while an empty DisplayName shows "Rate".
                if ((localizedVar != null) && (!String.IsNullOrEmpty(localizedVar.DisplayName)))
                {
                    displayName = localizedVar.DisplayName;
                }

                return displayName;
            }
        }

    }
}
