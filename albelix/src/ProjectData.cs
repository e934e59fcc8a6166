using melrorio.Xml;

namespace albelix.Xml
{
    /// <summary>
    /// The project data of a layoutplan: named values
    /// </summary>
    [xx_ElementName("projectdata")]
    public class ProjectData : Attributes
    {
    }
}
