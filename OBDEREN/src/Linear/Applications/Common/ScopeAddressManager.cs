/*
 * Stores a scope server IP address as text in a per-user registry key, falling back to
 * ResDef.ScopeServerLocalIPV4 when nothing is stored.
 */
using System.Net;
using Microsoft.Win32;
using Linear.Common.Utilities;

namespace Linear.Applications.Common
{
    public class ScopeAddressManager
    {
        private string defaultAddress;
        public ScopeAddressManager()
        {
            defaultAddress = ResDef.ScopeServerLocalIPV4;
        }
        public IPAddress ScopeAddress
        {
            get
            {
                // CreateSubKey opens or creates the key, so a missing key just yields the default,
                // but a malformed stored string makes IPAddress.Parse throw.
                return IPAddress.Parse((string)Registry.CurrentUser.CreateSubKey(KeyName).GetValue("ScopeAddress", defaultAddress));
            }
            set
            {
                Registry.CurrentUser.CreateSubKey(KeyName).SetValue("ScopeAddress", value.ToString());
            }
        }
        private string KeyName
        {
            get
            {
                return string.Format(@"Software\{0}\Apps.E2E.ControlSurface", Utils.AppRegistryBaseKey);
            }
        }
    }
}
