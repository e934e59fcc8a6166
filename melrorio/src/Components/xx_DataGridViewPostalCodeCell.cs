using System.Data;
using System.Windows.Forms;

namespace melrorio.Components
{
    public class xx_DataGridViewPostalCodeCell : DataGridViewTextBoxCell
    {
        protected override bool SetValue(int rowIndex, object value)
        {
            xx_DataGridViewPostalCodeColumn column = OwningColumn as xx_DataGridViewPostalCodeColumn;
            if (column != null && column.DataSource != null && !string.IsNullOrEmpty(column.PostalcodeMember) && value != null)
            {
                DataRow[] rows = xx_DbConvert.ToDataTable(column.DataSource).Select(xx_DbConvert.ToEqualSelectExpression(column.PostalcodeMember, value));
                if (rows.Length == 1)
                {
                    column.Value = rows[0][column.ValueMember];
                }
            }
            return base.SetValue(rowIndex, value);
        }
    }
}
