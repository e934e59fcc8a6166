using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace melrorio
{
    public delegate string xx_ConvertEnumTranslateName(string name);

    /// <summary>
    /// An item of a list source: a key and the text shown for it.
    /// </summary>
    public class xx_ListSourceItem
    {
        public xx_ListSourceItem()
        {
        }

        public xx_ListSourceItem(object key, string value)
        {
            Key = key;
            Value = value;
        }

        public object Key { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// A bindable list of key/text items, e.g. the choices of a combo box.
    /// </summary>
    public class xx_ListSource : BindingList<xx_ListSourceItem>
    {
        public void Add(object key, string value)
        {
            Add(new xx_ListSourceItem(key, value));
        }

        public void LoadEnum(Type enumType, xx_ConvertEnumTranslateName translateName)
        {
            foreach (object value in Enum.GetValues(enumType))
            {
                string name = Enum.GetName(enumType, value);
                Add(value, translateName != null ? translateName(name) : name);
            }
        }

        public void Sort()
        {
            List<xx_ListSourceItem> items = new List<xx_ListSourceItem>(Items);
            items.Sort((a, b) => string.Compare(a.Value, b.Value, StringComparison.CurrentCultureIgnoreCase));
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            ClearItems();
            foreach (xx_ListSourceItem item in items)
            {
                Add(item);
            }
            RaiseListChangedEvents = raise;
            ResetBindings();
        }

        public void AddSelectAllItem()
        {
            Insert(0, new xx_ListSourceItem(Guid.Empty, "-- " + xx_Translate.All + " --"));
        }

        public void AddNoneItem()
        {
            Insert(0, new xx_ListSourceItem(Guid.Empty, "-- " + xx_Translate.None + " --"));
        }
    }
}
