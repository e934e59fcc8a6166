using System.Collections.Specialized;

namespace melrorio.DataTransformation
{
    /// <summary>
    /// A collection of data fields.
    /// </summary>
    public class xx_NameValueCollection : NameObjectCollectionBase
    {
        #region Constructors
        /// <summary>
        /// Create a new instance.
        /// </summary>
        public xx_NameValueCollection()
        { }

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="capacity"> Initial capacity of the collection. </param>
        public xx_NameValueCollection(int capacity)
            : base(capacity)
        { }

        #endregion
        #region Methods

        /// <summary>
        /// Add a key/value couple.
        /// </summary>
        /// <param name="key"> Key of the item. </param>
        /// <param name="val"> Value of the item. </param>
        public virtual void Add(string key, object val)
        {
            // BaseSet overwrites the value of an existing key instead of adding a second entry, so
            // two Adds with one key keep only the last value. Keys are compared case-insensitively
            // by default.
            BaseSet(key, val);
        }

        /// <summary>
        /// Add a flow.
        /// </summary>
        /// <param name="flow"> flow. </param>
        public virtual void Add(xx_Flow flow)
        {
            // The flow is keyed by its Name; a null flow throws here.
            BaseSet(flow.Name, flow);
        }

        #endregion
        #region Accessor

        /// <summary>
        /// Indexer.
        /// </summary>
        /// <param name="key"> Key of an item. </param>
        /// <returns> Value of an item. </returns>
        public virtual object this[string key]
        {
            get
            {
                // Returns null both for a missing key and for a key stored with a null value.
                return BaseGet(key);
            }
            set
            {
                BaseSet(key, value);
            }
        }

        /// <summary>
        /// Check for keys in the collection.
        /// </summary>
        public bool HasKeys
        {
            get
            {
                return BaseHasKeys();
            }
        }

        /// <summary>
        /// Clear the collection.
        /// </summary>
        public void Clear()
        {
            BaseClear();
        }

        #endregion
    }
}
