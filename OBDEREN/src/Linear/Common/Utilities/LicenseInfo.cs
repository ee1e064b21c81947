using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Linear.Common.Utilities
{
    /// <summary>
    /// The program's licence record: the fields of the licence file loaded through License.Status
    /// (licensee names, company, e-mail), plus host name and hardware id.
    /// </summary>
    public class LicenseInfo
    {
        private static readonly LicenseInfo _instance = new LicenseInfo();
        private static string _overriddenEmail;

        /// <summary>
        /// The licence currently loaded.
        /// </summary>
        public static LicenseInfo Instance
        {
            get { return _instance; }
        }

        public static LicenseInfo Fetch()
        {
            return _instance;
        }

        /// <summary>
        /// Loads the first valid *.lic next to the program, else in the program's app-data
        /// folder or its parent. False when none of them is a valid licence.
        /// </summary>
        public static bool LoadValidLicense()
        {
            string[] folders =
            {
                Path.GetDirectoryName(Application.ExecutablePath),
                SpecialDirectories.OBDERENAppDataFolder,
                Path.GetDirectoryName(SpecialDirectories.OBDERENAppDataFolder)
            };
            foreach (string folder in folders)
            {
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    continue;
                foreach (string file in Directory.GetFiles(folder, "*.lic"))
                {
                    try
                    {
                        global::License.Status.LoadLicense(file);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(string.Format("License file '{0}' not loaded: {1}", file, ex.Message));
                        continue;
                    }
                    if (_instance.IsValidLicense())
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows another licensee e-mail (a preference) in place of the licence's own; the licence
        /// itself still decides validity.
        /// </summary>
        public static void OverrideEmail(string email)
        {
            _overriddenEmail = email;
        }

        public bool IsValidLicense()
        {
            return global::License.Status.Licensed;
        }

        public string Email
        {
            get { return IsValidLicense() && !string.IsNullOrEmpty(_overriddenEmail) ? _overriddenEmail : licenseField("EMAIL"); }
        }

        public string FirstName
        {
            get { return licenseField("FIRSTNAME"); }
        }

        public string LastName
        {
            get { return licenseField("LASTNAME"); }
        }

        public string Company
        {
            get { return licenseField("COMPANY"); }
        }

        public string HardwareId
        {
            get { return global::License.Status.HardwareID; }
        }

        public string DnsName
        {
            get
            {
                try
                {
                    return Dns.GetHostName();
                }
                catch (Exception)
                {
                    return Environment.MachineName;
                }
            }
        }

        /// <summary>
        /// A purchased licence: valid, and bought through the web shop (paypal in the e-mail, as
        /// the release levels in AppPreferences read it).
        /// </summary>
        public bool IsPremium
        {
            get { return IsValidLicense() && Email.IndexOf("paypal", StringComparison.OrdinalIgnoreCase) >= 0; }
        }

        private static string licenseField(string name)
        {
            if (!global::License.Status.Licensed)
                return string.Empty;
            object value = global::License.Status.KeyValueList[name];
            return value == null ? string.Empty : value.ToString();
        }
    }
}
