// Stand-in for the Sentinel hardware-lock library: Module1 (the native lock calls of the C++/CLI original)
// and the 4-argument SoftwareProtection.IsKeyOk. No lock can be had here: every key check refuses,
// the last error is "no lock found" and each refusal is traced as "sentinel_error: ..." lines.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace melrorio.Interop
{
    public partial class SoftwareProtection
    {
        public static int IsKeyOk(Int32 zoekcode, string applic, Int32 warn, Int32 testreg)
        {
            return Module1.xx_check_key(zoekcode, applic);
        }
    }
}

internal static unsafe class Module1
{
    internal const int NO_LOCK = 3;

    private static char* g_moduleName;
    private static char* g_message;
    private static int g_lastError;

    internal static int xx_check_key(int code, string application)
    {
        Fail(string.Format("no lock found for {0} (code {1})", application, code));
        return 0;
    }

    internal static char* xx_get_modulename()
    {
        return g_moduleName;
    }

    internal static void xx_set_modulename(char* name)
    {
        if (g_moduleName != null)
        {
            free(g_moduleName);
        }
        g_moduleName = name == null ? null : xx_strdup(name);
    }

    internal static char* xx_strdup(char* source)
    {
        return (char*)Marshal.StringToHGlobalUni(new string(source)).ToPointer();
    }

    internal static void free(char* pointer)
    {
        Marshal.FreeHGlobal(new IntPtr(pointer));
    }

    internal static int xx_sentinel_last_error()
    {
        return g_lastError;
    }

    internal static char* xx_sentinel_error_message(int error)
    {
        if (g_message != null)
        {
            free(g_message);
        }
        g_message = (char*)Marshal.StringToHGlobalUni(error == 0 ? "no error" : error == NO_LOCK ? "no lock found" : "error " + error).ToPointer();
        return g_message;
    }

    internal static int xx_release_license()
    {
        Fail("no licence to release");
        return NO_LOCK;
    }

    internal static void xx_add_protection_history(int type, int number, char* name, int succeeded, char* description)
    {
        Fail(string.Format("no lock to record protection history {0}/{1} '{2}' {3}: {4}", type, number, new string(name), succeeded,
            description == null ? "" : new string(description)));
    }

    internal static void bsa(NativeCompat.NativeBlock* target)
    {
        *(long*)target = 0;
    }

    internal static void bsb(NativeCompat.NativeBlock* target, NativeCompat.NativeBlock* source)
    {
        *target = *source;
    }

    private static void Fail(string message)
    {
        g_lastError = NO_LOCK;
        Trace.WriteLine("sentinel_error: " + message);
    }
}
