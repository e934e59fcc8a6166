// Namespaces xx_DataRow.cs imports; it uses nothing from them.
namespace melrorio.Lookup { }
namespace melrorio.Formatting { }
namespace melrorio.Controls { }
namespace melrorio.Adapters { }
namespace melrorio.Model.Cultures { }
