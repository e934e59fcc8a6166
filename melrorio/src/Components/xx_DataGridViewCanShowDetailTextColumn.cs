/*
 * A text-and-icon column that shows only the zoom image, as its highlight icon, so the image
 * appears on the hovered row alone. Clicking and highlighting are allowed on every row, read-only
 * ones included, and highlighting does not depend on the pointer position.
 */
namespace melrorio.Components
{
	public class xx_DataGridViewCanShowDetailTextColumn : xx_DataGridViewTextAndIconColumn
	{
		public xx_DataGridViewCanShowDetailTextColumn()
		{
			base.HighLightIcon = xx_Translate.Images.Zoom16x16;
		}
		protected override bool CanClickIcon(System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			return true;
		}
		protected override bool CanHighLightIcon(System.Windows.Forms.DataGridViewCellMouseEventArgs e, xx_GeRectangle iconRect, xx_GePoint3d mousePoint)
		{
			return true;
		}
	}
}
