/*
 * Collects the applications a user can report a problem for, and turns a report into a .pxml file
 * that is either mailed or saved to a folder the user picks. Applications come from two places:
 * those registered at run time through RegisterGenericApp, which are held in a shared static list,
 * and each loaded type that implements xx_ISupportNotificationApplication, created with its
 * parameterless constructor. The parameterless CreateNotification opens the form with that list.
 * The full overload builds one item with customer data from the registry and with zipped,
 * Base64-encoded attachments, writes it to the temp folder and then delivers it.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using melrorio.PlanIT;
using melrorio.Components;

namespace melrorio.SupportNotifications
{
	public class xx_SupportNotification
	{
		public readonly static String GENERALSUPPORTEMAIL = @"support@vendor.example";
		private const String XMLFILENAME = "message.pxml";

		#region Static properties

		/// <summary>
		/// Null until the first RegisterGenericApp call; GetApplications treats null as no
		/// registered applications.
		/// </summary>
		internal static List<pelmeRixicSupportNotification> m_genericSupportNotifications;

		#endregion

		#region Public static methods

		public static void CreateNotification()
		{
			xx_NewSupportNotification notification = new xx_NewSupportNotification(xx_SupportNotification.GetApplications());
			notification.Show();
		}

		/// <summary>
		/// Adds without checking for duplicates, so registering the same application twice lists it
		/// twice.
		/// </summary>
		public static void RegisterGenericApp(String email, String appName, String version)
		{
			if (xx_SupportNotification.m_genericSupportNotifications == null)
			{
				xx_SupportNotification.m_genericSupportNotifications = new List<pelmeRixicSupportNotification>();
			}

			pelmeRixicSupportNotification notification = new pelmeRixicSupportNotification(email, appName, version);
			xx_SupportNotification.m_genericSupportNotifications.Add(notification);
		}

		public static void CreateNotification(String description, int type, String[] attachments, String applicationEmail, String applicationName, String applicationVersion, xx_SupportNoticifactionDeliveryMethod method)
		{
			xx_PlanITXml xml = new xx_PlanITXml();

			xx_PlanITItem item = new xx_PlanITItem();
			item.Id = Guid.NewGuid();
			item.Description = description;
			item.Type = type;
			item.Application = applicationName;
			item.Version = applicationVersion;

			xx_Registry companyRegistry = new xx_Registry(xx_CompanyDetails.COMPANYDATAKEY);
			item.CustomerData.UserName = companyRegistry.ReadString(@"INPUSER", String.Empty);
			item.CustomerData.Company = companyRegistry.ReadString(@"INPCOMPNM", String.Empty);
			item.CustomerData.Street = companyRegistry.ReadString(@"INPADDRESS", String.Empty);
			item.CustomerData.Number = companyRegistry.ReadString(@"INPNUMBER", String.Empty);
			item.CustomerData.Municipality = companyRegistry.ReadString(@"INPCITY", String.Empty);
			item.CustomerData.PostalCode = companyRegistry.ReadString(@"INPZIP", String.Empty);
			item.CustomerData.Country = companyRegistry.ReadString(@"INPCOUNTRY", String.Empty);
			item.CustomerData.Telephone = companyRegistry.ReadString(@"INPTELNR", String.Empty);
			item.CustomerData.Email = companyRegistry.ReadString(@"INPEMAIL", String.Empty);

			// Each attachment is copied alone into a fresh folder, so every zip holds exactly one
			// file; for example, report.log becomes report.log.zip in tempDirectory.
			String tempDirectory = xx_Directory.GetTemporaryDirectory();
			foreach (String attachment in attachments)
			{
				// Create subtempdir
				String subTempDir = xx_Directory.GetTemporaryDirectory();
				// First copy the file to subTempDir
				String fileName = Path.GetFileName(attachment);
				String copyTo = Path.Combine(subTempDir, fileName);
				File.Copy(attachment, copyTo);
				// Zip the subTempDir, we use another dir for the zip file because 
				// it must not be in the directory that we want to zip
				String zippedFilePath = String.Format(@"{0}.zip", Path.Combine(tempDirectory, fileName));
				xx_Zip.Zip(subTempDir, zippedFilePath, FolderOptions.Silent, 30000);
				// If the zip file was not produced, the attachment is left out of the item and no
				// error is raised.
				if (File.Exists(zippedFilePath))
				{
					// Encode the zip file
					String base64String = Convert.ToBase64String(File.ReadAllBytes(zippedFilePath));
					// Create and add a new attachment to the item
					xx_PlanITAttachment pxmlAtt = new xx_PlanITAttachment();
					pxmlAtt.FileName = Path.GetFileName(zippedFilePath);
					pxmlAtt.FileContents = base64String;
					item.AddAttachment(pxmlAtt);
				}
			}

			xml.ItemToOpen = item.Id;
			xml.AddItem(item);

			// The report file gets a GUID name in the system temp folder; the name the recipient
			// sees is always message.pxml, which is given when attaching or copying.
			String pxmlPath = String.Format(@"{0}{1}.pxml", Path.GetTempPath(), Guid.NewGuid().ToString());
			xml.Write(pxmlPath);
			if (method == xx_SupportNoticifactionDeliveryMethod.Email)
			{
				// The mail object is driven by late-bound calls by method name, so its type is
				// only known at run time; if CreateMailMessage returns null, nothing is sent and
				// no error is raised.
				xx_InteropWrapper interopWrapper = new xx_InteropWrapper();
				object objSender = interopWrapper.CreateMailMessage();
				if (objSender != null)
				{
					Type senderType = objSender.GetType();
					if (senderType != null)
					{
						senderType.InvokeMember(@"SetSubject", BindingFlags.InvokeMethod, null, objSender, new object[] { String.Format(@"{0} - Support notification", applicationName) });
						senderType.InvokeMember(@"SetFrom", BindingFlags.InvokeMethod, null, objSender, new object[] { item.CustomerData.Email, item.CustomerData.UserName });
						senderType.InvokeMember(@"SetTo", BindingFlags.InvokeMethod, null, objSender, new object[] { String.Format("SMTP:{0}", applicationEmail), @"Support" });
						// The item and customer text in the body use the "en" culture, whatever
						// the user's UI culture is.
						System.Globalization.CultureInfo currentTranslation = new System.Globalization.CultureInfo(@"en");
						StringBuilder message = new StringBuilder();
						message.AppendLine(item.GetItemInfo(currentTranslation));
						message.AppendLine();
						message.AppendLine(xx_Translate.ContactInfo);
						message.AppendLine(item.CustomerData.GetCustomerInfo(currentTranslation));
						// The size reported is that of the whole .pxml file, with all Base64
						// attachments included.
						message.AppendLine(String.Format(@"Attachment size: {0} bytes", File.ReadAllBytes(pxmlPath).Length));
						senderType.InvokeMember(@"SetMessage", BindingFlags.InvokeMethod, null, objSender, new object[] { message.ToString() });
						senderType.InvokeMember(@"AddAttachment", BindingFlags.InvokeMethod, null, objSender, new object[] { pxmlPath, XMLFILENAME });
						senderType.InvokeMember(@"Send", BindingFlags.InvokeMethod, null, objSender, null);
					}
				}
			}
			else
			{
				FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
				if (DialogResult.OK == folderBrowserDialog.ShowDialog())
				{
					String fileLocation = Path.Combine(folderBrowserDialog.SelectedPath, XMLFILENAME);
					// Overwrites any existing message.pxml in the chosen folder; cancelling the
					// dialog skips delivery without a message.
					File.Copy(pxmlPath, fileLocation, true);
					// Show the created file in explorer.
					String argument = String.Format("/select, \"{0}\"", fileLocation);
					// Opens Windows Explorer with the copied file selected.
					System.Diagnostics.Process.Start(@"explorer.exe", argument);
				}
			}
		}

		/// <summary>
		/// Returns the registered applications first, then the discovered ones in assembly and type
		/// order.
		/// </summary>
		public static xx_ISupportNotificationApplication[] GetApplications()
		{
			List<xx_ISupportNotificationApplication> notifications = new List<xx_ISupportNotificationApplication>();
			if (xx_SupportNotification.m_genericSupportNotifications != null)
			{
				notifications.AddRange(xx_SupportNotification.m_genericSupportNotifications.ToArray());
			}

			Assembly[] assemblyList = AppDomain.CurrentDomain.GetAssemblies();
			foreach (Assembly assemblyItem in assemblyList)
			{
				Type[] typeList = null;
				try
				{
					typeList = assemblyItem.GetTypes();
				}
				catch (ReflectionTypeLoadException)
				{
					// Do nothing
				}

				// An assembly whose types cannot all be loaded is skipped entirely, because
				// typeList stays null.
				if (typeList != null)
				{
					foreach (Type type in typeList)
					{
						Type[] interfaceList = type.GetInterfaces();
						foreach (Type interfaceType in interfaceList)
						{
							if (Object.Equals(typeof(xx_ISupportNotificationApplication), interfaceType))
							{
								xx_ISupportNotificationApplication notification = Activator.CreateInstance(type) as xx_ISupportNotificationApplication;
								// Instances with a null or empty Name are not offered.
								if (notification != null && !String.IsNullOrEmpty(notification.Name))
								{
									notifications.Add(notification);
								}
							}
						}
					}
				}
			}

			return notifications.ToArray();
		}
		#endregion
	}
}
