/*
 * Holds the state of a find on an xx_BaseForm: the table of matching rows, the previous and
 * current positions in it, and a find-next flag. It has no logic of its own, and nothing here
 * checks that the indexes fall within SearchResults.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace melrorio
{
	internal class xx_BaseFormFindInfo
	{

		private xx_BaseForm m_baseForm;
		private DataTable m_searchResults;
		private long m_prevSearchIndex;
		private long m_currentSearchIndex;
		private Boolean m_findNext;

		public long PrevSearchIndex
		{
			get
			{
				return m_prevSearchIndex;
			}
			set
			{
				m_prevSearchIndex = value;
			}
		}

		public DataTable SearchResults
		{
			get
			{
				return m_searchResults;
			}
			set
			{
				m_searchResults = value;
			}
		}

		public xx_BaseForm BaseForm
		{
			get
			{
				return m_baseForm;
			}
			set
			{
				m_baseForm = value;
			}
		}
		public Boolean FindNext
		{
			get
			{
				return m_findNext;
			}
			set
			{
				m_findNext = value;
			}
		}

		public long CurrentSearchIndex
		{
			get
			{
				return m_currentSearchIndex;
			}
			set
			{
				m_currentSearchIndex = value;
			}
		}

		public xx_BaseFormFindInfo()
		{

		}
	}
}
