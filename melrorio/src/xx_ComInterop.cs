/*
 * Reads one property from a late-bound COM object by casting it to a privately declared IDispatch
 * and calling Invoke with the property-get flag and no arguments. The property value is returned
 * directly, and the HRESULT comes back through the out parameter. When the object does not
 * implement IDispatch, Invoke is never called and the result is null.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;
using DISPPARAMS = System.Runtime.InteropServices.ComTypes.DISPPARAMS;
using EXCEPINFO = System.Runtime.InteropServices.ComTypes.EXCEPINFO;

namespace melrorio {

    /// <summary>
    /// Useful COM InterOp helper methods
    /// </summary>
    public static class xx_ComInterop {

        /// <summary>
        /// Gets a property of a COM object
        /// </summary>
        /// <param name="comObject">Com object</param>
        /// <param name="dispId">Dispatch Id</param>
        /// <param name="hResult">Result</param>
        /// <returns>Property value (or null if an error occurs)</returns>
        public static object GetProperty(object comObject, int dispId, out uint hResult) {
            object value = null;
            // Preset to a failure HRESULT (high bit set), so callers see failure when the cast
            // below yields null and Invoke is skipped.
            hResult = 0x80004005;
            IDispatch dispObject = comObject as IDispatch;
            if(dispObject != null) {
                // Invoke declares riid as a ref parameter, so a local variable is needed to pass
                // it.
                Guid ignored = new Guid("{00000000-0000-0000-0000-000000000000}");
                DISPPARAMS param = new DISPPARAMS();
                EXCEPINFO pExcepInfo = new EXCEPINFO();
                uint pArgErr = 0;
                // A property get takes no arguments, so the argument counts are zero and the
                // argument pointers are null.
                param.cArgs = 0;
                param.cNamedArgs = 0;
                param.rgdispidNamedArgs = IntPtr.Zero;
                param.rgvarg = IntPtr.Zero;
                            
                // Invoke is declared with PreserveSig, so a failing HRESULT comes back as this
                // return value instead of being thrown as an exception.
                hResult = dispObject.Invoke(dispId, ref ignored, 0x0800, (ushort)System.Runtime.InteropServices.ComTypes.INVOKEKIND.INVOKE_PROPERTYGET, ref param, out value, ref pExcepInfo, out pArgErr);
            }
            return value;
        }
        /// <summary>
        /// Com interface used for GetProperty.
        /// </summary>
        [ComImport]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [Guid("00020400-0000-0000-C000-000000000046")]
        private interface IDispatch {
            /// <summary>
            /// These methods must stay in this order: COM calls them by vtable slot after the
            /// IUnknown methods, and reordering them would send Invoke to the wrong slot.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetTypeInfoCount(out int Count);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetTypeInfo([MarshalAs(UnmanagedType.U4)] int iTInfo, [MarshalAs(UnmanagedType.U4)] int lcid, out ITypeInfo typeInfo);        
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetIDsOfNames(ref Guid riid, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr)] string[] rgsNames, int cNames, int lcid, [MarshalAs(UnmanagedType.LPArray)] int[] rgDispId);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint Invoke(int dispIdMember, ref Guid riid, uint lcid, UInt16 wFlags, ref DISPPARAMS pDispParams, out object pVarResult, ref EXCEPINFO pExcepInfo, out uint pArgErr);
        }
    }
}
