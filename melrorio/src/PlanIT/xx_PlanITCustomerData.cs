using System;
using System.Text;
using System.Globalization;

namespace melrorio.PlanIT
{
	public class xx_PlanITCustomerData
	{
		public String UserName { get; set; }
		public String Company { get; set; }
		public String Street { get; set; }
		public String Number { get; set; }
		public String Municipality { get; set; }
		public String PostalCode { get; set; }
		public String Country { get; set; }
		public String Telephone { get; set; }
		public String Email { get; set; }

		internal String[][] Fields
		{
			get
			{
				return new String[][] {
					new String[] { xx_Translate.USERNAME, UserName }, new String[] { xx_Translate.COMPANY, Company },
					new String[] { xx_Translate.STREET, Street }, new String[] { xx_Translate.NUMBER, Number },
					new String[] { xx_Translate.MUNICIPALITY, Municipality }, new String[] { xx_Translate.POSTALCODE, PostalCode },
					new String[] { xx_Translate.COUNTRY, Country }, new String[] { xx_Translate.TELEPHONE, Telephone },
					new String[] { xx_Translate.EMAIL, Email } };
			}
		}

		public String GetCustomerInfo(CultureInfo culture)
		{
			StringBuilder info = new StringBuilder();
			foreach (String[] field in Fields)
			{
				info.AppendLine(String.Format(@"{0}: {1}", xx_Translate.GetTranslatedResource(field[0], culture), field[1]));
			}
			return info.ToString();
		}
	}
}
