using System.Collections;
using Linear.Common.Utilities;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationShell
    {
        // Tool panels offered like the other always-shown tools (LTPowerAnalyzer, BoardBringUpTool).
        private bool shouldShowWTFTool
        {
            get { return true; }
        }

        private bool shouldShowBoardSnapshotTool
        {
            get { return true; }
        }

        private bool shouldShowAdjustableCompensationTool
        {
            get { return true; }
        }

        private bool shouldShowTaskPane
        {
            get { return true; }
        }

        // Fault sharing is offered when a chip of the project supports it.
        private bool shouldShowFaultSharingTool
        {
            get { return Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().AnyChipSupportsPSMFaultSharing; }
        }

        // The chip types the On/Off configuration dialogs are written for.
        private bool shouldShowOnOffConfigTool
        {
            get
            {
                var info = chipInfo;
                return info.Is2978Equivalent
                    || info.MfrType == eMfrType.Obderen2977
                    || info.MfrType == eMfrType.Ltm2987
                    || info.MfrType == eMfrType.Obderen2980
                    || info.MfrType == eMfrType.Obderen2980_24
                    || info.MfrType == eMfrType.Obderen2979
                    || Is2974 || info.MfrType == eMfrType.Obderen2975 || info.MfrType == eMfrType.Ltm4673
                    || IsDerivedFrom2972
                    || info.Is388x;
            }
        }

        /// <summary>
        /// Field names of the licence record read by LocalLicenseInfo.
        /// </summary>
        private static class LicenseFields
        {
            public const string EMAIL = "EMAIL";
            public const string FIRSTNAME = "FIRSTNAME";
            public const string LASTNAME = "LASTNAME";
            public const string COMPANY = "COMPANY";
        }

        /// <summary>
        /// The licence as LocalLicenseInfo reads it: hands on to the program's own LicenseInfo.
        /// </summary>
        private static class LicenseManager
        {
            public static string GetHardwareID()
            {
                return LicenseInfo.Instance.HardwareId;
            }

            public static void LoadDataFromFile(string licenseFile)
            {
                try
                {
                    global::License.Status.LoadLicense(licenseFile);
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("License file '{0}' not loaded: {1}", licenseFile, ex.Message));
                }
            }

            public static bool VerifyLicenseExists()
            {
                return LicenseInfo.Instance.IsValidLicense();
            }

            public static Hashtable LicenseFieldsHash
            {
                get
                {
                    var info = LicenseInfo.Instance;
                    var fields = new Hashtable();
                    if (info.IsValidLicense())
                    {
                        fields[LicenseFields.EMAIL] = info.Email;
                        fields[LicenseFields.FIRSTNAME] = info.FirstName;
                        fields[LicenseFields.LASTNAME] = info.LastName;
                        fields[LicenseFields.COMPANY] = info.Company;
                    }
                    return fields;
                }
            }
        }
    }
}
