/*
 * Provides grid editing for nullable dates, a text box that shows a date as seconds from a
 * reference date, a combo box whose drop-down widens to its widest item, and a combo box cell
 * whose list and stored field depend on another column of the same row. For dates, the column
 * installs the cell as its template, the cell's EditType names the picker control that the grid
 * creates, InitializeEditingControl loads the cell value and checkbox setting into it, and the
 * control marks the cell dirty on each property change. The dependent cell uses the other column's
 * value as a key into the column's DependedDataSources, swaps its own list to match, and reads or
 * writes the bound DataRowView field named by that source.
 */
namespace melrorio.Components
{
  using System;
  using System.Windows.Forms;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Drawing;
  using System.Data;

  ///<summary>
  ///Contains a calendar control to be hosted by the DataGridViewDateTimePickerCell.
  ///</summary>
  public class xx_DataTimePickerEditingControl : xx_DateTimePicker, IDataGridViewEditingControl, INotifyPropertyChanged
  {
    /// <summary>
    /// Gives the window handle that has keyboard focus on the calling thread; OnKeyPress resends
    /// typed characters to it.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto)]
    internal static extern IntPtr GetFocus();

    private DataGridView dataGridView;
    /// <summary>
    /// Set to true by OnPropertyChanged; the grid reads and resets it through
    /// EditingControlValueChanged.
    /// </summary>
    private bool valueChanged;
    private int rowIndex;

    public xx_DataTimePickerEditingControl()
    {
      this.KeepFocus = true;
    }

    #region IDataGridViewEditingControl
    public DataGridView EditingControlDataGridView
    {
      get
      {
        return dataGridView;
      }
      set
      {
          dataGridView = value;
      }
    }

    public object EditingControlFormattedValue
    {
      get
      {
        // Null when there is no date; otherwise only the date part, formatted as a short date in
        // the current culture, so any time of day is dropped.
        object result = null;
        if (Value.HasValue)
        {
          result = Value.Value.ToShortDateString();
        }

        return result;
      }
      set
      {
        // Values that are not strings are ignored, and a string that does not parse sets the
        // current date and time instead of keeping the old value.
        if (value is string)
        {
          try
          {
            Value = DateTime.Parse((string)value);
          }
          catch
          {
            Value = DateTime.Now;
          }
        }
      }
    }

    public int EditingControlRowIndex
    {
      get
      {
        return rowIndex;
      }
      set
      {
        rowIndex = value;
      }
    }

    public bool EditingControlValueChanged
    {
      get
      {
        return valueChanged;
      }
      set
      {
        valueChanged = value;
      }
    }

    public Cursor EditingPanelCursor
    {
      get
      {
        return Cursor;
      }
    }

    public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
    {
      this.Font = dataGridViewCellStyle.Font;
    }

    public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
    {
      // Masking strips modifier bits, so Shift+Left is tested as Left.
      Keys key = keyData & Keys.KeyCode;
      // These navigation and Delete keys always stay with the picker; any other key goes to the
      // picker only when the grid does not want it.
      if (key == Keys.Left || key == Keys.Right || key == Keys.Home || key == Keys.End || key == Keys.PageDown || key == Keys.PageUp || key == Keys.Delete)
      {
        return true;
      }
      else
      {
        return !dataGridViewWantsInputKey;
      }
    }

    public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
    {
      // On commit the picker leaves its edit mode before the formatted value is read.
      if ((context & DataGridViewDataErrorContexts.Commit) == DataGridViewDataErrorContexts.Commit)
      {
        this.ExitEditMode();
      }

      return EditingControlFormattedValue;
    }

    public void PrepareEditingControlForEdit(bool selectAll)
    {
      EnterEditMode(selectAll);
    }

    public bool RepositionEditingControlOnValueChange
    {
      get
      {
        return false;
      }
    }
    #endregion

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
      base.OnPropertyChanged(e);

      // Notify the DataGridView that the contents of the cell have changed.
      valueChanged = true;
      // Needs EditingControlDataGridView to have been set by the grid; before that it is null and
      // this call throws.
      EditingControlDataGridView.NotifyCurrentCellDirty(true);
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        // While no change is pending, the character is resent as WM_CHAR to the focused window and
        // base handling runs; once a change is pending, base key handling is skipped.
        if (!EditingControlValueChanged)
        {
          IntPtr handleFocus = GetFocus();
          if (handleFocus != IntPtr.Zero)
          {
            xx_User32.SendMessage(handleFocus, 0x0102/*WM_CHAR*/, (uint)e.KeyChar, 0);
          }

          base.OnKeyPress(e);
        }
    }
  }

  ///<summary>
  ///Represents a DataGridViewCell that contains a calendar control.
  ///</summary>	
  class xx_DateTimePickerDataGridViewCell : DataGridViewTextBoxCell
  {
    public xx_DateTimePickerDataGridViewCell()
    {
    }

    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
      base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
      xx_DataTimePickerEditingControl editor = this.DataGridView.EditingControl as xx_DataTimePickerEditingControl;
      if (editor != null)
      {
        // An empty cell loads DefaultNewRowValue, which this class returns as null.
        if (this.Value == null)
        {
          editor.Value = xx_DbConvert.ToNullableDateTime(this.DefaultNewRowValue);
        }
        else
        {
          editor.Value = xx_DbConvert.ToNullableDateTime(this.Value);
        }

        // The checkbox setting comes from the owning column only when it is the date column type;
        // otherwise the editor keeps its current setting.
        xx_DateTimePickerDataGridViewColumn column = this.DataGridView.Columns[this.ColumnIndex] as xx_DateTimePickerDataGridViewColumn;
        if (column != null)
        {
          editor.ShowCheckBox = column.ShowCheckbox;
        }
      }
    }

    public override Type EditType
    {
      get
      {
        return typeof(xx_DataTimePickerEditingControl);
      }
    }

    public override Type ValueType
    {
      get
      {
        // A nullable type lets a cell hold no date at all.
        return typeof(DateTime?);
      }
    }

    public override object DefaultNewRowValue
    {
      get
      {
        return null;
      }
    }
  }

  ///<summary>
  ///Represents a column with DataGridViewDateTimePickerCell cells.
  ///</summary>	
  public class xx_DateTimePickerDataGridViewColumn : DataGridViewColumn
  {

    bool m_showCheckbox;
    public xx_DateTimePickerDataGridViewColumn()
    {
      // The template makes every cell added to this column a date cell, so editing uses the picker
      // control.
      this.CellTemplate = new xx_DateTimePickerDataGridViewCell();
    }

    public bool ShowCheckbox
    {
      get
      {
        return this.m_showCheckbox;
      }
      set
      {
        this.m_showCheckbox = value;
      }
    }
  }

  public class xx_DurationUnitTextBox : xx_UnitTextBox
  {
    /// <summary>
    /// Kept as a nullable date; the setter converts any object with ToNullableDateTime and stores
    /// it only when it differs.
    /// </summary>
    private DateTime? m_referenceValue;
    public object ReferenceValue
    {
      get
      {
        return this.m_referenceValue;
      }
      set
      {
        DateTime? refValue = xx_DbConvert.ToNullableDateTime(value);
        if (object.Equals(refValue, this.m_referenceValue) != true)
        {
          this.m_referenceValue = refValue;
        }
      }
    }

    public xx_DurationUnitTextBox()
    {
    }
    /// <summary>
    /// Reads the text as a number of seconds and turns it into a date after the reference; for a
    /// reference of 08:00:00 and text 90 the value becomes 08:01:30. When either the number or the
    /// reference is missing, the value passed on is null.
    /// </summary>
    protected override void OnParseUnitValue(object sender, xx_ConvertUnitEventArgs e)
    {
      double? durationSeconds = null;
      if (e.Value != null)
      {
        durationSeconds = xx_Convert.ToDouble(e.Value.ToString());
      }

      e.Value = null;
      if (durationSeconds.HasValue && this.m_referenceValue.HasValue)
      {
        e.Value = this.m_referenceValue.Value.AddSeconds(durationSeconds.Value);
      }

      base.OnParseUnitValue(sender, e);
    }

    /// <summary>
    /// Inverse of parsing: the date minus the reference in total seconds, so 08:01:30 against
    /// 08:00:00 gives 90, and a date before the reference gives a negative number. The value is
    /// null when either date is missing.
    /// </summary>
    protected override void OnFormatUnitValue(object sender, xx_ConvertUnitEventArgs e)
    {
      DateTime? dateValue = xx_DbConvert.ToNullableDateTime(e.Value);
      e.Value = null;
      if (dateValue.HasValue && this.m_referenceValue.HasValue)
      {
        TimeSpan duration = dateValue.Value - this.m_referenceValue.Value;
        e.Value = duration.TotalSeconds;
      }
     base.OnFormatUnitValue(sender, e);
    }

  }

  public class xx_ComboBox : ComboBox
  {
    private bool m_dynamicDropDownWidth;
    /// <summary>
    /// The parameterless form passes true.
    /// </summary>
    public xx_ComboBox() : this(true)
    {
    }

    public xx_ComboBox(bool dynamicDropDownWidth)
    {
      this.m_dynamicDropDownWidth = dynamicDropDownWidth;
    }

    protected override void OnDropDown(EventArgs e)
    {
      base.OnDropDown(e);
      try
      {
        // Only data-bound combo boxes are resized.
        if (this.DataSource != null)
        {
          Graphics grCtrl = CreateGraphics();
          Font ft = this.Font;
          // When there are more items than MaxDropDownItems the list shows a scrollbar, so its
          // width is added to every item; for example 12 items with MaxDropDownItems 8.
          int vertscrollbarwidth = (this.Items.Count > this.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;
          int newWidth = 0;
          for (int i = 0; i < this.Items.Count; i++)
          {
            // Items whose measured width converts to null are skipped, so the result is the widest
            // measured item plus any scrollbar width.
            int? itemWidth = (xx_DbConvert.FloatToNullableInt(grCtrl.MeasureString(this.GetItemText(this.Items[i]), ft).Width + vertscrollbarwidth));
            if (itemWidth.HasValue) { newWidth = Math.Max(newWidth, itemWidth.Value); }
          }
          this.DropDownWidth = newWidth;
        }
      }
      catch (Exception ex)
      {
        // Errors while measuring are reported to xx_Debug.Fail rather than thrown, leaving
        // DropDownWidth as it was.
        xx_Debug.Fail(ex.Message, 12200);
      }
    }
  }

  public class xx_DataGridViewDependendComboBoxCell : DataGridViewComboBoxCell
  {
    /// <summary>
    /// Null when the cell is not in a grid, the index is out of range, or the column is not a
    /// dependent combo column.
    /// </summary>
    public xx_DataGridViewDependendComboBoxColumn Column
    {
      get
      {
        if (this.DataGridView == null)
        {
          return null;
        }
        if (this.ColumnIndex >= this.DataGridView.Columns.Count)
        {
          return null;
        }
        return this.DataGridView.Columns[this.ColumnIndex] as xx_DataGridViewDependendComboBoxColumn;
      }
    }

    /// <summary>
    /// Returns the value in the same row of the column at DependedColumnIndex, or null when the
    /// grid, row, column or index is missing; GetValue and SetValue call it only when that index is
    /// not -1.
    /// </summary>
    public virtual object GetDependedColumnValue(int rowIndex)
    {
      if (this.DataGridView == null)
      {
        return null;
      }
      if (rowIndex >= this.DataGridView.Rows.Count)
      {
        return null;
      }
      if (this.Column == null)
      {
        return null;
      }
      if (this.Column.DependedColumnIndex >= this.DataGridView.Columns.Count)
      {
        return null;
      }
      DataGridViewRow rowDepended = this.DataGridView.Rows[rowIndex];
      if (rowDepended == null)
      {
        return null;
      }
      return rowDepended.Cells[this.Column.DependedColumnIndex].Value;
    }

    /// <summary>
    /// The depended value is the key into the column's DependedDataSources; null when that value is
    /// null or has no entry.
    /// </summary>
    public virtual xx_DependendComboboxDataSource GetDependedDataSource(int rowIndex)
    {
      xx_DependendComboboxDataSource dependedDataSource = null;
      object dependedValue = this.GetDependedColumnValue(rowIndex);
      if (dependedValue != null)
      {
        if(this.Column.DependedDataSources.ContainsKey(dependedValue))
        {
          dependedDataSource = this.Column.DependedDataSources[dependedValue];
        }
      }
      return dependedDataSource;
    }

    protected override object GetValue(int rowIndex)
    {
      object value = null;
      // Row index -1 and the new row give null.
      if (rowIndex == -1 || (this.OwningRow != null && this.OwningRow.IsNewRow))
      {
        return null;
      }
      if (this.DataGridView == null)
      {
        return null;
      }
      if (rowIndex >= this.DataGridView.Rows.Count)
      {
        return null;
      }
      if (this.Column != null && this.Column.DependedColumnIndex != -1)
      {
        xx_DependendComboboxDataSource dependedDataSource = this.GetDependedDataSource(rowIndex);
        // The list is switched to the row's source before the value is returned, so the value is
        // looked up among the items that belong to this row.
        this.ChangeDataSource(dependedDataSource);

        DataRowView drw = null;
        try
        {
          if (this.DataGridView.Rows[rowIndex].IsNewRow)
          {
            value = base.GetValue(rowIndex);
          }
          else
          {
            // The value is read from the bound row, not through the cell's own property name.
            drw = this.DataGridView.Rows[rowIndex].DataBoundItem as DataRowView;            
          }
        }
        catch (Exception dgvRowEx)
        {
          xx_Debug.Fail(dgvRowEx.Message, 0);
        }
        // When the row is not bound to a DataRowView or no source matched, the value stays null,
        // or the base value for a new row, and a debug failure is reported; this branch is also
        // taken for new rows.
        if (drw != null && dependedDataSource != null)
        {
          string dataPropertyName = dependedDataSource.DataPropertyName;
          if (!string.IsNullOrEmpty(dataPropertyName))
          {
            value = drw[dataPropertyName];
          }
          else
          {
            xx_Debug.Fail(string.Format("Unkown KortingNiveau for row {0}", rowIndex), 200);
          }
        }
        else
        {
          xx_Debug.Fail(string.Format("Invalid DataBoundItem for row {0}", rowIndex), 201);
        }
      }
      return value;
    }

    /// <summary>
    /// Writes into the bound row instead of the cell: every source's field is first set to its
    /// NullValue, then only the matched source's field gets the value, so at most one sibling field
    /// is set. With sources keyed X and Y and a depended value of Y, X's field gets its NullValue
    /// and Y's field gets the value. Returns true only after writing to a DataRowView; new rows use
    /// base storage and return false.
    /// </summary>
    protected override bool SetValue(int rowIndex, object value)
    {
      bool result = false;
      if (this.Column != null && this.Column.DependedColumnIndex != -1)
      {
        xx_DependendComboboxDataSource dependedDataSource = this.GetDependedDataSource(rowIndex);
        if (dependedDataSource != null)
        {
          DataGridViewRow dgvRow = this.DataGridView.Rows[rowIndex];
          if (dgvRow != null && !dgvRow.IsNewRow)
          {
            DataRowView drw = dgvRow.DataBoundItem as DataRowView;
            if(drw != null)
            {
              if (value == null)
              {
                // A null value becomes the matched source's own NullValue.
                value = dependedDataSource.NullValue;
              }
              // reset or set all first
              foreach (xx_DependendComboboxDataSource dataSource in this.Column.DependedDataSources.Values)
              {
                drw[dataSource.DataPropertyName] = dataSource.NullValue;
              }
              // And then select the Right one !
              if (dependedDataSource != null)
              {
                drw[dependedDataSource.DataPropertyName] = value;
                result = true;
              }
            }
            else
            {
              xx_Debug.Fail(string.Format("Invalid DataBoundItem for row {0}", rowIndex), 203);
            }
          }
          else if (dgvRow != null && dgvRow.IsNewRow)
          {
            base.SetValue(rowIndex, value);
          }
        }
      }
      return result;
    }

    public virtual void ChangeDataSource(int rowIndex)
    {
      xx_DependendComboboxDataSource dependedDataSource = this.GetDependedDataSource(rowIndex);
      this.ChangeDataSource(dependedDataSource);
    }

    /// <summary>
    /// All three binding properties are reassigned only when one of them differs, so repeated
    /// GetValue calls for rows sharing a source do not rebind the list; a null source clears the
    /// binding.
    /// </summary>
    public virtual void ChangeDataSource(xx_DependendComboboxDataSource dependedDataSource)
    {
      if (dependedDataSource != null)
      {
        if ((object.Equals(this.DataSource, dependedDataSource.DataSource) != true)
            || (object.Equals(this.DisplayMember, dependedDataSource.DisplayMember) != true)
            || (object.Equals(this.ValueMember, dependedDataSource.ValueMember) != true))
        {
          this.DataSource = dependedDataSource.DataSource;
          this.DisplayMember = dependedDataSource.DisplayMember;
          this.ValueMember = dependedDataSource.ValueMember;
        }
      }
      else
      {
        if ((object.Equals(this.DataSource, null) != true)
            || (string.IsNullOrEmpty(this.DisplayMember) != true)
            || (string.IsNullOrEmpty(this.ValueMember) != true))
        {
          this.DataSource = null;
          this.DisplayMember = null;
          this.ValueMember = null;
        }
      }
    }
  }
}
