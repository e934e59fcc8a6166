using System;

namespace melrorio
{
	// The outside servers the code names are reached through the setting ZENRIREL_SERVER (default: this machine).
	internal static class xx_ServerUrl
	{
		internal const string SETTING = "ZENRIREL_SERVER";

		internal static string Get(string pathAndQuery)
		{
			string server = Environment.GetEnvironmentVariable(SETTING);
			return (string.IsNullOrEmpty(server) ? "http://localhost" : server).TrimEnd('/') + "/" + pathAndQuery.TrimStart('/');
		}

		internal static string Redirect(string url)
		{
			return Get(new Uri(url).PathAndQuery);
		}
	}
}
