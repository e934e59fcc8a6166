/*
 * Declares the desktop-side P/Invoke entry points into rapi.dll and the structs they marshal, for
 * working with a connected Windows CE device. Calls open a RAPI session with CeRapiInit and close
 * it with CeRapiUninit. Each import uses Unicode strings and SetLastError, so
 * Marshal.GetLastWin32Error can be read after a failing call. Handles from CeCreateFile and
 * CeFindFirstFile are owned by the caller and are released with CeCloseHandle and CeFindClose
 * respectively.
 */
using System;
using System.Runtime.InteropServices;

namespace melrorio.MobileDevices
{
    /// <summary>
    /// Native interop with RAPI (unmanaged C++)
    /// </summary>
    internal static class xx_RapiInterop
    {
        #region DllImports

        /// <summary>
        /// Error code for CeRapiInit, this is returned in a non error condition.
        /// It is safe to ignore this value if returned, it just means that the RAPI was 
        /// already initialized.
        /// </summary>
        public const UInt32 CERAPI_E_ALREADYINITIALIZED = 0x80041001;
                

        /// <summary>
        /// The result is an int while CERAPI_E_ALREADYINITIALIZED is a UInt32 above int.MaxValue,
        /// so comparing them needs an unchecked cast of one side.
        /// </summary>
        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int CeRapiInit();
        
        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int CeRapiUninit();
        
        /// <summary>
        /// Reports failures of the RAPI transport layer itself, which are separate from the
        /// device-side last error.
        /// </summary>
        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int CeRapiGetError();
        
        /// <summary>
        /// On failure this returns INVALID_HANDLE_VALUE, an IntPtr of -1, not IntPtr.Zero, so
        /// callers must test for -1.
        /// </summary>
        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr CeCreateFile(
            string lpFileName, 
            UInt32 dwDesiredAccess, 
            UInt32 dwShareMode, 
            IntPtr lpSecurityAttributes, 
            UInt32 dwCreationDisposition, 
            UInt32 dwFlagsAndAttributes, 
            IntPtr hTemplateFile);
        
        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int CeCloseHandle(IntPtr hObject);
        
        /// <summary>
        /// A true result can still write fewer bytes than requested, so compare
        /// lpNumberOfBytesWritten with nNumberOfBytesToWrite.
        /// </summary>
        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool CeWriteFile(
            IntPtr hFile,
            byte[] lpBuffer,
            UInt32 nNumberOfBytesToWrite,
            ref UInt32 lpNumberOfBytesWritten,
            IntPtr lpOverlapped);

        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool CeDeleteFile(string lpFileName);

        /// <summary>
        /// A true result with lpNumberOfBytesRead equal to zero marks end of file.
        /// </summary>
        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool CeReadFile(
            IntPtr hFile,
            byte[] lpBuffer,
            UInt32 nNumberOfBytesToRead,
            ref UInt32 lpNumberOfBytesRead,
            IntPtr lpOverlapped);

        /// <summary>
        /// Fills lpFindFileData with the first match; pass the returned handle and the same struct
        /// to CeFindNextFile until it returns false, then release the handle with CeFindClose.
        /// </summary>
        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr CeFindFirstFile(
            string lpFileName, 
            ref CE_FIND_DATA lpFindFileData);

        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool CeFindNextFile(
            IntPtr hFindFile, 
            ref CE_FIND_DATA lpFindFileData);

        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool CeFindClose(IntPtr hFindFile);

        /// <summary>
        /// Returns nonzero on success; pi then holds process and thread handles that belong to the
        /// caller.
        /// </summary>
        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int CeCreateProcess(
            string pszImageName, 
            string pszCmdLine,
            IntPtr psaProcess, 
            IntPtr psaThread,
            bool fInheritHandles, 
            int fdwCreate, 
            IntPtr pvEnvironment, 
            IntPtr pszCurDir,
            IntPtr psiStartInfo, 
            ref PROCESS_INFORMATION pi);

        [DllImport("rapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern void CeGetSystemInfo(
            [MarshalAs(UnmanagedType.Struct)] ref SYSTEM_INFO info);

        #endregion
        
        #region DLL Structs, unions, enums

        /// <summary>
        /// Sequential Unicode layout makes cFileName an inline buffer of 260 UTF-16 characters. The
        /// full file size is ((ulong)nFileSizeHigh &lt;&lt; 32) | nFileSizeLow; for example, high 1
        /// and low 16 give 4294967312.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        public struct CE_FIND_DATA
        {
            public UInt32 dwFileAttributes;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
            public UInt32 nFileSizeHigh;
            public UInt32 nFileSizeLow;
            public UInt32 dwOID;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string cFileName;
        }

        /// <summary>
        /// The explicit offsets overlay the fields, so dwOemId shares its four bytes with
        /// wProcessorArchitecture at offset 0 and wReserved at offset 2.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct PROCESSOR_INFO_UNION
        {
            [FieldOffset(0)]
            internal UInt32 dwOemId;

            [FieldOffset(0)]
            internal ushort wProcessorArchitecture;

            [FieldOffset(2 * sizeof(byte))]
            internal ushort wReserved;
        }

        internal struct PROCESS_INFORMATION
        {
            public IntPtr hProcess;
            public IntPtr hThread;
            public Int32 dwProcessId;
            public Int32 dwThreadId;
        }

        /// <summary>
        /// Field order must match the native structure, because the struct uses the default
        /// sequential layout and uProcessorInfo takes its first four bytes.
        /// </summary>
        public struct SYSTEM_INFO
        {
            internal PROCESSOR_INFO_UNION uProcessorInfo;
            public UInt32 dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public UInt32 dwActiveProcessorMask;
            public UInt32 dwNumberOfProcessors;
            public UInt32 dwProcessorType;
            public UInt32 dwAllocationGranularity;
            public ushort wProcessorLevel;
            public ushort wProcessorRevision;
        }
        #endregion
    }
}
