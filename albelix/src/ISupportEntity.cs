using System;
using System.Runtime.InteropServices;

namespace albelix.Xml
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid(ComGuids.GUID_ISUPPORTENTITY)]
	public interface ISupportEntity : ICargoEntity
	{
	}
}
