/*
 * Tracks and applies the sort on an xx_BaseForm's active binding source. SortAsc and SortDesc sort
 * by the field bound to the focused control and set the MDI parent's toolbar buttons to match.
 * ApplySort builds the sort string and records the field and direction, while Sort.None clears the
 * sort. ApplyDefaultSort reapplies the stored default field and direction.
 */
using System;
using System.Windows.Forms;

namespace melrorio
{
	public class xx_BaseFormSortInfo
	{
		private Control m_control;
		private string m_sortField;
		private Sort m_sort;
		private string m_defaultSortField;
		private Sort m_defaultSort;
		private xx_BaseForm m_baseForm;


		public string SortField
		{
			get
			{
				return m_sortField;
			}
		}

		public string DefaultSortField
		{
			get
			{
				return m_defaultSortField;
			}
			set
			{
				m_defaultSortField = value;
			}
		}
		public Control Control
		{
			get
			{
				return m_control;
			}
		}


		public Sort Sort
		{
			get
			{
				return m_sort;
			}
		}
		public Sort DefaultSort
		{
			get
			{
				return m_defaultSort;
			}
			set
			{
				m_defaultSort = value;
			}
		}

		public xx_BaseForm BaseForm
		{
			get
			{
				return m_baseForm;
			}
		}

		public xx_BaseFormSortInfo(xx_BaseForm baseForm)
		{
			m_defaultSortField = null;
			m_sortField = null;
			m_control = null;
			m_sort = Sort.None;
			m_defaultSort = Sort.None;
			m_baseForm = baseForm;
		}


		public virtual void ApplyDefaultSort()
		{
			ApplySort(DefaultSortField, DefaultSort);
		}

		public virtual void SortAsc()
		{
			SortCurrentControl(Sort.Asc);

			m_baseForm.MdiParent.ToolStripSortAscButton.Checked = true;
			m_baseForm.MdiParent.ToolStripSortDescButton.Checked = false;
		}

		public virtual void SortDesc()
		{
			SortCurrentControl(Sort.Desc);

			m_baseForm.MdiParent.ToolStripSortAscButton.Checked = false;
			m_baseForm.MdiParent.ToolStripSortDescButton.Checked = true;
		}

		public virtual void SortCurrentControl(Sort sort)
		{
			Control currentControl;
			Binding currentBinding;

			currentControl = m_baseForm.ActiveControl;
			// Only the focused control's first data binding is used. A control with no bindings
			// leaves the sort unchanged, but SortAsc and SortDesc still toggle the toolbar
			// buttons.
			if (currentControl.DataBindings.Count >= 1)
			{
				currentBinding = currentControl.DataBindings[0];
				if (currentBinding != null)
				{
					ApplySort(currentBinding.BindingMemberInfo.BindingMember, sort);

					m_control = currentControl;
				}
			}

			return;
		}
		public virtual void ApplySort(string field, Sort sort)
		{
			if (sort != Sort.None)
			{
				m_sortField = field;
				m_sort = sort;
				// For example, field Name with Sort.Desc gives the sort string "Name DESC".
				m_baseForm.ActiveBindingSource.Sort = field + " " + sort.ToString().ToUpper();
			}
			else
			{
				// Sort.None removes any sort and resets the tracked field and control. The stored
				// defaults are kept.
				m_baseForm.ActiveBindingSource.Sort = null;

				m_control = null;
				m_sortField = null;
				m_sort = sort;
			}
		}

    
	}
}
