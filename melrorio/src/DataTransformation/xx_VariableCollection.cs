/*
 * Stores named variables and exposes them to property grids as if each were a property of the
 * collection. The Add overloads wrap plain values in xx_Variable with default metadata and store
 * them under the key. The indexer reads and writes the wrapped Value rather than the stored
 * object, and a successful write raises VariableChanged. GetProperties builds one descriptor per
 * key, and those descriptors write back through the indexer, so edits made in a grid raise the
 * event too.
 */
using System;
using System.ComponentModel;
namespace melrorio.DataTransformation
{
    /// <summary>
    /// A collection of variables.
    /// </summary>
    public class xx_VariableCollection : xx_NameValueCollection, ICustomTypeDescriptor
    {
        public delegate void VariableChangedDelegate(string key, object var);

        public event VariableChangedDelegate VariableChanged;

        /// <summary>
        /// Called when a variable has chnaged.
        /// </summary>
        /// <param name="key"> Key of the variable. </param>
        /// <param name="var"> Variable. </param>
        protected virtual void OnVariableChanged(string key, object var)
        {
            if (VariableChanged != null)
            {
                VariableChanged(key, var);
            }
        }

        #region Accessor

        /// <summary>
        /// Indexer.
        /// </summary>
        /// <param name="key"> Key of an item. </param>
        /// <returns> Valeur d'un élément. </returns>
        public override object this[string key]
        {
            get
            {
                return GetVariableValue(key);
            }
            set
            {
                // A missing key or an entry that is not an xx_IVariable is ignored: nothing is
                // stored and no event fires, so the indexer can never create a new entry.
                xx_IVariable var = GetVariable(key);
                if (var != null)
                {
                    var.Value = value;
                    // Handlers receive the new value, not the variable object.
                    OnVariableChanged(key, value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns null both for a missing key and for an entry whose object does not implement
        /// xx_IVariable.
        /// </summary>
        public xx_IVariable GetVariable(string key)
        {
            return BaseGet(key) as xx_IVariable;
        }

        /// <summary>
        /// Returns null for a missing key, a non-variable entry or a variable whose Value is null;
        /// callers cannot tell these cases apart.
        /// </summary>
        public object GetVariableValue(string key)
        {
            object value = null;

            xx_IVariable varIdentifier = BaseGet(key) as xx_IVariable;
            if (varIdentifier != null)
            {
                value = varIdentifier.Value;
            }

            return value;
        }

        /// <summary>
        /// Stores the variable object itself; the base Add uses BaseSet, so an existing key has its
        /// entry replaced rather than duplicated.
        /// </summary>
        public virtual void Add(string key, xx_IVariable var)
        {
            base.Add(key, var);
        }

        /// <summary>
        /// Overrides the base so a plain value is wrapped instead of stored raw; for example
        /// Add("Rate", 5) stores a hidden, writable xx_Variable whose Value is 5.
        /// </summary>
        public override void Add(string key, object val)
        {
            Add(key, val, false);
        }

        public void Add(string key, object val, bool visible)
        {
            Add(key, val, visible, false);
        }

        public void Add(string key, object val, bool visible, bool isreadonly)
        {
            Add(key, val, visible, isreadonly, "");
        }

        public void Add(string key, object val, bool visible, bool isreadonly, string category)
        {
            Add(key, val, visible, isreadonly, category, "");
        }

        public void Add(string key, object val, bool visible, bool isreadonly, string category, string desc)
        {
            Add(key, val, visible, isreadonly, category, desc, null);
        }

        public void Add(string key, object val, bool visible, bool isreadonly, string category, string desc, Type editor)
        {
            xx_Variable var = new xx_Variable(val, visible, isreadonly, category, desc, editor);
            // The cast binds the call to Add(string, xx_IVariable), which stores the variable as
            // it is rather than wrapping it in a second xx_Variable.
            Add(key, (xx_IVariable)var);
        }

        #region ICustomTypeDescriptor Members

        /// <summary>
        /// Passing true skips this custom descriptor, so the lookup reads the type's own attributes
        /// instead of calling back into this method.
        /// </summary>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return null;
        }

        public string GetComponentName()
        {
            return null;
        }

        public TypeConverter GetConverter()
        {
            return null;
        }

        public EventDescriptor GetDefaultEvent()
        {
            return null;
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return null;
        }

        public object GetEditor(Type editorBaseType)
        {
            return null;
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return new EventDescriptorCollection(null);
        }

        public EventDescriptorCollection GetEvents()
        {
            return new EventDescriptorCollection(null);
        }

        /// <summary>
        /// The attribute filter is ignored, so the same full set comes back whatever attributes the
        /// caller asks for.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return GetProperties();
        }

        /// <summary>
        /// Starts from an empty descriptor array and adds one descriptor per key in the
        /// collection's key order; a key whose entry is not a variable gets a descriptor with a
        /// null variable.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            xx_VariableDescriptorCollection infos = null;

            xx_IVariable var;
            PropertyDescriptor[] props = new PropertyDescriptor[0];
            if (props != null)
            {
                infos = new xx_VariableDescriptorCollection(props);
                if (infos != null)
                {
                    foreach (string key in this.Keys)
                    {
                        var = GetVariable(key);
                        infos.Add(key, var);
                    }
                }
            }

            return infos;
        }

        /// <summary>
        /// Returning the collection makes it the component that descriptors receive, so SetValue
        /// writes back through this indexer.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion
    }
}
