using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using melrorio;
using melrorio.Authorisations.My.Core.Context.Desktop;
using melrorio.Authorisations.My.Offline;
using melrorio.Authorisations.My.Offline.Context;
using melrorio.Authorisations.My.Offline.Models;
using melrorio.Authorisations.My.Online.Context.Web;
using melrorio.Authorisations.My.Online.Models;
using melrorio.Authorisations.Web;
using melrorio.Authorisations.Web.Context;
using melrorio.Interop;
using melrorio.VersionCheck;
using Stubs;
using Xunit;
using AppInfo = melrorio.Authorisations.My.Core.Models.xx_ApplicationInfo;

namespace ZenriRel.Tests
{
    public class LicensingTests
    {
        private class App : xx_IApplicationInfo
        {
            public int ApplicationNumber => 4711;
            public Version ApplicationVersion => new Version(1, 2, 0, 0);
        }

        private static bool Grants(Func<bool> check)
        {
            try { return check(); } catch (Exception) { return false; }
        }

        private static string FreeUrl()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://localhost:" + port + "/";
        }

        private static AppInfo Info() => new AppInfo(typeof(LicensingTests).Assembly.Location, 4711);

        [Fact]
        public void SentinelKeyCheckIsRefusedAndTheErrorIsTraced()
        {
            xx_SentinelErrorTraceListener listener = new xx_SentinelErrorTraceListener();
            Trace.Listeners.Add(listener);
            try
            {
                Assert.Equal(typeof(SoftwareProtection), new xx_InteropWrapper().GetSoftwareProtectionType());
                Assert.False(SoftwareProtection.IsKeyOk(1, "ZenriRel"));
                Assert.Equal(0, SoftwareProtection.IsKeyOk(1, "ZenriRel", 0, -1, "Export"));
                Assert.NotEqual(0, SoftwareProtection.GetLockLastError());
                Assert.Equal("no lock found", SoftwareProtection.GetLockLastErrorMessage());
                Assert.Equal("no lock found for ZenriRel (code 1)", listener.GetLastSentinelErrorMessage());
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
        }
    }
}
