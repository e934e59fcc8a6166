// Stand-in for Windows Explorer's "explorer.exe /select, <path>": shows the folder of the file, the file marked
// with '>'. Mono starts it from the working directory, so it sits beside the programs that call it.
using System;
using System.IO;
using System.Linq;

namespace Explorer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string path = string.Join(" ", args).Trim();
			if (path.StartsWith("/select,"))
				path = path.Substring(8).Trim().Trim('"');
			string folder = Directory.Exists(path) ? path : Path.GetDirectoryName(Path.GetFullPath(path));
			if (!Directory.Exists(folder))
				return 1;
			Console.WriteLine("Explorer: {0}", folder);
			foreach (string entry in Directory.GetFileSystemEntries(folder).OrderBy(e => e))
				Console.WriteLine("{0} {1}", entry == Path.GetFullPath(path) ? ">" : " ", Path.GetFileName(entry));
			return 0;
		}
	}
}
