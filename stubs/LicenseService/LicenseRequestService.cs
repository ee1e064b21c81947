// Stand-in for the licence-request web service (GetLicense, SendMailMessage) that the program's SOAP
// proxy Linear.Common.SharedTypes.LicenseRequestProxy.LicenseRequest calls. The service can't be
// had: every call is refused the way an unreachable server refuses, with a WebException; no
// licence is ever granted and no mail is ever passed on.
using System.Net;

namespace LicenseService
{
    public static class LicenseRequestService
    {
        public static void Call(string method)
        {
            throw new WebException(string.Format("The licence request service is not available ({0}).", method), WebExceptionStatus.ConnectFailure);
        }
    }
}
