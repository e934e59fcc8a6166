using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace melrorio {
    /// <summary>
    /// Data binding helper. Provides tools to access datasource and datamember.
    /// </summary>
    public class xx_DataBindingHelper {

        #region member variables
        /// <summary>
        /// m_list stays null when the source resolves to a single object. m_props is never null
        /// once the constructor finishes.
        /// </summary>
        private object m_dataSource;
        private string m_dataMember;
        private object m_listObject;
        private IList m_list;
        private PropertyDescriptorCollection m_props;
        #endregion

        /// <summary>
        /// The datamember type determines the method of search when using the FindDataSourceItem method.
        /// </summary>
        public enum xx_SearchMode
        {
            /// <summary>
            /// Value EXACT MATCH (all lower case compare)
            /// </summary>
            ExactMatch = 1,
            /// <summary>
            /// Value StartsWith (<newvalue>.StartsWith(<searchvalue>) is true)
            /// </summary>
            StartsWith = 2,
            /// <summary>
            /// Value Contains (<newvalue>.Contains(<searchvalue>) is true)
            /// </summary>
            Contains = 4,
            /// <summary>
            /// Combines all three flags (1 | 2 | 4).
            /// </summary>
            All = 7
        }

        /// <summary>
        /// Initalizes a new xx_DataBindingHelper with the given data source and datamember.
        /// </summary>
        /// <param name="dataSource">DataSource</param>
        /// <param name="dataMember">Datamember</param>
        public xx_DataBindingHelper(object dataSource, string dataMember) {
            m_dataSource = dataSource;
            m_dataMember = dataMember;
            m_list = null;

            // A failure here is logged, not thrown, and the helper then acts as an empty source.
            try {
                m_listObject = ListBindingHelper.GetList(m_dataSource, m_dataMember);
                if(m_listObject is IList) {
                    m_list = (IList)m_listObject;
                }

                if(m_listObject != null) {
                    m_props = ListBindingHelper.GetListItemProperties(m_listObject);
                }
            } catch(Exception e) {
                xx_Debug.Fail("Unable to get list object from datasource", 15100, e);
            }

            // An empty collection lets later Find calls run without null checks.
            if(m_props == null) {
                m_props = new PropertyDescriptorCollection(new PropertyDescriptor[] { });
            }
        }

        /// <summary>
        /// Gets the list count
        /// </summary>
        public int Count {
            get {
                // Zero whenever the source is not a list.
                int count = 0;
                
                if(m_list != null) {
                    count = m_list.Count;
                }
                
                return count;
            }
        }

        /// <summary>
        /// Gets a list item
        /// </summary>
        /// <returns>List item or null</returns>
        /// <remarks>If list index is -1 and the datasource is not a list; the datasource object is returned</remarks>
        public object GetListItem(int rowIndex) {
            object obj = null;

            try {
                // Index -1 on a list, or any index outside 0..Count-1, yields null.
                if(rowIndex != -1 && m_list != null && m_props != null) {
                    if(rowIndex >= 0 && rowIndex < m_list.Count) {
                        obj = m_list[rowIndex];
                    }
                } else if(rowIndex == -1 && m_list == null) {
                    // With -1 and no list, the source object itself is the item. The nested lookup
                    // in GetValue relies on this.
                    obj = m_listObject;
                }
            } catch(Exception e) {
                xx_Debug.Fail(string.Format("Unable to get list item object at index {0}", rowIndex), 15103, e);
            }

            return obj;
        }

        #region Underlying type

        /// <summary>
        /// Gets the underlying type of a value member.
        /// </summary>
        /// <param name="valueMember">Value member name</param>
        /// <returns>Type of value member</returns>
        /// <remarks>Enums might return the string/object type instead of the enums actual integer type</remarks>
        public Type GetUnderlyingType(string valueMember) {
            Type type = null;

            if(!string.IsNullOrEmpty(valueMember)) {
                try {
                    // Property names are matched ignoring case.
                    PropertyDescriptor propDesc = m_props.Find(valueMember, true);
                    if(propDesc != null) {
                        type = propDesc.PropertyType;
                    }
                } catch(Exception e) {
                    xx_Debug.Fail(string.Format("Unable to get underlying type of {0}", valueMember), 15104, e);
                }
            }

            return type;
        }
        #endregion

        /// <summary>
        /// Gets a value member value at given index
        /// </summary>
        /// <param name="rowIndex">List item index</param>
        /// <param name="valueMember">Value member</param>
        /// <returns>Value member value or null</returns>
        public object GetValue(int rowIndex, string valueMember) {
            object value = null;

            object obj = GetListItem(rowIndex);
            if(!string.IsNullOrEmpty(valueMember)) {
                try {
                    if(obj != null) {
                        // A dotted member such as "Address.City" is split at the first dot.
                        // "Address" is read from this item and "City" is resolved on its value, so
                        // "A.B.C" is handled as "A" and then "B.C".
                        int dotIndex = valueMember.IndexOf('.');
                        string subMember = null;
                        if(dotIndex >= 0 && dotIndex < valueMember.Length) {
                            subMember = valueMember.Substring(dotIndex + 1, valueMember.Length - dotIndex - 1);
                            valueMember = valueMember.Substring(0, dotIndex);
                        }

                        PropertyDescriptor propDesc = m_props.Find(valueMember, true);
                        if(propDesc != null) {
                            value = propDesc.GetValue(obj);
                        }

                        if(value != null && !string.IsNullOrEmpty(subMember)) {
                            // The value is wrapped as its own source and read at index -1. If it
                            // is seen as a list, that returns null and the path ends there.
                            xx_DataBindingHelper submemberHelper = new xx_DataBindingHelper(value, null);
                            value = submemberHelper.GetValue(-1, subMember);
                        }
                    }
                } catch(Exception e) {
                    xx_Debug.Fail(string.Format("Unable to get value {0} at index {1}", valueMember, rowIndex), 15101, e);
                }
            }

            return value;
        }

        /// <summary>
        /// Gets the property count of listed objects
        /// </summary>
        /// <returns>Count of value members</returns>
        public int GetPropertyCount() {
            int count = 0;

            if(m_props != null) {
                count = m_props.Count;
            }

            return count;
        }

        /// <summary>
        /// Gets a property name at position propertyIndex
        /// </summary>
        /// <param name="propertyIndex">Position</param>
        /// <returns>Property name or null if not found</returns>
        public string GetPropertyName(int propertyIndex) {
            string name = null;
            if(m_props != null && propertyIndex >= 0 && propertyIndex < m_props.Count) {
                name = m_props[propertyIndex].Name;
            }
            return name;
        }

        /// <summary>
        /// Sets a value member value at given index
        /// </summary>
        /// <param name="rowIndex">List item index</param>
        /// <param name="valueMember">Value member</param>
        /// <param name="value">Value</param>
        /// <returns>Indicates whether or not the item was set</returns>
        public bool SetValue(int rowIndex, string valueMember, object value) {
            bool set = false;
            
            object obj = GetListItem(rowIndex);
            try {
                if(obj != null) {
                    
                    // Unlike GetValue, dotted member paths are not split here.
                    PropertyDescriptor propDesc = m_props.Find(valueMember, true);
                    if(propDesc != null) {

                        // Data rows take DBNull.Value rather than null for an empty column.
                        if(obj is DataRowView && value == null) {
                            value = DBNull.Value;
                        }

                        propDesc.SetValue(obj, value);
                        set = true;
                    }
                }
            } catch(Exception e) {
                xx_Debug.Fail(string.Format("Unable to set value {0} at index {1}", valueMember, rowIndex), 15102, e);
            }

            return set;
        }

        /// <summary>
        /// Unboxes an enum to its integral type so it can equal a plain number. For example, an
        /// int-based enum with value 2 then equals a boxed int 2. Enums based on byte or sbyte are
        /// returned unchanged.
        /// </summary>
        private static object ConvertToUnderlyingType(object value) {
            object operand = value;

            if(value != null) {
                Type valueType = value.GetType();

                //If the property is an enum, change the type to its underlying type
                if(valueType.IsEnum) {
                    Type underlyingType = Enum.GetUnderlyingType(valueType);

                    if(underlyingType == typeof(int)) {
                        operand = (int)value;
                    } else if(underlyingType == typeof(long)) {
                        operand = (long)value;
                    } else if(underlyingType == typeof(short)) {
                        operand = (short)value;
                    } else if(underlyingType == typeof(uint)) {
                        operand = (uint)value;
                    } else if(underlyingType == typeof(ulong)) {
                        operand = (ulong)value;
                    } else if(underlyingType == typeof(ushort)) {
                        operand = (ushort)value;
                    }
                }
            }

            return operand;
        }

        /// <summary>
        /// Finds a datasource item which value member property matches the provided value.
        /// </summary>
        /// <param name="value">Value to compare to</param>
        /// <param name="valueMember">Value member to compare to</param>
        /// <param name="mode">Mode of search</param>
        /// <returns>Index of item</returns>
        public int FindDataSourceItem(object value, string valueMember, xx_SearchMode mode) {
            // Returns the first matching index. It returns -1 when nothing matches, the member is
            // empty, or the source is not a list.
            int rowIndex = -1;

            if(!string.IsNullOrEmpty(valueMember) && m_list != null) {
                for(int i = 0; i < m_list.Count; i++) {
                    bool isMatch = false;

                    value = ConvertToUnderlyingType(value);
                    object operand = ConvertToUnderlyingType(GetValue(i, valueMember));

                    // ExactMatch alone compares the typed values with Equals, so 1 and "1" differ,
                    // and so do "Ab" and "ab".
                    if(mode == xx_SearchMode.ExactMatch && object.Equals(operand, value)) {
                        isMatch = true;

                    } else if(mode != xx_SearchMode.ExactMatch) {
                        string srcValue = "";
                        string dstValue = "";

                        if(value is string) {
                            srcValue = (string)value;
                        } else {
                            srcValue = string.Format("{0}", value);
                        }

                        if(operand is string) {
                            dstValue = (string)operand;
                        } else {
                            dstValue = string.Format("{0}", operand);
                        }

                        if(!string.IsNullOrEmpty(srcValue) && !string.IsNullOrEmpty(dstValue)) {
                            srcValue = srcValue.ToLowerInvariant();
                            dstValue = dstValue.ToLowerInvariant();

                            // The flags are tried in the order exact, prefix, substring. For value
                            // "ab", the item "xAbc" matches only through Contains.
                            if((mode & xx_SearchMode.ExactMatch) == xx_SearchMode.ExactMatch && string.Equals(srcValue, dstValue)) {
                                isMatch = true;
                            } else if((mode & xx_SearchMode.StartsWith) == xx_SearchMode.StartsWith && dstValue.StartsWith(srcValue)) {
                                isMatch = true;
                            } else if((mode & xx_SearchMode.Contains) == xx_SearchMode.Contains && dstValue.Contains(srcValue)) {
                                isMatch = true;
                            }
                        }
                    }

                    if(isMatch) {
                        rowIndex = i;
                        break;
                    }
                }
            }
            return rowIndex;
        }
    }
}
