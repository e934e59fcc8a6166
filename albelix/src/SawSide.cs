/*
 * Saw side choices with Left as 0, so a default SawSide value reads as Left.
 */
namespace albelix.Xml
{
	public enum SawSide
	{
		Left = 0,
		Right = 1
	}
}
