/*
 * Supplies the name and grid attributes for one variable, and is passed to xx_VariableDescriptor's
 * base constructor. Description, browsability and category are read from the variable.
 * CreateAttributeCollection turns the same metadata into attributes, adding each optional one only
 * when its value is not null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace melrorio.DataTransformation
{
    public class xx_VariableMemberDescriptor : MemberDescriptor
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

        public xx_VariableMemberDescriptor(String name, xx_IVariable var)
            : base(name)
        {
            m_variable = var;
        }

        public override string Description
        {
            get { return m_variable.Description; }
        }

        public override bool IsBrowsable
        {
            get { return m_variable.IsBrowsable; }
        }

        public override string Category
        {
            get { return m_variable.Category; }
        }

        protected override AttributeCollection CreateAttributeCollection()
        {
            List<Attribute> list = new List<Attribute>();
            if (list != null)
            {
                if (m_variable != null)
                {
                    // Added for every non-null variable, so a hidden variable carries
                    // Browsable(false), which property grids use to leave it out.
                    list.Add(new BrowsableAttribute(m_variable.IsBrowsable));
                    if (m_variable.Category != null)
                    {
                        list.Add(new CategoryAttribute(m_variable.Category));
                    }
                    if (m_variable.Description != null)
                    {
                        list.Add(new DescriptionAttribute(m_variable.Description));
                    }
                    if (m_variable.Editor != null)
                    {
                        // UITypeEditor is given as the editor base type, so a grid asking for a UI
                        // type editor finds this type.
                        list.Add(new EditorAttribute(m_variable.Editor, typeof(UITypeEditor)));
                    }
                }
            }
            // With no variable the array is empty, and the member has no attributes.
            return new AttributeCollection(list.ToArray());
        }
    }
}
