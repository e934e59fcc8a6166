/*
 * Builds grid descriptors for variables: each Add pairs a member descriptor carrying the name and
 * attributes with a property descriptor for the same variable, then appends it to the collection.
 */
using System.ComponentModel;

namespace melrorio.DataTransformation
{
    public class xx_VariableDescriptorCollection : PropertyDescriptorCollection
    {
        public xx_VariableDescriptorCollection(PropertyDescriptor[] properties)
            : base(properties)
        {
        }

        public virtual void Add(string name, xx_IVariable var)
        {
            xx_VariableMemberDescriptor vmd = new xx_VariableMemberDescriptor(name, var);
            if (vmd != null)
            {
                xx_VariableDescriptor vd = new xx_VariableDescriptor(vmd, var);
                base.Add(vd);
            }
        }
    }
}
