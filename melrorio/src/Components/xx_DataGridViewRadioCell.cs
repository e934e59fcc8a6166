using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace melrorio.Components
{
	#region xx_DataGridViewRadioCell

	public class xx_DataGridViewRadioCell : DataGridViewCell, IDataGridViewEditingCell
	{
		private RadioButton m_button = null;

		// editing cell value (bool | string) must be copied in case cell is not in edit mode
		private object m_editingCellFormattedValue = null;

		// flag to check wether value has been changed
		private bool m_editingCellValueChanged = false;

		public xx_DataGridViewRadioCell()
			: base()
		{
			m_button = null;
			m_editingCellValueChanged = false;
			m_editingCellFormattedValue = false;
		}

		#region overrides

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle) { }

		public override Type EditType
		{
			get { return null; }
		}

		public override Type ValueType
		{
			get { return typeof(bool); }
		}

		public override object DefaultNewRowValue
		{
			get { return false; }
		}

		public override Type FormattedValueType
		{
			get { return typeof(bool); }
		}

		#endregion

		#region IDataGridViewEditingCell

		public object EditingCellFormattedValue
		{
			get { return m_editingCellFormattedValue; }
			set { m_editingCellFormattedValue = this.ParseFormattedValueInternal(value); }
		}

		public bool EditingCellValueChanged
		{
			get { return m_editingCellValueChanged; }
			set { m_editingCellValueChanged = value; }
		}

		#endregion

		#region Paint

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

			if (m_button == null)
			{
				m_button = new RadioButton();
			}

			// set value
			bool? isChecked = xx_DbConvert.ToNullableBool(value);
			if (isChecked.HasValue)
			{
				m_button.Checked = isChecked.Value;
				m_button.Enabled = true;
			}
			else // DBNull
			{
				m_button.Checked = false;
				m_button.Enabled = false;
			}

			// if the row is selected, paint the button the right backcolor
			Color bgColor = cellStyle.BackColor;
			if ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
			{
				bgColor = cellStyle.SelectionBackColor;
			}
			m_button.BackColor = bgColor;

			// before we can use drawtobitmap, we need to make sure the radiobox
			// is sized appropriatly
			m_button.Size = new Size(cellBounds.Width, cellBounds.Height);
			m_button.CheckAlign = ContentAlignment.MiddleCenter;

			// this rectangle represents the area of the bitmap that will
			// contain the radio button
			Rectangle imageBounds = new Rectangle(0, 0, cellBounds.Width, cellBounds.Height);

			// create the bitmap which is of equal size to the cell
			Bitmap image = new Bitmap(cellBounds.Width, cellBounds.Height, graphics);

			// then create the graphics object from which 
			// the image will be created.
			Graphics imageGraphics = Graphics.FromImage(image);

			// clear the image
			imageGraphics.Clear(bgColor);

			// then have the radio button draw its self to the image
			m_button.DrawToBitmap(image, imageBounds);

			// clear the cell by filling with appropriate color
			using (SolidBrush brush = new SolidBrush(bgColor))
				graphics.FillRectangle(brush, cellBounds);

			// draw border before image (otherwise image may hide it)
			PaintBorder(imageGraphics, imageBounds, imageBounds, cellStyle, advancedBorderStyle);

			// then take the bitmap that represents the checkbox and
			// paint it into the cell

			// NOTE: DrawToBitmap doesn't allow you to specify the offset
			// for painting. So you can't have it draw directly into
			// graphics... we have to do this bitmap stuff. It's a
			// significantly small performance hit.. but still... 
			// it's a hit.
			graphics.DrawImageUnscaled(image, cellBounds.Left, cellBounds.Top);

			imageGraphics.Dispose();
			image.Dispose();
		}

		#endregion

		protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
		{
			DataGridView grid = this.DataGridView;

			if (grid != null)
			{
				base.OnMouseClick(e);

				if ((e.RowIndex >= 0) && 
					(e.RowIndex < grid.Rows.Count) && 
					(!grid.Rows[e.RowIndex].IsNewRow) && 
					(this.CanWeEdit()))
				{
					xx_DataGridViewRadioCell[] otherChecked = GetOtherCheckedCells();

					bool uncheckedOthers = true;
					for (int i = 0; i < otherChecked.Length; i++)
					{
						if (ToggleCellHelper(otherChecked[i], true) == false)
						{
							uncheckedOthers = false;
						}
					}

					if (uncheckedOthers)
					{
						ToggleCellHelper(this, CanCellBeToggled());
					}
				}                
			}
		}
		
		private bool CanWeEdit()
		{
			DataGridView grid = this.DataGridView;
			bool canWeEdit = false;
			grid.CurrentCell = this;
			if (grid.BeginEdit(false))
			{
				canWeEdit = true;
				grid.CancelEdit();
			}
			return canWeEdit;
		}

		/// <summary>
		/// Toggles a radio cell on or off (if possible to toggle value = true)
		/// </summary>
		/// <returns>true if sucessfull</returns>
		private bool ToggleCellHelper(xx_DataGridViewRadioCell cell, bool canBeToggled)
		{
			if (cell == null)
			{
				throw new ArgumentNullException("cell");
			}

			bool successfull = false;

			DataGridView grid = FindDataGridView(cell);
			if ((grid != null) &&
				(cell.ColumnIndex >= 0) && (cell.RowIndex >= 0))
			{
				grid.CurrentCell = cell;
                   
				// set editmode
				grid.BeginEdit(false);
				if (grid.IsCurrentCellInEditMode)
				{
					// toggle value
					if (cell.SwitchFormattedValue(canBeToggled))
					{
						cell.NotifyDataGridViewOfValueChange();
						grid.InvalidateCell(cell);
					}

					successfull = true;
					grid.EndEdit();
				}
			}

			return successfull;
		}

		/// <summary>
		/// Gets the other checked cells in the radio column
		/// </summary>
		private xx_DataGridViewRadioCell[] GetOtherCheckedCells()
		{
			List<xx_DataGridViewRadioCell> checkedCells = new List<xx_DataGridViewRadioCell>();

			DataGridView grid = this.FindDataGridView();
			if (grid != null)
			{
				for (int i = 0; i < grid.RowCount; i++)
				{
					if ((this.RowIndex != i) && (!grid.Rows[i].IsNewRow))
					{
						xx_DataGridViewRadioCell cell = grid[this.ColumnIndex, i] as xx_DataGridViewRadioCell;
						if (cell != null)
						{
							if (cell.IsChecked())
							{
								checkedCells.Add(cell);
							}
						}
					}
				}
			}

			return checkedCells.ToArray();
		}

		private DataGridView FindDataGridView()
		{
			return FindDataGridView(this);
		}

		private static DataGridView FindDataGridView(DataGridViewCell cell)
		{
			if (cell == null)
			{
				throw new ArgumentNullException("cell");
			}

            DataGridView grid = cell.DataGridView;

            if (grid == null && cell.OwningColumn != null)
            {
                grid = cell.OwningColumn.DataGridView;
            }

			return grid;
		}

		private bool IsChecked()
		{
			bool? isChecked = xx_DbConvert.ToNullableBool(this.Value);

			return (isChecked.HasValue) && (isChecked.Value);
		}

		private void NotifyDataGridViewOfValueChange()
		{
			m_editingCellValueChanged = true;
			this.DataGridView.NotifyCurrentCellDirty(true);        
		}

		#region IDataGridViewEditingCell

		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
		{
			return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
		}

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
		}

		public object GetEditingCellFormattedValue(DataGridViewDataErrorContexts context)
		{
			Type formatType = typeof(bool);
			if (context == DataGridViewDataErrorContexts.ClipboardContent)
			{
				formatType = typeof(string);
			}

			return GetFormattedValueInternal(m_editingCellFormattedValue, formatType);
		}

		public void PrepareEditingCellForEdit(bool selectAll)
		{
			m_editingCellFormattedValue = GetFormattedValueInternal(this.Value, typeof(bool));
		}

		#endregion // IDataGridViewEditingCell

		/// <summary>
		/// Get value with correct formatted type
		/// </summary>
		/// <param name="value">value to format</param>
		/// <param name="requestedType">formatted type</param>
		private object GetFormattedValueInternal(object value, Type requestedType)
		{
			object returnValue = null;
			if (value is bool)
			{
				if (requestedType == typeof(string))
				{
					returnValue = ((bool)value).ToString(CultureInfo.InvariantCulture);
				}
				else
				{
					returnValue = value;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Parse a value
		/// </summary>
		/// <param name="formattedValue">value</param>
		private bool ParseFormattedValueInternal(object formattedValue)
		{
			bool parsedValue = false;

			if (formattedValue is bool)
			{
				parsedValue = (bool)formattedValue;
			}
			else if (formattedValue is string)
			{
				bool.TryParse((string)formattedValue, out parsedValue);
			}

			return parsedValue;
		}

		/// <summary>
		/// Returns formatted typename or "&lt;null&gt;"
		/// </summary>
		private string GetTypeName(object formattedValue)
		{
			string name = "<null>";
			if (formattedValue != null)
			{
				name = formattedValue.GetType().FullName;
			}

			return name;
		}

		/// <summary>
		/// Toggles the editing value of the cell (a checked cell is only unchecked if it can be toggled)
		/// </summary>
		/// <returns>true if value was changed, false if it was not changed</returns>
		private bool SwitchFormattedValue(bool canBeToggled)
		{
			bool toggled = false;

			if (this.FormattedValueType == typeof(bool))
			{
				object formattedValue = GetEditingCellFormattedValue(DataGridViewDataErrorContexts.Formatting);
				bool parsedValue = ParseFormattedValueInternal(formattedValue);
				if ((canBeToggled) && (parsedValue != false) || (!parsedValue))
				{
					this.EditingCellFormattedValue = GetFormattedValueInternal(!parsedValue, typeof(bool));
					toggled = true;
				}
			}

			return toggled;
		}

		private bool CanCellBeToggled()
		{
			bool toggled = false;

			xx_DataGridViewRadioColumn column = OwningColumn as xx_DataGridViewRadioColumn;

			if (column != null)
			{
				toggled = column.CanBeToggled;
			}

			return toggled;
		}
    }

	#endregion // xx_DataGridViewRadioCell
}
