/*
 * Marks its source table as excluded in the shared cached data for as long as this datagrid item
 * is active, and lifts the exclusion when it is deactivated. Only the table name is kept, so the
 * DataTable itself is not referenced after construction.
 */
using System;

namespace melrorio
{
	public class pelmeRixalTableCachedDataItem : pelmeRixalTableItem
	{
		private xx_CachedData m_cachedData;
		private string m_tableName;

		protected pelmeRixalTableCachedDataItem(xx_CachedData cachedData, System.Data.DataTable dt, string displayName)
			: base(displayName, pelmeRixalTableItem.pelmeRixalTableItemType.Datagrid)
		{
			if (cachedData == null)
			{
				throw new System.ArgumentNullException("cachedData cannot be null");
			}
			if (dt == null)
			{
				throw new System.ArgumentNullException("dt cannot be null");
			}
			m_cachedData = cachedData;
			m_tableName = dt.TableName;
		}

		protected override void OnActivated(EventArgs e)
		{
			// The exclusion is added before the base activation runs and removed only after the
			// base deactivation, so base handlers always see it in place.
			m_cachedData.AddExcludedTable(m_tableName);
			base.OnActivated(e);
		}

		protected override void OnDeactivated(EventArgs e)
		{
			base.OnDeactivated(e);
			m_cachedData.RemoveExcludedTable(m_tableName);
		}
	}
}
