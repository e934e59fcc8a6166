/*
 * Builds regex patterns that match a whole non-empty string containing none of the characters the
 * platform reports as invalid for paths or file names.
 */
using System.Text.RegularExpressions;

namespace melrorio
{
	public class xx_RegexExpressions
	{
		public static string Path
		{
			get
			{
				string invalidChars = new string(System.IO.Path.GetInvalidPathChars());
				invalidChars = System.Text.RegularExpressions.Regex.Escape(invalidChars);
				// The + and anchors reject empty input and any invalid character anywhere in the
				// string.
				return string.Format("^[^{0}]+$", invalidChars);
			}
		}

		public static string FileName
		{
			get
			{
				string invalidChars = new string(System.IO.Path.GetInvalidFileNameChars());
				invalidChars = System.Text.RegularExpressions.Regex.Escape(invalidChars);
				return string.Format("^[^{0}]+$", invalidChars);
			}
		}
	}
}
