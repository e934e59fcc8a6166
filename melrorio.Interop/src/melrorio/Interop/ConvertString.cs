/*
 * Copies a string into unmanaged UTF-16 memory, returning a char pointer the caller must release
 * with Marshal.FreeHGlobal.
 */
using System.Runtime.InteropServices;

namespace melrorio.Interop
{
    class ConvertString
    {
        public static unsafe char* ConvertToTCHAR(string input)
        {
            var bptr = Marshal.StringToHGlobalUni(input);
            return (char*)bptr.ToPointer();
        } 
    }
}
