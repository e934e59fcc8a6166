using System;
using System.Linq;
using Newtonsoft.Json;

namespace melrorio
{
	public static class xx_Json
	{
		/// <summary>
		/// Returns null for the JSON literal null. Any failure is rethrown as a plain Exception
		/// with the original as its inner exception.
		/// </summary>
		public static T DeserializeObject<T>(string value) where T : class
		{
			T result = null;
			try
			{
				result = JsonConvert.DeserializeObject<T>(value);
			}
			catch (Exception ex)
			{
				// Wrap the error from Json.NET and include the data
				// Using the exception inner property will make viewing the data difficult
				string exceptionText = string.Format("Could not deserialize data ({0}). Data: '{1}'", ex.Message, value);
				xx_Debug.Fail(exceptionText, 942221, ex);
				throw new Exception(exceptionText, ex);
			}
			return result;
		}
	}
}
