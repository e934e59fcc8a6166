using System;
using System.Windows.Forms;

namespace melrorio
{
    public enum xx_ErrorListGroupTypes
    {
        Errors,
        Messages
    }

    /// <summary>
    /// List of the errors and messages of a job, grouped by their type
    /// </summary>
    public class xx_ErrorList : ListView
    {
        public xx_ErrorList()
        {
            View = View.Details;
            Columns.Add("", 400);
            Columns.Add("", 200);
            foreach (xx_ErrorListGroupTypes type in Enum.GetValues(typeof(xx_ErrorListGroupTypes)))
            {
                Groups.Add(type.ToString(), type.ToString());
            }
        }

        public ListViewItem AddItem(string text, xx_ErrorListGroupTypes type, string detail, Exception exception, object userObject)
        {
            ListViewItem item = new ListViewItem(new string[] { text, detail ?? (exception != null ? exception.Message : "") }, Groups[type.ToString()]);
            item.Tag = userObject;
            Items.Add(item);
            return item;
        }
    }
}
