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
        public void OfflineLicenceAndActivationCodeAreRefusedWhenMalformedTamperedOrExpired()
        {
            Assert.False(Grants(() => xx_Authorisation.Validate(new xx_OfflineContext(Info()))));
            string session = xx_SessionId.GetId();
            Assert.ThrowsAny<Exception>(() => xx_Authorisation.Create(session, "no code"));
            Assert.ThrowsAny<Exception>(() => xx_Authorisation.Create(session, "<-----QUJDREVGR0hJSktMTU5PUA==----->"));

            DateTime today = DateTime.Now.ToUniversalTime().Date;
            Assert.False(new xx_OfflineLicense { Lifespan = 30, DateChecked = today.AddDays(-30) }.Validate());
            Assert.False(new xx_OfflineLicense { Lifespan = 30, DateChecked = today.AddDays(2) }.Validate());
        }

        [Fact]
        public void AuthorisationContextsRefuseWhenTheServerRefusesOrCannotBeReached()
        {
            using (LicenseServer server = new LicenseServer())
            {
                Environment.SetEnvironmentVariable("ZENRIREL_SERVER", server.Url);
                xx_WebAuthWebAppContext web = new xx_WebAuthWebAppContext(4711, "1.2", new[] { "12-34" });
                Assert.False(xx_WebAuthorisation.Validate(web));
                Assert.Equal(new[] { LicenseServer.REFUSAL, "Could not authorise due to an invalid license. Please contact the helpdesk." }, web.Messages);

                xx_WebServiceContext service = new xx_WebServiceContext(Info(), "session", new xx_Credentials("user", "secret"));
                Assert.False(xx_Authorisation.Validate(service));
                Assert.Equal(new List<string> { LicenseServer.REFUSAL }, service.Messages);
            }
            Environment.SetEnvironmentVariable("ZENRIREL_SERVER", FreeUrl());
            xx_WebAuthWebAppContext offline = new xx_WebAuthWebAppContext(4711, "1.2", new[] { "12-34" });
            Assert.False(xx_WebAuthorisation.Validate(offline));
            Assert.Contains("technical issues", offline.Messages[0]);
        }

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

        [Fact]
        public void VersionCheckReadsTheReleaseListAndTellsNewerFromOlder()
        {
            const string list = "{\"ApplicationName\":\"ZenriRel\",\"Versions\":[{\"Version\":\"1.3.0.0\",\"DatabaseUpdate\":true," +
                "\"ReleaseNotes\":[\"Slabs\"]},{\"Version\":\"1.10.0.0\"},{\"Version\":\"1.1.0.0\"}]}";
            string url = FreeUrl(), query = null;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = listener.GetContext();
                        query = c.Request.Url.PathAndQuery;
                        byte[] bytes = Encoding.UTF8.GetBytes(list);
                        c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            Environment.SetEnvironmentVariable("ZENRIREL_SERVER", url);
            try
            {
                using (xx_VersionCheck check = new xx_VersionCheck(new App()))
                {
                    for (int i = 0; i < 200 && check.GetLatestVersionNumber() == null; i++) Thread.Sleep(50);
                    Assert.Equal(new Version(1, 10, 0, 0), check.GetLatestVersionNumber());
                    Assert.Equal("/versioncheck/2.0/version.php?application=4711", query);
                }
            }
            finally
            {
                listener.Close();
            }

            xx_VersionCheckResult result = xx_Json.DeserializeObject<xx_VersionCheckResult>(list);
            Assert.Equal("ZenriRel", result.ApplicationName);
            Assert.False(result.IsUpToDate(new Version(1, 9, 0, 0)));
            Assert.True(result.IsUpToDate(new Version(1, 10, 0, 0)));
            Assert.True(result.IsDatabaseUpdateRequired(new Version(1, 2, 0, 0)));
            Assert.False(result.IsDatabaseUpdateRequired(new Version(1, 3, 0, 0)));
        }
    }
}
