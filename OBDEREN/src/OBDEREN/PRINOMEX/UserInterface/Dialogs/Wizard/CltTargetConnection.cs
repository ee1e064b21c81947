using System;
using System.Diagnostics;
using Linear.Common.Hardware.Ftd;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    /// <summary>
    /// What is attached to this PC: no dongle, a dongle, or a dongle with an identified demo board
    /// (ConnectedTarget).
    /// </summary>
    public class CltTargetConnection
    {
        public enum eConnectionState
        {
            NoDongle,
            DongleConnected,
            AnyDemoBoardConnected
        }

        private static readonly CltTargetConnection _instance = new CltTargetConnection();

        public static CltTargetConnection Instance
        {
            get { return _instance; }
        }

        public eConnectionState ConnectionState { get; private set; }

        /// <summary>
        /// The identified demo board; null unless ConnectionState is AnyDemoBoardConnected.
        /// </summary>
        public DemoboardMapping ConnectedTarget { get; private set; }

        /// <summary>
        /// Looks for the USB dongle through the FTDI driver, waiting for the answer. A driver that
        /// is missing or fails counts as no dongle. Reading the identity of the board behind the
        /// dongle is not written here, so ConnectedTarget stays null.
        /// </summary>
        public void CheckConnectionBlocking()
        {
            bool dongle = false;
            try
            {
                dongle = USBDriver.CreateDeviceInfoList() > 0;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("CltTargetConnection: USB driver not usable: {0}", ex.Message));
            }
            if (!dongle)
            {
                ConnectedTarget = null;
                ConnectionState = eConnectionState.NoDongle;
            }
            else
            {
                ConnectionState = ConnectedTarget != null ? eConnectionState.AnyDemoBoardConnected : eConnectionState.DongleConnected;
            }
        }

        /// <summary>
        /// A demo board: the identity string it reports, its DC number (e.g. "DC2591-C") and the
        /// chip family it carries.
        /// </summary>
        public class DemoboardMapping
        {
            public DemoboardMapping(string identityString, string dcNumber, eMfrType mfrType, bool isReleased)
            {
                IdentityString = identityString ?? string.Empty;
                DCNumber = dcNumber ?? string.Empty;
                MfrType = mfrType;
                IsReleased = isReleased;
            }

            public string IdentityString { get; private set; }

            public string DCNumber { get; private set; }

            public eMfrType MfrType { get; private set; }

            public bool IsReleased { get; private set; }

            // The board kinds the shell opens special screens for; false unless the board table marks them.
            public bool IsElectronicaBoard { get; set; }
            public bool IsProgrammingBoard { get; set; }

            public string DCNumberWithoutDash
            {
                get { return GetDcNumberWithoutDash(DCNumber); }
            }

            /// <summary>
            /// "DC2591-C" gives "DC2591C".
            /// </summary>
            public static string GetDcNumberWithoutDash(string dcNumber)
            {
                return (dcNumber ?? string.Empty).Replace("-", string.Empty);
            }
        }
    }
}
