/*
 * Carries a DataRow as event data; the parameterless constructor leaves the row null, and the Row
 * property can set or replace it later.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace melrorio
{
	/// <summary>
	/// Summary description for xx_SavePostalCodeAventArgs.
	/// </summary>
	public class xx_SavePostalCodeAventArgs : EventArgs
	{
		DataRow m_row = null;

		public xx_SavePostalCodeAventArgs(  ): this( null )
		{
		}

		public xx_SavePostalCodeAventArgs( DataRow row )
		{
			m_row = row;
		}

		public DataRow Row
		{
			get
			{
				return m_row;
			}
			set
			{
				m_row = value;
			}
		}

		private static void SavePostalcode(DataRow row)
		{
		}

	}
}
