using System;
using System.IO;
using System.Text;

namespace melrorio
{
	public static class xx_SystemPropertiesLog
	{
		public static void CreateLogFile(string fileName)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("Date >> " + DateTime.Now.ToUniversalTime().ToString("u"));
			sb.AppendLine("MachineName >> " + Environment.MachineName);
			sb.AppendLine("UserName >> " + Environment.UserName);
			sb.AppendLine("OSVersion >> " + Environment.OSVersion);
			sb.AppendLine("CPU >> " + xx_WebAuthorisationId.GetCpuId());
			sb.AppendLine("BIOS >> " + xx_WebAuthorisationId.GetBiosId());
			sb.AppendLine("BASE >> " + xx_WebAuthorisationId.GetBaseId());
			sb.AppendLine("WinProdId >> " + xx_WebAuthorisationId.GetWindowsProductId());
			sb.AppendLine("AuthorisationIds >> " + string.Join(";", xx_WebAuthorisationId.GetIds()));
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(fileName));
				File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
			}
			catch (Exception ex)
			{
				xx_Debug.Fail("Unable to write system properties log {0}", 15312, ex, fileName);
			}
		}
	}
}
