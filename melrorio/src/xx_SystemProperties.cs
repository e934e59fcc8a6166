using System;
using System.Management;
using Microsoft.Win32;

namespace melrorio
{
	public static class xx_SystemProperties
	{
		public static string GetProperty(string wmiClass, string property)
		{
			string value = "";
			try
			{
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(string.Format("SELECT {0} FROM {1}", property, wmiClass)))
				{
					foreach (ManagementObject item in searcher.Get())
					{
						object current = item[property];
						if (current != null)
						{
							value = current.ToString();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				xx_Debug.Fail("Unable to read {0}.{1}", 15310, ex, wmiClass, property);
			}
			return value;
		}

		public static string ProcessorId
		{
			get { return GetProperty("Win32_Processor", "ProcessorId"); }
		}

		public static string ProcessorName
		{
			get { return GetProperty("Win32_Processor", "Name"); }
		}

		public static string WindowsProductKey
		{
			get
			{
				const string digits = "BCDFGHJKMPQRTVWXY2346789";
				byte[] id = null;
				try
				{
					using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
					{
						id = key == null ? null : key.GetValue("DigitalProductId") as byte[];
					}
				}
				catch (Exception ex)
				{
					xx_Debug.Fail("Unable to read the Windows product id", 15311, ex);
				}
				if (id == null || id.Length < 67)
				{
					return "";
				}
				char[] productKey = new char[29];
				for (int i = 28; i >= 0; i--)
				{
					if ((i + 1) % 6 == 0)
					{
						productKey[i] = '-';
						continue;
					}
					int current = 0;
					for (int j = 14; j >= 0; j--)
					{
						current = (current << 8) | id[52 + j];
						id[52 + j] = (byte)(current / 24);
						current %= 24;
					}
					productKey[i] = digits[current];
				}
				return new string(productKey);
			}
		}
	}
}
