using System;
using System.IO;

namespace melrorio
{
	public static class xx_Directory
	{
		// Creates a new, empty directory in the user's temporary folder.
		public static String GetTemporaryDirectory()
		{
			String path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(path);
			return path;
		}
	}
}
