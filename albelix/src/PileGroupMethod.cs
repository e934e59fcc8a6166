/*
 * Only Neighbor, valued 1, exists; a default 0 value names no method.
 */
namespace albelix.Xml
{
	public enum PileGroupMethod
	{
		Neighbor = 1
	}
}
