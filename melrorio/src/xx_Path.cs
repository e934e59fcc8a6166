using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace melrorio
{
    /// <summary>
    /// The xx_Path class provides path handling capabilities. 
    /// A xx_Path object provides facilities to translate path expressions that contain generic keyword(s) (special markers) int into a full path.
    /// An xx_Path object allows for convenient creation of directories containing the target file etc.
    /// </summary>
    public class xx_Path
    {
        // members
        private xx_Keywords m_keywords;
        private string m_format;
        private char m_invalidCharReplacement;
        private static List<string> m_searchPaths;

        // construction & destruction
        static xx_Path()
        {
            // static initialization
            m_searchPaths = new List<string>();
        }

        /// <summary>
        /// Constructor (specifying an empty path)
        /// </summary>
        public xx_Path() : this("")
        {
        }

        /// <summary>
        /// Constructor (specifying a path format)
        /// </summary>
        /// <param name="format">the format of the path (can contain global keywords)</param>
        public xx_Path(string format)
        {
            // create new keywords
            m_keywords = new xx_Keywords();

            // init members
            m_format = format;
            m_invalidCharReplacement = '_';
        }

        //
        // public methods
        //
        /// <summary>
        /// The keywords object associated with this path
        /// </summary>
        public xx_Keywords Keywords
        {
            // get information about the path
            get
            {
                return m_keywords;
            }
        }

        /// <summary>
        /// The actual directory where the target of the path is located
        /// </summary>
        public string Directory
        {
            // get information about the path
            get
            {
                string path = this.FullPath;
                return System.IO.Path.GetDirectoryName( path );
            }
        }

        /// <summary>
        /// The file name of the path target
        /// </summary>
        public string FileName
        {
            // get information about the path
            get
            {
                string path = this.FullPath;
                return System.IO.Path.GetFileName( path );
            }
        }

        /// <summary>
        /// The actual full path (after keyword replacement)
        /// </summary>
        public string FullPath
        {
            // get information about the path
            get
            {
                // we reevaluate every time to account for possible changes in keywords
                string format = m_keywords.Replace(m_format);

                // replace invalid path chars
                format = ReplaceInvalidPathChars(format);

                return format;
            }
        }

        // modifications

        /// <summary>
        /// Create the Directory for the full path
        /// </summary>
        public void CreateDirectory()
        {
            string directory = System.IO.Path.GetDirectoryName(FullPath);
            if (string.IsNullOrEmpty(directory) == false)
            {
                System.IO.Directory.CreateDirectory(directory);
            }
        }

        /// <summary>
        /// Replaces invalid path chars with the default specified invalid character replacement
        /// </summary>
        /// <param name="path">path to process</param>
        /// <returns>processed path</returns>
        public string ReplaceInvalidPathChars(string path)
        {
            return ReplaceInvalidPathChars(path, m_invalidCharReplacement);
        }

        /// <summary>
        /// Replaces invalid path chars with specified invalid character replacement
        /// </summary>
        /// <param name="path">path to process</param>
        /// <param name="invalidCharReplacement">replacement character for invalid path chars</param>
        /// <returns>processed path</returns>
        public static string ReplaceInvalidPathChars(string path, char invalidCharReplacement)
        {
            string newPath = "";

            string[] tokens = path.Split(Path.DirectorySeparatorChar);

            // reassemble path without invalid chars
            char[] invalidTokenChars = Path.GetInvalidFileNameChars();

            for (int i = 0; i < tokens.Length; i++)
            {
                string token = tokens[i];
                // first item may be a path, for example "C:\\"
                if (i == 0 && token.EndsWith(Path.VolumeSeparatorChar.ToString()))
                {
                    // first item is a path
                    token = String.Format("{0}{1}", ReplaceInvalidChars(token, Path.GetInvalidPathChars(), invalidCharReplacement), @"\");
                }
                else
                {
                    token = ReplaceInvalidChars(token, invalidTokenChars, invalidCharReplacement);
                }
                newPath = Path.Combine(newPath, token);
            }

            // preserving back leading slashes for UNC paths
            if (path.StartsWith("\\\\"))
            {
                newPath = Path.Combine(@"\\", newPath);
            }


            // Preventing a name that only consists of .'s
            // if we don't do this, Path.Combine will ignore the first path 
            // (e.g. Path.Combine("foo", ".",) will ignore "foobar and yield ".")
            string file = Path.GetFileName(newPath);
            if (string.IsNullOrEmpty(file) == false)
            {
                file = file.Replace("..", ".");
                string dir = Path.GetDirectoryName(newPath);
                newPath = Path.Combine(dir, file);
            }
            return newPath;
        }

        /// <summary>
        /// Helper function to replace invalid characters in path
        /// </summary>
        /// <param name="path">path to process</param>
        /// <param name="invalidChars">chars considered invalid</param>
        /// <param name="invalidCharReplacement">replacement for invalid chars</param>
        /// <returns>processed path</returns>
        private static string ReplaceInvalidChars(string path, char[] invalidChars, char invalidCharReplacement)
        {
            foreach (char invalidChar in invalidChars)
            {
                path = path.Replace(invalidChar, invalidCharReplacement);
            }
            return path;	
        }

        /// <summary>
        /// Determines whether the specified path has invalid path characters
        /// </summary>
        /// <param name="path">path to check</param>
        /// <returns>true if path has invalid chars, false otherwise</returns>
        public static bool HasInvalidPathChars(string path)
        {
            bool hasInvalidPathChars = false;

            foreach (char invalidPathChar in Path.GetInvalidPathChars())
            {
                if (path.IndexOf(invalidPathChar) != -1)
                {
                    hasInvalidPathChars = true;
                    break;
                }
            }
            return hasInvalidPathChars;
        }

        /// <summary>
        /// Determines whether the specified path is a valid directory.
        /// </summary>
        /// <param name="Path">The path.</param>
        /// <returns>
        ///   <c>true</c> if the path is a directory; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsDirectory(string Path)
        {
            if (System.IO.Directory.Exists(Path) == true) return true;
            return false;
        }

        // search paths
        /// <summary>
        /// Adds a search path (used as search directories for FindFile())
        /// </summary>
        /// <param name="searchPath">search path to add</param>
        public static void AddSearchPath(string searchPath)
        {
            if (string.IsNullOrEmpty(searchPath) == false)
            {
                m_searchPaths.Add(searchPath);
            }
        }

        /// <summary>
        /// Removes a search path
        /// </summary>
        /// <param name="searchPath">search path to remove</param>
        public static void RemoveSearchPath(string searchPath)
        {
            if (string.IsNullOrEmpty(searchPath) == false)
            {
                m_searchPaths.Remove(searchPath);
            }
        }

        /// <summary>
        /// removes all search paths
        /// </summary>
        public static void ClearSearchPaths()
        {
            m_searchPaths.Clear();
        }

        /// <summary>
        /// retrieves list of all search paths (e.g. used by FindFile())
        /// </summary>
        /// <returns>list of search paths</returns>
        public static string[] GetSearchPaths()
        {
            return m_searchPaths.ToArray();
        }
        
        // search for files
        /// <summary>
        /// Finds a file within the search paths (preferred method for files without explicit path !)
        /// </summary>
        /// <remarks>For compatibility reasons, an empty rootDirectory is treated as a valid rootDirectory</remarks>
        /// <param name="fileName">input/output; filename to find: can contain wildcard char(s) /output: full path of matching file</param>
        /// <param name="searchOption">recursive or directory only search</param>
        /// <returns>query success</returns>
        public static bool FindFile(ref string fileName, SearchOption searchOption)
        {
            bool success = false;

            // step1: go through our local search paths
            foreach (string searchPath in m_searchPaths)
            {
                success = FindFile(searchPath, ref fileName, searchOption, false);
                if (success == true)
                {
                    break;
                }
            }

            // step2: try empty root (FindFile will use the current process directory)
            if (success == false)
            {
                success = FindFile(null, ref fileName, searchOption);
            }

            return success;
        }

        /// <summary>
        /// Find a file in the specified or current process root directory
        /// </summary>
        /// <remarks>For compatibility reasons, an empty rootDirectory is treated as a valid rootDirectory</remarks>
        /// <param name="rootDirectory">search directory (the application directory if empty string or rootDirectory not found)</param>
        /// <param name="fileName">input/output; filename to find: can contain wildcard char(s) /output: full path of matching file</param>
        /// <param name="searchOption">recursive or directory only search</param>
        /// <returns>search success</returns>
        public static bool FindFile(string rootDirectory, ref string fileName, SearchOption searchOption)
        {
            return FindFile(rootDirectory, ref fileName, searchOption, true);
        }

        /// <summary>
        /// Find a file in the specified or current process root directory
        /// </summary>
        /// <remarks>For compatibility reasons, an empty rootDirectory is treated as a valid rootDirectory</remarks>
        /// <param name="rootDirectory">search directory (the application directory if empty string or rootDirectory not found)</param>
        /// <param name="fileName">input/output; filename to find: can contain wildcard char(s) /output: full path of matching file</param>
        /// <param name="searchOption">recursive or directory only search</param>
        /// <param name="verbose">set to true to report a failure when the file cannot be found</param>
        /// <returns>search success</returns>
        public static bool FindFile(string rootDirectory, ref string fileName, SearchOption searchOption, bool verbose)
        {
            bool searchSuccess = false;
            string processDirectory = GetCurrentProcessDirectory();

            // string.IsNullOrEmpty(rootDirectory) == true -> try current process directory by modifying rootDirectory
            if (string.IsNullOrEmpty(rootDirectory) == true)
            {
                rootDirectory = processDirectory;
            }

            if (fileName == null)
            {
                throw new ArgumentNullException("FileName cannot be null");
            }

            try
            {
                // process input
                if (string.IsNullOrEmpty(fileName) == false)
                {
                    // if root is not rooted, create rooted path out of app dir
                    if (Path.IsPathRooted(rootDirectory) == false)
                    {
                        rootDirectory = Path.Combine(processDirectory, rootDirectory);
                    }

                    // check whether the fileName already contains a relative path
                    // Note that it would be better to put this check into FindFile() in case FindFile() is called directly
                    // However, we don't want to break the current API
                    // => This here is just a hotfix
                    string foundFileName = fileName;
                    string fileNameSubDirectory = Path.GetDirectoryName(fileName);
                    if (string.IsNullOrEmpty(fileNameSubDirectory) == false
                        && Path.IsPathRooted(fileNameSubDirectory) == false
                        && fileNameSubDirectory.Contains("*") == false
                        && fileNameSubDirectory.Contains("?") == false)
                    {
                        rootDirectory = Path.Combine(rootDirectory, fileNameSubDirectory);
                        foundFileName = Path.GetFileName(fileName);
                    }


                    if (System.IO.Directory.Exists(rootDirectory) == true)
                    {
                        // filename is not rooted, we search it in the root directory
                        if (Path.IsPathRooted(fileName) == false)
                        {
                            string[] files = System.IO.Directory.GetFiles(rootDirectory, foundFileName, searchOption);
                            if (files != null && files.Length > 0)
                            {
                                // return full path
                                fileName = files[0];
                                searchSuccess = true;
                            }

                        }
                        else
                        {
                            if (File.Exists(fileName) == true)
                            {
                                // return full path
                                searchSuccess = true;
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                xx_Debug.Fail(String.Format("Unexpected Error during search for file '{0}' in directory '{1}'", fileName, rootDirectory), 13100, e);
            }

            if ((searchSuccess == false) & verbose)
            {
                xx_Debug.Fail(String.Format("Unable to find file '{0}' in directory '{1}' (SearchOption={2})", fileName, rootDirectory, searchOption), 13101);
            }
            return searchSuccess;
        }

        /// <summary>
        /// retrieves current process directory
        /// </summary>
        /// <returns>current process directory</returns>
        public static string GetCurrentProcessDirectory()
        {
            var exePath = Process.GetCurrentProcess().MainModule.FileName;
            return (Path.GetDirectoryName(exePath));
        }

        /// <summary>
        /// retrieves current app data folder
        /// </summary>
        /// <returns>current app data path</returns>
        public static string GetAppDataFolder()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "i-Theses");
            return (path);
        }


        /// <summary>
        /// finds the files specified by the file patterns
        /// e.g. "*.dat" or "**\*.bin" or "data\*.*"
        /// </summary>
        /// <remarks>the search directory can be specified with a Path Search method (AddSearchPath())</remarks>
        /// <param name="filePatterns">file pattern (including * and ? allowed)</param>
        /// <returns>vector of file paths (full paths)</returns>
        public static string[] FindFiles(params string[] filePatterns)
        {
            string processDirectory = GetCurrentProcessDirectory();

            List<string> fileList = new List<string>();

            if (filePatterns != null)
            {
                foreach (string filePattern in filePatterns)
                {
                    string dirSearchPattern = "";
                    string fileSearchPattern = "";

                    try
                    {
                        // get search parameters
                        dirSearchPattern = Path.GetDirectoryName(filePattern);
                        fileSearchPattern = Path.GetFileName(filePattern);

                        // no root given? use all search paths
                        List<string> rootList = new List<string>();
                        if (string.IsNullOrEmpty(dirSearchPattern) == true)
                        {
                            rootList.AddRange(m_searchPaths);

                            // add directory (to support searching FULL PATHS) 
                            dirSearchPattern = System.IO.Directory.GetCurrentDirectory();

                            // For compatibility reasons we do not assume that
                            // all relative filePaths start with the processDirectory
                            if (rootList.Contains(dirSearchPattern) == false)
                            {
                                rootList.Add(dirSearchPattern);
                            }
                        }
                        else
                        {
                            // are we dealing with a wildcard directory search?
                            // e.g. "D:\data\*\dat", "**\dat", "*PreviewFontCache[0-9]\dat", "D:\data\Fred?\dat"
                            if (dirSearchPattern.Contains("*") == true || dirSearchPattern.Contains("?") == true)
                            {
                                // we need to get all possible directories and add them to rootList
                                // E.g."D:\data\*\PreviewFontCache1" would result in two rootDirs "D:\data\xyz1\PreviewFontCache1" and "D:\data\xyz2\PreviewFontCache1"

                                // step1: split search pattern into root and *-component, e.g. D:\data\*\C\**\PreviewFontCache[0-9]\dat" into "D:\data\" plus "*\C\**\PreviewFontCache[0-9]\dat"

                                // step2: get subdirectories matching each component of the *-component, e.g D:\data\123456789\C and D:\data\a9fsdn891\C 


                                // STEP1: BEGIN
                                //	Search for the first occurance of either "*" or "?"
                                //	Create a mini path out of that until one less then the occurence of "*" or "?"

                                int AsteriskIndex = dirSearchPattern.IndexOf('*');
                                int QuestionIndex = dirSearchPattern.IndexOf('?');


                                // This is the index of the first back slash occurance when moving to the left from AsterixQuestionIndex
                                // It will be decided which of 'AsteriskIndex' and 'QuestionIndex' will be used to stop the search for the first back slash to the left from it
                                int BackSlashIndex = -1;

                                // The index of the first occurance of a 'AsteriskIndex' or 'QuestionIndex'
                                int AsterixQuestionIndex = dirSearchPattern.Length;

                                // No occurance for neither "*" nor "?" found
                                if ((AsteriskIndex == -1) && (QuestionIndex == -1))
                                {
                                    AsterixQuestionIndex = dirSearchPattern.Length;
                                }
                                else
                                {
                                    if (AsteriskIndex != -1)
                                    {
                                        if (AsteriskIndex >= 0 && AsteriskIndex < AsterixQuestionIndex) { AsterixQuestionIndex = AsteriskIndex; }
                                    }
                                    if (QuestionIndex != -1)
                                    {
                                        if (QuestionIndex >= 0 && QuestionIndex < AsterixQuestionIndex ) { AsterixQuestionIndex = QuestionIndex; }
                                    }
                                }

                                // Searching for the last back slash before the 'AsterixQuestionIndex' occurance
                                if (AsterixQuestionIndex > 0)
                                {
                                    bool done = false;
                                    while (!done)
                                    {
                                        int x = dirSearchPattern.IndexOf(Path.DirectorySeparatorChar, BackSlashIndex + 1, AsterixQuestionIndex - BackSlashIndex - 1);
                                        if (x == -1) { done = true; }
                                        else
                                        {
                                            if (x < AsterixQuestionIndex) { BackSlashIndex = x; }
                                            else if (x >= AsterixQuestionIndex) { done = true; }
                                        }
                                    }
                                }
                                // This is the result of the first stage of resolving the Search path
                                var baseDirPattern = (BackSlashIndex >= 0) ? dirSearchPattern.Substring(0, BackSlashIndex) : processDirectory;   //"C:\data" see description above
                                // This will be the rest of the path from the first occurance of "*" or "?"
                                string subDirSearchPattern = dirSearchPattern.Substring(BackSlashIndex + 1);	// "123456789\C\**\PreviewFontCache[0-9]"
                                // END STEP 1

                                // rootList will get all possible directories, e.g. D:\data\123456789 and D:\data\a9fsdn891
                                rootList.Add(baseDirPattern);

                                // STEP2: BEGIN
                                // Step through every component of the remaining part (separated by the system path separator)
                                // and replace the entries of the root list by their sub folders matching the component
                                // This is why we need to go through every possible combination from 'rootList'.
                                foreach (string token in subDirSearchPattern.Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
                                {
                                    // step through every subdirectory to find occurences matching the patterns specified
                                    string[] mappedRootList = rootList.ToArray();
                                    rootList.Clear();
                                    foreach (string rootListDir in mappedRootList)
                                    {
                                        // This will return the subfolders of the current 'rootListDir' entry that match the search pattern 'token'
                                        try
                                        {
                                            rootList.AddRange(System.IO.Directory.GetDirectories(rootListDir, token, SearchOption.TopDirectoryOnly));
                                        }
                                        catch (Exception e)
                                        {
                                            xx_Debug.Fail("Unable to read directories in folder '{0}', subDirSearchPattern: '{1}'", 13102, e, rootListDir, token);
                                        }
                                    }
                                }
                                // STEP2: END
                            }

                            else
                            {
                                // no wildcard directory search, simply add directory
                                rootList.Add(dirSearchPattern);
                            }
                        }


                        // Find files in all rootDirectories, e.g. TIMES.TTF in 'C:\fonts', 'D:\_utilities\fonts' and '.\fonts'
                        for (int i = 0; i < rootList.Count; i++)
                        {
                            string rootDirectory = rootList[i];
                            if (Path.IsPathRooted(rootDirectory) == false)
                            {
                                rootList[i] = rootDirectory = Path.Combine(processDirectory, rootDirectory);
                            }

                            // get all files in a given sub directory that match our search pattern (can contain ? and *)
                            string[] files = System.IO.Directory.GetFiles(rootDirectory, fileSearchPattern, SearchOption.TopDirectoryOnly);

                            // add full path to file list that is to be returned
                            if (files != null && files.Length > 0)
                            {
                                string requiredEnd = "";
                                // to be able to match "a*b*c" against "abc"
                                // store index of the last wildcard, so we can match blabla*PreviewFontCache1\1.bin' against anything ending in 
                                // '\1.bin'

                                int lastAsteriskIndex = fileSearchPattern.LastIndexOf('*');
                                if (lastAsteriskIndex < fileSearchPattern.Length)
                                {
                                    lastAsteriskIndex++;
                                    requiredEnd = fileSearchPattern.Substring(lastAsteriskIndex, fileSearchPattern.Length - lastAsteriskIndex);
                                    requiredEnd = requiredEnd.ToLower();
                                }

                                // add all matching files to file list
                                if (string.IsNullOrEmpty(requiredEnd) == true)
                                {
                                    // we don't want to match around: readd all of them
                                    List<string> tmp = new List<string>(files);
                                    fileList.AddRange(tmp);
                                }
                                else
                                {
                                    // use wildcards in .NET compatible manner

                                    if (requiredEnd.IndexOf('?') == -1)		// no ? -> use fast check
                                    {
                                        foreach (string file in files)
                                        {
                                            if (file.ToLower().EndsWith(requiredEnd) == true)
                                            {
                                                fileList.Add(file);
                                            }
                                        }
                                    }
                                    else		// wildcard: use RegEx check =  slow check
                                    {
                                        // check for wildcard '?' on the end (to be on the safe side)!
                                        string regEx = Regex.Escape(requiredEnd);
                                        regEx = regEx.Replace("\\?", ".?");
                                        regEx = regEx + "$";

                                        foreach (string file in files)
                                        {
                                            if (Regex.IsMatch(file.ToLower(), regEx) == true)
                                            {
                                                fileList.Add(file);
                                            }
                                        }
                                    }
                                }
                            }

                            fileList.Sort();
                        }

                    }

                    catch (Exception e)
                    {
                        // subDirectory could not be read
                        xx_Debug.Fail(String.Format("Invalid search pattern specified for dir='{0}', pattern='{1}'", dirSearchPattern, fileSearchPattern), 13101, e);
                    }
                }		// end of file pattern
            } // end of file pattern != null

            return fileList.ToArray();
        }

        // utilities
        /// <summary>
        /// Creates a full path from the specified path (using the current process directory)
        /// </summary>
        /// <param name="path">the path to make a full path</param>
        /// <returns>a full path</returns>
        public static string MakeFullPath(string path)
        {
            return MakeFullPath(null, path);
        }

        /// <summary>
        /// Creates a full path from the specified path using the specified root directory as absolute prefix
        /// </summary>
        /// <param name="rootDir">root dir (absolute part of path) used for relative path, if dir is null, the current process directory is used</param>
        /// <param name="path">the path</param>
        /// <returns>a full path</returns>
        public static string MakeFullPath(string rootDir, string path)
        {
            if (string.IsNullOrEmpty(path) == false && Path.IsPathRooted(path) == false)
            {
                if (string.IsNullOrEmpty(rootDir) == true)
                {
                    rootDir = GetCurrentProcessDirectory();
                }
                path = Path.Combine(rootDir, path);
            }

            return path;
        }

        /// <summary>
        /// Opens the specified path
        /// </summary>
        /// <param name="path">the path to open</param>
        /// <returns>the process associated with the path</returns>
        public static Process OpenPath(string path)
        {
            Process process = null;
            if (string.IsNullOrEmpty(path) == true)
            {
                MessageBox.Show(xx_Translate.NoPathSpecified, xx_GlobalInfo.ActiveInstance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                try
                {
                    // make full path from current path
                    path = MakeFullPath(path);

                    string file = Path.GetFileName(path);
                    string directory = Path.GetDirectoryName(path);

                    if (string.IsNullOrEmpty(directory) == false && System.IO.Directory.Exists(directory) == false)
                    {
                        MessageBox.Show(String.Format(xx_Translate.DirectoryXNotFound, directory), xx_GlobalInfo.ActiveInstance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (string.IsNullOrEmpty(file) == false && File.Exists(path) == false)
                    {
                        if (string.IsNullOrEmpty(directory) == true)
                        {
                            MessageBox.Show(String.Format(xx_Translate.FileXNotFound, file), xx_GlobalInfo.ActiveInstance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(String.Format(xx_Translate.FileXNotFoundAtLocationY, file, directory), xx_GlobalInfo.ActiveInstance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        process = Process.Start(path);
                    }
                }
                catch (Exception e)
                {
                    xx_BaseForm.ShowGeneralErrorMessagebox(e);
                }
            }

            return process;
        }

        /// <summary>
        /// Opens the specified directory in the Explorer
        /// </summary>
        /// <param name="path">directory path to open</param>
        /// <returns>process associated with directory path</returns>
        public static Process OpenDirectory(string path)
        {
            Process process = null;
            if (string.IsNullOrEmpty(path) == true)
            {
                MessageBox.Show(xx_Translate.NoDirectorySpecified, xx_GlobalInfo.ActiveInstance.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // compatibility: convert filename to directory path
                if (Path.HasExtension(path) == true)
                {
                    path = Path.GetDirectoryName(path);
                }

                // add trailing separator to mark path as directory for OpenPath()
                if (path.EndsWith(Path.DirectorySeparatorChar.ToString()) == false)
                {
                    path = path + Path.DirectorySeparatorChar;
                }
                process = OpenPath(path);
            }
            return process;
        }


        /// <summary>
        /// Opens the specified file (incl. path) in the Windows Explorer
        /// </summary>
        /// <param name="path">file path to open</param>
        /// <remarks>Relative paths are resolved against the current process directory</remarks>
        public static void OpenFileInExplorer(string path)
        {
            path = xx_Path.MakeFullPath(path);
            string explorerStartInfo = String.Format("/select, {0}", path);
            Process.Start("explorer.exe", explorerStartInfo);
        }

        /// <summary>
        /// Adds a trailing directory char ('\') if necessary
        /// </summary>
        /// <param name="path">path to check and modify</param>
        /// <returns>path with trailing ('\') directory separator</returns>
        public static string AddTrailingDirSeparator(string path)
        {
            string newPath = path;
            if (string.IsNullOrEmpty(path) == false)
            {
                string separator = Path.DirectorySeparatorChar.ToString();
                if (path.EndsWith(separator) == false)
                {
                    newPath = xx_String.Suffix(path, separator);
                }
            }
            return newPath;

        }

        /// <summary>
        /// Removes a trailing directory char ('\') if necessary
        /// </summary>
        /// <param name="path">path to check and modify</param>
        /// <returns>path without trailing ('\') directory separator</returns>
        public static string RemoveTrailingDirSeparator(string path)
        {
            string newPath = path;
            if (string.IsNullOrEmpty(path) == false)
            {
                string separator = Path.DirectorySeparatorChar.ToString();
                if (path.EndsWith(separator) == true)
                {
                    newPath = path.Substring(0, path.Length - 1);
                }
            }
            return newPath;
        }

        /// <summary>
        /// Utility function to make a relative path from an absolute path
        /// </summary>
        /// <param name="absolutePart">absolute part of the path, that will be removed from the path</param>
        /// <param name="path">path that is supposed to be made relative</param>
        /// <returns>relative path</returns>
        public static string MakeRelativePath(string absolutePart, string path)
        {
            string newPath = path;
            if (string.IsNullOrEmpty(newPath) == false && string.IsNullOrEmpty(absolutePart) == false)
            {
                if (newPath.StartsWith(absolutePart))
                {
                    newPath = newPath.Remove(0, absolutePart.Length);
                    if (newPath.StartsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        newPath = newPath.Remove(0, 1);
                    }
                }
            }

            return newPath;
        }

    }
}
