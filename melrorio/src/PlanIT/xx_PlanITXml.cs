using System;
using System.Xml;
using System.Text;
using System.Collections.Generic;

namespace melrorio.PlanIT
{
	// The .pxml file PlanIT opens: the support items with their customer data and base64 attachments.
	public class xx_PlanITXml
	{
		private List<xx_PlanITItem> m_items = new List<xx_PlanITItem>();

		public Guid ItemToOpen { get; set; }

		public void AddItem(xx_PlanITItem item)
		{
			m_items.Add(item);
		}

		public void Write(String fileName)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.Encoding = Encoding.UTF8;
			using (XmlWriter writer = XmlWriter.Create(fileName, settings))
			{
				writer.WriteStartElement(@"PlanIT");
				writer.WriteAttributeString(@"ItemToOpen", ItemToOpen.ToString());
				foreach (xx_PlanITItem item in m_items)
				{
					writer.WriteStartElement(@"Item");
					writer.WriteAttributeString(@"Id", item.Id.ToString());
					writer.WriteAttributeString(@"Type", XmlConvert.ToString(item.Type));
					writer.WriteAttributeString(@"Application", item.Application);
					writer.WriteAttributeString(@"Version", item.Version);
					writer.WriteElementString(@"Description", item.Description);
					writer.WriteStartElement(@"CustomerData");
					foreach (String[] field in item.CustomerData.Fields)
					{
						writer.WriteElementString(field[0], field[1]);
					}
					writer.WriteEndElement();
					foreach (xx_PlanITAttachment attachment in item.Attachments)
					{
						writer.WriteStartElement(@"Attachment");
						writer.WriteAttributeString(@"FileName", attachment.FileName);
						writer.WriteString(attachment.FileContents);
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
		}
	}
}
