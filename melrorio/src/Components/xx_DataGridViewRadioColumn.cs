/*
 * A DataGridView column whose cells are xx_DataGridViewRadioCell. Its CanBeToggled flag, read by
 * each cell through CanCellBeToggled, decides whether clicking an already checked cell unchecks
 * it. The flag defaults to false.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace melrorio.Components
{
	#region xx_DataGridViewRadioColumn

	public class xx_DataGridViewRadioColumn : DataGridViewColumn
	{
		private bool m_canBeToggled;

		public xx_DataGridViewRadioColumn() : base(new xx_DataGridViewRadioCell())
		{
			m_canBeToggled = false;
		}

		/// <summary>
		/// Base Clone does not know about m_canBeToggled, so the flag is copied to the clone here.
		/// </summary>
		public override object Clone()
		{
			xx_DataGridViewRadioColumn column = (xx_DataGridViewRadioColumn)base.Clone();
			column.m_canBeToggled = m_canBeToggled;
			return column;
		}

		public bool CanBeToggled
		{
			get { return m_canBeToggled; }
			set { m_canBeToggled = value; }
		}

		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			// The check passes when the value's runtime type is xx_DataGridViewRadioCell or one of
			// its base types; a subclass of the radio cell fails and throws.
			set
			{
				// Ensure that the cell used for the template is a radio cell.
				if (value != null &&
					!value.GetType().IsAssignableFrom(typeof(xx_DataGridViewRadioCell)))
				{
					throw new InvalidCastException("Must be a DataGridViewRadioCell");
				}
				base.CellTemplate = value;
			}
		}

		#region Overrides

		protected override void OnDataGridViewChanged()
		{
			base.OnDataGridViewChanged();

			if (this.DataGridView != null)
			{
				this.DataGridView.CellEndEdit += new DataGridViewCellEventHandler(OnCellEndEdit);
			}
		}

		private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
		}

		#endregion // Overrides
    }

	#endregion // xx_DataGridViewRadioColumn
}
