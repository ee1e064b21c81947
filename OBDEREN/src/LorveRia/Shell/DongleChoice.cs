/*
 * Dialog that lists the USB dongles reported by DongleManager in a grid and records the user's
 * choice as a serial number in AppPreferences. On load it copies each connected device into a
 * DeviceInfo list, picks a row to preselect by dongle type, and binds the list to the grid. Both a
 * selection change and the Close button write the selected row's serial number to
 * AppPreferences.Instance.DongleSerialNum. If no row is selected when the dialog closes, the
 * stored preference is left as it was.
 */
using Linear.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LorveRia.Shell
{
    /// <summary>
    /// Class holding enumerated dongles attached to this PC and a class to
    /// provide a UI for them.
    /// </summary>
    public partial class DongleChoice : Form
    {
        /// <summary>
        /// Copy of one device's values taken at load time. Its public properties become the grid's
        /// columns when the list is bound.
        /// </summary>
        public class DeviceInfo
        {
            eUsbDongleType _dongleType;
            string _serialNumber;
            string _comPort;
            string _description;
            uint _flags;


            [MethodImpl(MethodImplOptions.NoInlining)]
            public DeviceInfo(string serialNumber, string description, uint flags, 
                              string comPort, eUsbDongleType dongleType)
            {
                _comPort = String.Empty;

                _serialNumber = serialNumber;
                _flags = flags;
                _description = description;
                // The final value is whatever the caller passed, replacing the empty string set
                // above.
                _comPort = comPort;
                _dongleType = dongleType;
            }

            public eUsbDongleType DongleType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _dongleType;
                }
            }
            public string ComPort
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _comPort;
                }
            }
            public string SerialNumber
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _serialNumber;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _serialNumber = value;
                }
            }
            public string Description
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _description;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _description = value;
                }
            }
            public bool InUse
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Tests bit 0 only: flags 0x3 gives true, and 0x2 gives false.
                    return ((_flags & 0x00000001) != 0);
                }
            }
        }

        List<DeviceInfo> _donglesConnected;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DongleChoice()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DongleChoice_Load(object sender, EventArgs e)
        {
            // A new list is built on every load, so reopening the dialog reflects the devices
            // connected at that moment.
            _donglesConnected = new List<DeviceInfo>();

            // With the dongle class enumerating, we can now populate a list with the devices
            int indexDc1613 = -1, index = 0;
            foreach (IFtdiUsbDevice usbDevice in Linear.Common.Hardware.DongleManager.Instance.FtdiDevicesConnected)
            {
                _donglesConnected.Add(new DeviceInfo(usbDevice.SerialNumber, usbDevice.Description, usbDevice.Flags, usbDevice.ComPort, usbDevice.DongleType));

                // Keeps the first match. With types tested here at positions 1 and 2, the index
                // stays 1, because later matches skip this branch.
                if (indexDc1613 == -1)
                {
                    if (usbDevice.DongleType == eUsbDongleType.DC1613 ||
                        usbDevice.DongleType == eUsbDongleType.DC1613K)
                    {
                        indexDc1613 = index;
                    }
                }
                index++;
            }


            // The second pass runs only when the first found no DC1613, and it takes the first
            // DC590Standard or Dc590PmBus. If neither pass matches, row 0 is preselected.
            if (indexDc1613 == -1)
            {
                // Resets the counter so the second enumeration counts positions from zero again.
                index = 0;
                foreach (IFtdiUsbDevice usbDevice in Linear.Common.Hardware.DongleManager.Instance.FtdiDevicesConnected)
                {
                    if (indexDc1613 == -1)
                    {
                        if (usbDevice.DongleType == eUsbDongleType.DC590Standard ||
                            usbDevice.DongleType == eUsbDongleType.Dc590PmBus)
                        {
                            indexDc1613 = index;
                            break;
                        }
                    }
                    index++;
                }
            }
            if (indexDc1613 == -1)
            {
                indexDc1613 = 0;
            }
            dataGridView1.DataSource = _donglesConnected;

            // Guards the empty case: with no devices, Rows.Count is 0 and nothing is selected. The
            // designer already turns off the new-row placeholder, so the count equals the list
            // size.
            if (indexDc1613 < dataGridView1.Rows.Count)
            {
                // Selecting the row here can raise SelectionChanged, which would store this row's
                // serial number before the user acts.
                dataGridView1.Rows[indexDc1613].Selected = true;
            }
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                // DataBoundItem is the DeviceInfo object behind the row; the as-cast gives null
                // for any other object, in which case nothing is stored.
                DeviceInfo di = dataGridView1.SelectedRows[0].DataBoundItem as DeviceInfo;
                if (di != null)
                {
                    PRINOMEX.PropertyStuff.AppPreferences.Instance.DongleSerialNum = di.SerialNumber;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Writes the serial number again on close, so the final selection is saved even if no
            // SelectionChanged event ran for it.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                DeviceInfo di = dataGridView1.SelectedRows[0].DataBoundItem as DeviceInfo;
                if (di != null)
                {
                    PRINOMEX.PropertyStuff.AppPreferences.Instance.DongleSerialNum = di.SerialNumber;
                }
            }
            Close();
        }
    }
}
