/*
 * Layout directions, fixed explicitly at 0 to 3 so the numbers survive reordering.
 */
namespace albelix.Xml
{
	public enum LayoutSide
	{
		LeftToRight = 0,
		RightToLeft = 1,
		Middle = 2,
		MiddlePlate = 3
	}
}
