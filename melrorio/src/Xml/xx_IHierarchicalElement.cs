using System.Xml;
using System.Linq;
using System.Windows.Forms;

namespace melrorio.Xml
{
    /// <summary>
    /// represents a hierachcial element of an XML element
    /// </summary>
    public interface xx_IHierarchicalElement
    {
        /// <summary>
        /// The parent element
        /// </summary>
        object Parent { get; }
        /// <summary>
        /// Gets the element name (if available)
        /// </summary>
        string ElementName { get; }
        /// <summary>
        /// attaches to a parent object
        /// </summary>
        /// <param name="parent"></param>
        void Attach(object parent);

        /// <summary>
        /// detach itself from the parent
        /// </summary>
        void Detach();
    }
}
