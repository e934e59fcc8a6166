using System;
using System.Runtime.InteropServices;

namespace melrorio.Interop
{
    public partial class SoftwareProtection
    {
        /// <summary>
        /// Checks the key with the given module name set for the duration of the call
        /// </summary>
        public static unsafe int IsKeyOk(Int32 zoekcode, string applic, Int32 warn, Int32 testreg, string moduleName)
        {
            char* oldModuleName;
            char* pSignature;
            char* pModuleName;

            // Unmanaged copy of moduleName, released with Marshal.FreeHGlobal at the end; a null
            // moduleName gives a null pointer.
            var bptr = Marshal.StringToHGlobalUni(moduleName);
            // ReSharper disable once AssignNullToNotNullAttribute
            pModuleName = (char*)bptr.ToPointer();
            
            //save the current value (restore at method end)
            pSignature = Module1.xx_get_modulename();            
            // With no current name, oldModuleName stays null and the restore below sets null back.
            oldModuleName = pSignature;
            if (pSignature != null)
            {
                // Duplicate so the saved name lives in its own buffer, released with Module1.free
                // after restoring.
                oldModuleName = Module1.xx_strdup(pSignature);                							    							
            }
            
            //set the current modulename
            Module1.xx_set_modulename(pModuleName);

            //call IsKeyOk()
            var retval = IsKeyOk(zoekcode, applic, warn, testreg);

            //restore the modulename after call           
            Module1.xx_set_modulename(oldModuleName);

            if (oldModuleName != null)
            {
                Module1.free(oldModuleName);
            }

            // Freed only after the old name has been set back in place of this buffer.
            var ptr = new IntPtr(pModuleName);

            Marshal.FreeHGlobal(ptr);
            
            return retval;
        }

        /// <summary>
        /// This function checks if a key is available for an application.
        /// </summary>
        /// <param name="code"></param>
        /// <param name="applicationName"></param>
        /// <returns>true if the key check returned a non-zero result</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsKeyOk(Int32 code, string applicationName)
        {            
            // Any non-zero result counts as success, e.g. -1 gives true and 0 gives false; warn is
            // 1 and testreg -1.
            var succeeded = IsKeyOk(code, applicationName, 1, -1) == 0 ? 0 : 1;            
            return Convert.ToBoolean(succeeded);
        }

        /// <summary>
        /// Returns the Sentinel return code of the last lock API call
        /// </summary>
        public static int GetLockLastError()
        {
            return Module1.xx_sentinel_last_error();
        }

        /// <summary>
        /// Returns the description of the last lock API call
        /// </summary>
        public static unsafe string GetLockLastErrorMessage()
        {            
            //first need to get the last error
            var lastError = Module1.xx_sentinel_last_error();
            // new string reads up to the terminating null character; the native buffer is not
            // freed here.
            var chars = Module1.xx_sentinel_error_message(lastError);            
            var errorMsg = new string(chars);            
            return errorMsg;            
        }

        /// <summary>
        /// Releases all loaded licence(s) for this DLL
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ReleaseLicense()
        {
            var retVal = Module1.xx_release_license();
            // Only the code 5100 counts as success; every other value, including 0, returns false.
            return retVal == 5100;
        }


        /// <summary>
        /// Add a protection event to the protection history.
        /// </summary>
        /// <param name="type">Type of protection helper</param>
        /// <param name="number">PMI number</param>
        /// <param name="name">Product name</param>
        /// <param name="succeeded">this is set to -1 if the protection succeeded and else to 0</param>
        /// <param name="description">an additional description</param>
        public static unsafe void AddProtectionHistory(int type, int number, string name, int succeeded, string description)
        {
            char* pName;
            char* pDesc = null;

            // The name is never passed as a null pointer: a null name is sent as an allocated
            // empty string.
            if (name != null)
            {
                var namePtr = Marshal.StringToHGlobalUni(name);
                pName = (char*)namePtr.ToPointer();
            }
            else
            {
                var emptyNamePtr = Marshal.StringToHGlobalUni("");
                pName = (char*) emptyNamePtr.ToPointer();
            }

            // The description stays a null pointer when null.
            if (description != null)
            {
                var descPtr = Marshal.StringToHGlobalUni(description);
                pDesc = (char*) descPtr.ToPointer();
            }
            
            Module1.xx_add_protection_history(type, number, pName, succeeded, pDesc);

            // Both buffers are freed only after the native call has returned.
            var ptr = new IntPtr(pName);
            Marshal.FreeHGlobal(ptr);

            if (pDesc != null)
            {
                var ptr2 = new IntPtr(pDesc);
                Marshal.FreeHGlobal(ptr2);
            }            
        }        
    }
}
