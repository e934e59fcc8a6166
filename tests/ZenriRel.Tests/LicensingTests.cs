using System.Diagnostics;
using melrorio;
using melrorio.Interop;
using Xunit;

namespace ZenriRel.Tests
{
    public class LicensingTests
    {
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
