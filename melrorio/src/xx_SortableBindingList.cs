/*
 * A binding list that bound controls can sort by a property. Each sort request becomes a string
 * such as "Name ASC" or "Name DESC" for xx_ObjectSorter, and List.Sort then uses that comparer to
 * reorder the underlying list in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace melrorio
{
    public class xx_SortableBindingList<T> : BindingList<T>
    {
        #region -------------------- Constructors --------------------
        public xx_SortableBindingList()
            : base()
        {
        }

        public xx_SortableBindingList(IList<T> list)
            : base(list)
        {
        }
        #endregion

        #region -------------------- Methods --------------------
        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            // Sorting happens only when the wrapped storage is a List<T>, as with the
            // parameterless constructor. If the list passed in is another type, such as an array,
            // it stays unsorted and no event is raised.
            List<T> list = Items as List<T>;
            if (list != null)
            {
                var pc = new xx_ObjectSorter<T>($"{property.Name} {((direction == ListSortDirection.Ascending) ? "ASC" : "DESC")}");
                list.Sort(pc);
                _isSorted = true;
                // The Reset event makes bound controls reload every row, since any row may have
                // moved.
                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }

        private bool _isSorted;

        protected override bool IsSortedCore => _isSorted;

        /// <summary>
        /// Returning true lets bound controls such as a grid offer sorting from their column
        /// headers.
        /// </summary>
        protected override bool SupportsSortingCore => true;
        #endregion
    }
}
