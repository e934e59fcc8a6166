using System;

namespace melrorio.Authorisations.My.Core.Context.Desktop
{
    public static class xx_SessionId
    {
        public static string GetId()
        {
            return xx_WebAuthorisationId.GetHash(string.Format("{0}\n{1}\n{2}\n{3}\n{4}", Environment.UserName, Environment.MachineName,
                xx_WebAuthorisationId.GetCpuId(), xx_WebAuthorisationId.GetBiosId(), xx_WebAuthorisationId.GetBaseId()));
        }
    }
}
