using System;
using System.Text;
using System.Globalization;
using System.Collections.Generic;

namespace melrorio.PlanIT
{
	public class xx_PlanITItem
	{
		private List<xx_PlanITAttachment> m_attachments = new List<xx_PlanITAttachment>();
		private xx_PlanITCustomerData m_customerData = new xx_PlanITCustomerData();

		public Guid Id { get; set; }
		public String Description { get; set; }
		public int Type { get; set; }
		public String Application { get; set; }
		public String Version { get; set; }

		public xx_PlanITCustomerData CustomerData
		{
			get { return m_customerData; }
		}

		public xx_PlanITAttachment[] Attachments
		{
			get { return m_attachments.ToArray(); }
		}

		public void AddAttachment(xx_PlanITAttachment attachment)
		{
			m_attachments.Add(attachment);
		}

		public String GetItemInfo(CultureInfo culture)
		{
			StringBuilder info = new StringBuilder();
			info.AppendLine(String.Format(@"{0}: {1}", xx_Translate.GetTranslatedResource(xx_Translate.APPLICATION, culture), Application));
			info.AppendLine(String.Format(@"{0}: {1}", xx_Translate.GetTranslatedResource(xx_Translate.VERSION, culture), Version));
			info.AppendLine(String.Format(@"{0}: {1}", xx_Translate.GetTranslatedResource(xx_Translate.TYPE, culture), xx_Translate.GetTranslatedResource(((xx_SupportNotificationTypes)Type).ToString(), culture)));
			info.AppendLine(String.Format(@"{0}:", xx_Translate.GetTranslatedResource(xx_Translate.DESCRIPTION, culture)));
			info.AppendLine(Description);
			return info.ToString();
		}
	}
}
