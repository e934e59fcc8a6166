namespace melrorio.Interop
{
	public enum BrushEditType
	{
		Solid,
		Hatch,
		Bitmap
	}
}
