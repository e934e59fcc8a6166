using System;
using System.ComponentModel;

namespace melrorio.Components
{
    public partial class xx_MultiLanguageDescriptionColumn<N, L>
    {
        private N? GetDescriptionNumberValue(string propertyName, int rowIndex)
        {
            return GetRowValue<N>(propertyName, rowIndex);
        }

        private L? GetLanguageValue(string propertyName, int rowIndex)
        {
            return GetRowValue<L>(propertyName, rowIndex);
        }

        private T? GetRowValue<T>(string propertyName, int rowIndex) where T : struct
        {
            object item = this.DataGridView != null ? this.DataGridView.Rows[rowIndex].DataBoundItem : null;
            PropertyDescriptor descriptor = item != null ? TypeDescriptor.GetProperties(item).Find(propertyName, true) : null;
            object value = descriptor != null ? descriptor.GetValue(item) : null;
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            if (value is T)
            {
                return (T)value;
            }
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(value.ToString());
        }
    }
}
