using System;
using System.IO.Compression;

namespace melrorio
{
	// How the folder is copied into the zip file (the shell's copy options); Silent shows no progress.
	[Flags]
	public enum FolderOptions
	{
		Silent = 4
	}

	public static class xx_Zip
	{
		// Zips the contents of folder into zipFile; waits at most timeout milliseconds.
		public static void Zip(String folder, String zipFile, FolderOptions options, int timeout)
		{
			if (!System.Threading.Tasks.Task.Run(() => ZipFile.CreateFromDirectory(folder, zipFile)).Wait(timeout))
				throw new TimeoutException("Zipping did not finish within the given timeout.");
		}
	}
}
