/*
 * A DataGridView column whose cells display and accept values through an xx_UnitConversionBinding.
 * The column holds the binding and a header flag. The header cell adds the unit's short
 * description to the header text. Each cell sends display formatting through Unit.FormatValue and
 * sends edited text back through Unit.ParseValue into the column's ValueType. When a cell has no
 * owning unit column, or the unit is null, it behaves like a plain text box cell.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace melrorio.Components
{
    /// <summary>
    /// These classes handle changing value units in a column and the dot net framework dont will not be happy with you.
    /// </summary>
    public class xx_DataGridViewUnitColumn : DataGridViewColumn
    {
        /// <summary>
        /// Null means no conversion. Clone copies this reference, so a cloned column shares the
        /// same binding object.
        /// </summary>
        private xx_UnitConversionBinding m_unit;

        /// <summary>
        /// Set to true in the constructor, so the unit shows in the header unless this is turned
        /// off.
        /// </summary>
        private bool m_displayUnitInHeader;

        public xx_DataGridViewUnitColumn() : base()
        {
            // Setting the header cell and the cell template here means every cell the grid creates
            // for this column is a unit-aware cell.
            this.HeaderCell = new xx_DataGridViewUnitHeaderCell();
            this.CellTemplate = new xx_DataGridViewUnitCell();
            this.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            m_displayUnitInHeader = true;
        }

        public override object Clone()
        {
            // The base clone does not know about the two fields below, so they are copied by hand.
            xx_DataGridViewUnitColumn column = (xx_DataGridViewUnitColumn)base.Clone();
            column.m_unit = m_unit;
            column.m_displayUnitInHeader = m_displayUnitInHeader;
            return column;
        }

        public xx_UnitConversionBinding Unit
        {
            get { return m_unit; }
            set
            {
                m_unit = value;
                // Assigning null leaves the previous Format string in DefaultCellStyle unchanged.
                if (m_unit != null)
                {
                    this.DefaultCellStyle.Format = m_unit.FormatString;
                }
            }
        }

        public bool DisplayUnitInHeader
        {
            get { return m_displayUnitInHeader; }
            set { m_displayUnitInHeader = value; }
        }
    }

    internal class xx_DataGridViewUnitHeaderCell : DataGridViewColumnHeaderCell
    {
        public xx_DataGridViewUnitHeaderCell() : base() { }

        /// <summary>
        /// Appends the unit to the header text. For example, header text "Length" with
        /// UnitShortDescription "mm" becomes "Length (mm)". The text is left as is when the flag is
        /// off, no unit is set, or the description is empty.
        /// </summary>
        protected override object GetValue(int rowIndex)
        {
            object ret = base.GetValue(rowIndex);
            xx_DataGridViewUnitColumn col = this.OwningColumn as xx_DataGridViewUnitColumn;
            if (col != null && col.DisplayUnitInHeader && col.Unit != null && !string.IsNullOrEmpty(col.Unit.UnitShortDescription))
            {
                ret = string.Format("{0} ({1})", ret, col.Unit.UnitShortDescription);
            }
            return ret;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }
    }

    public class xx_DataGridViewUnitCell : DataGridViewTextBoxCell
    {
        public xx_DataGridViewUnitCell() : base() { }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // The standard formatting runs first. Whenever a unit is set, its result is replaced
            // by Unit.FormatValue, which gets the raw value and the cell's FormattedValueType.
            object ret = base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            xx_DataGridViewUnitColumn col = this.OwningColumn as xx_DataGridViewUnitColumn;
            if (col != null && col.Unit != null)
            {
                ret = col.Unit.FormatValue(value, this.FormattedValueType);
            }

            return ret;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            object ret = formattedValue;
            xx_DataGridViewUnitColumn col = this.OwningColumn as xx_DataGridViewUnitColumn;
            if (col != null && col.Unit != null)
            {
                // The parsed value is converted to the owning column's ValueType, not to the
                // cell's own ValueType.
                ret = col.Unit.ParseValue(formattedValue, col.ValueType);
            }
            // If parsing yields DBNull and the style defines a different null representation, that
            // value is returned instead, so the data source receives its configured null marker.
            if (ret is DBNull && !(cellStyle.DataSourceNullValue is DBNull))
            {
                ret = cellStyle.DataSourceNullValue;
            }
            return ret;
        }
    }
}
