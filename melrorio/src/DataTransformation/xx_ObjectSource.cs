/*
 * Turns an object, or each item of an enumerable, into a name-value record. Each record holds the
 * object itself under NVC_SOURCEOBJECT plus one entry per property found by TypeDescriptor.
 * Assigning an enumerable Source creates a new enumerator for ReadNext to walk. A non-enumerable
 * source yields a single record, then null.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;


namespace melrorio.DataTransformation
{
    public class xx_ObjectSource : xx_Source
    {
        #region Members
        private object m_source;
        public object Source
        {
            get
            {
                return m_source;
            }
            set
            {
                m_source = value;
                // Any IEnumerable is walked item by item; a string, for example, yields its
                // characters.
                IEnumerable objectList = m_source as IEnumerable;
                if (objectList != null)
                {
                    m_enumerator = objectList.GetEnumerator();
                }
            }
        }

        private IEnumerator m_enumerator;

        public const string NVC_SOURCEOBJECT = "source_object";

        /// <summary>
        /// Lets a non-enumerable source be returned only on the first ReadNext.
        /// </summary>
        private bool m_object = true;
        #endregion Members
        #region Constructors
        public xx_ObjectSource(object source)
        {
            Source = source;
        }
        #endregion Constructors
        #region Methods
        public override xx_NameValueCollection ReadNext()
        {
            xx_NameValueCollection ret = null;
            object currentObject = null;

            if (m_enumerator != null)
            {
                // Null items are skipped. When the enumerator runs out, the method returns null.
                while (currentObject == null && m_enumerator.MoveNext())
                {
                    currentObject = m_enumerator.Current;
                }
            }
            else if (m_object)
            {
                currentObject = m_source;
                m_object = false;
            }

            if (currentObject != null)
            {
                ret = new xx_NameValueCollection();
                // The object itself is added first, then its property values in descriptor order.
                ret.Add(NVC_SOURCEOBJECT, currentObject);

                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(currentObject);
                foreach (PropertyDescriptor pd in properties)
                {
                    object value = pd.GetValue(currentObject);
                    ret.Add(pd.Name, value);
                }
            }

            return ret;
        }
        #endregion Methods
    }
}
