/*
 * Handles the password, lockout and command-mask features of a PMBus device page through static
 * helpers. Most public entry points first check that the page has working modes and a live,
 * communicating chip. They then read the chip's info word to learn whether advanced functions are
 * disabled and which lockout state applies. Operations that change protection (changing the
 * password, setting the lock fuse, writing a command mask) first pass through CheckForPassword,
 * which may prompt the user and write the password register. Register writes go straight to the
 * SMBus transport with PEC forced on, and the caller's PEC setting is put back afterward.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using Prodige.Drawing;

namespace PRINOMEX.Password
{
    /// <summary>
    /// Utility-Class for working with Password/Lockout/MaskCmd functions of a Dravelio chip
    /// </summary>
    public static class DravelioPassword
    {
        /// <summary>
        /// Test to see if the device page is valid and has working modes
        /// </summary>
        /// <param name="devicePage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool isValidDevicePage(IDevicePage devicePage)
        {
            // must have a non-null dev page and one must exist before we can query for id and cmd mask
            if (devicePage == null
                || devicePage.WorkingModes == null)
            {
                // DisplayCmdMask relies on this check alone before it dereferences WorkingModes.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Test to see if we are connected to a chip with a valid DevicePage instance
        /// </summary>
        /// <param name="devicePage"></param>
        /// <param name="showErrorMessage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsConnectedToChip(IDevicePage devicePage, bool showErrorMessage = false)
        {
            // A page that fails the basic check falls through to the same error path as a
            // disconnected chip. Chip is tested for null first, so the short-circuited condition
            // never reads Online, EnableCommunication or Found on a missing chip.
            if (isValidDevicePage(devicePage))
            {
                // must have an "online" and "found" chip connected so that we can communicate...
                if (devicePage.Chip != null
                    && devicePage.Chip.Online
                    && devicePage.Chip.EnableCommunication
                    && devicePage.Chip.Found)
                {
                    return true;
                }
            }
            // Every caller in this class passes no flag, so these internal probes get false with
            // no dialog.
            if (showErrorMessage)
            {
                MessageBox.Show("Must have an attached, communicating OBDEREN chip (supporting any lockout commands) to use this feature!", "No Valid Chip!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }


        /// <summary>
        /// Read the chip IC_ID and CMD_MASK upon command access
        /// </summary>
        /// <param name="devicePage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static CltMfrInfoAllDravelio.DataValue getInfoAllFromChip(IDevicePage devicePage)
        {
            // Reads the info command from the chip on every call, so the lock state is never
            // cached here. DataValue.Create decodes the whole word into flags such as
            // ADV_FUNC_DISABLED, DEFAULT_PASSWORD and PASSWORD_LOCKOUT.
            return CltMfrInfoAllDravelio.DataValue.Create(
                devicePage.ReadCommandValue(CltPmbusCommand.MFR_INFO_ALL_DRAVELIO).WordValue.EntireWord);
        }

        /// <summary>
        /// Gets the status of the part, returning true if the part is locked out, otherwise returning false if unlocked or indeterminate
        /// </summary>
        /// <param name="devicePage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLocked(IDevicePage devicePage)
        {
            // CheckForPassword calls this after a password write to confirm it took effect, and
            // RelockPassword calls it as a precondition.
            if (isValidDevicePage(devicePage) && IsConnectedToChip(devicePage))
            {
                // must have module and working modes to take care of business
                CltMfrInfoAllDravelio.DataValue chipMfrInfoAll = getInfoAllFromChip(devicePage);

                if (chipMfrInfoAll != null && chipMfrInfoAll.ADV_FUNC_DISABLED)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Prompts the user for a password if the part is locked or can be prompted
        /// </summary>
        /// <param name="devicePage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckForPassword(IDevicePage devicePage)
        {
            // True means the caller may go on with protected operations. The checks run in a fixed
            // order: page validity, connection, advanced-function flag, then the three lockout
            // states, and only after those the password entry.
            if (!isValidDevicePage(devicePage))
            {
                return false;
            }

            // With no communicating chip there is nothing to unlock, so the check passes without
            // reading the chip or prompting.
            if (!IsConnectedToChip(devicePage))
            {
                return true;
            }

            CltMfrInfoAllDravelio.DataValue chipMfrInfoAll = getInfoAllFromChip(devicePage);
            if (chipMfrInfoAll != null)
            {
                string hexPassword = "";
                // A chip whose advanced functions are enabled needs no password, so no dialog is
                // shown.
                if (!chipMfrInfoAll.ADV_FUNC_DISABLED)
                {
                    return true;
                }
                // The lockout states are tested before any prompt because in them no password
                // write is attempted; the user only gets a message and the method returns false.
                if (chipMfrInfoAll.PASSWORD_LOCKOUT
                    == CltMfrInfoAllDravelio.DataValue.eLockout.TooManyIncorrect)
                {
                    MessageBox.Show("Too many incorrect password attempts!", "Lockout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (chipMfrInfoAll.PASSWORD_LOCKOUT
                    == CltMfrInfoAllDravelio.DataValue.eLockout.TempLockout)
                {
                    MessageBox.Show("Chip is currently temp-locked by user!", "Lockout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (chipMfrInfoAll.PASSWORD_LOCKOUT
                    == CltMfrInfoAllDravelio.DataValue.eLockout.PermLockout)
                {
                    MessageBox.Show("Chip is currently perm-locked...enter the keyword to temporarily unlock!",
                        "Lockout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // When the chip reports that it still has its default password, the user is not
                // prompted and a fixed string is sent instead.
                if (chipMfrInfoAll.DEFAULT_PASSWORD)
                {
                    // auto-enter the default password
                    hexPassword = "0000000000000000";
                }
                else
                {
                    // An empty reply from the dialog skips the write below and ends in false.
                    PasswordDialog pwdial = new PasswordDialog(PasswordDialog.ePasswordMode.eDravelioPassword);
                    hexPassword = pwdial.PromptForPassword();
                }
                if (hexPassword.Length > 0)
                {
                    // Success is judged by reading the chip again rather than by the write itself.
                    // If advanced functions are still disabled, the password was rejected and the
                    // method falls through to false.
                    writeMfrPassword(devicePage, hexPassword);
                    if (IsLocked(devicePage))
                    {
                        MessageBox.Show("Invalid password...", "Lockout", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Programs a new password, asking for current password before setting
        /// </summary>
        /// <param name="devicePage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ChangePassword(IDevicePage devicePage)
        {
            // Unlike CheckForPassword, which passes when no chip is connected, both checks here
            // return false, so a password change is never attempted offline.
            if (!isValidDevicePage(devicePage))
            {
                return false;
            }

            if (!IsConnectedToChip(devicePage))
            {
                return false;
            }

            // it should not be possible to prompt for new password without a password already given
            if (CheckForPassword(devicePage))
            {
                PasswordDialog pwdial = new PasswordDialog(PasswordDialog.ePasswordMode.eDravelioPassword);
                string newPassword = pwdial.PromptForNewPassword();
                if (newPassword.Length > 0)
                {
                    // The new password is written without a read-back, so true only means a
                    // non-empty password was sent.
                    writeMfrPassword(devicePage, newPassword);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Restores a "deault" password (all 0x00s)
        /// </summary>
        /// <param name="devicePage"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RelockPassword(IDevicePage devicePage)
        {
            if (!isValidDevicePage(devicePage))
            {
                return false;
            }

            if (!IsConnectedToChip(devicePage))
            {
                return false;
            }

            // Only an unlocked chip can be relocked. writeMfrPassword pads the single character
            // "0" to "00", which leaves all seven bytes of the password block at zero.
            if (!IsLocked(devicePage))
            {
                writeMfrPassword(devicePage, "0");
                return true;
            }
            return false;
        }


        /// <summary>
        /// Locks access to the advanced function set, read or write
        /// </summary>
        /// <param name="devicePage"></param>
        /// <param name="permanently"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLockFuse(IDevicePage devicePage, bool permanently = false)
        {
            if (!isValidDevicePage(devicePage))
            {
                return false;
            }

            if (!IsConnectedToChip(devicePage))
            {
                return false;
            }

            // must give a correct password before doing such an operation
            if (CheckForPassword(devicePage))
            {
                // data stays null when a permanent lock is asked for but the confirmation phrase
                // is not typed. That skips every write and returns false without the failure
                // message.
                byte[] data = null;
                if (permanently)
                {
                    if (verifyPermanentLock())
                    {
                        // Ten ASCII bytes, each sent by its own WriteByte below. The permanent and
                        // temporary sequences have the same length and differ only in content.
                        data = new byte[] { (byte)'L', (byte)'o', (byte)'c', (byte)'k', (byte)'M', (byte)'e',
                        (byte)'O', (byte)'u', (byte)'t', (byte)'!' };
                    }
                }
                else
                {
                    data = new byte[] { (byte)'T', (byte)'m', (byte)'p', (byte)'L', (byte)'o', (byte)'c',
                    (byte)'k', (byte)'o', (byte)'u', (byte)'t' };
                }
                if (data != null && data.Length > 0)
                {
                    // PEC is forced on for the fuse writes and the previous setting is put back
                    // afterward, so the transport's mode for other traffic is unchanged.
                    bool usePec = devicePage.Transport.SmBusTransport.UsePec;
                    devicePage.Transport.SmBusTransport.UsePec = true;
                    // Each byte is a separate write to the same lock-fuse command, sent in array
                    // order.
                    for (int i = 0; i < data.Length; ++i)
                    {
                        devicePage.Transport.SmBusTransport.WriteByte(devicePage.Address,
                            CltPmbusCommand.MFR_LOCK_FUSE_DRAVELIO, data[i]);
                    }
                    devicePage.Transport.SmBusTransport.UsePec = usePec;
                    // The chip is read back to confirm the requested state. A permanent request
                    // must show PermLockout and a temporary one TempLockout; anything else,
                    // including a null decode, leads to the failure message.
                    CltMfrInfoAllDravelio.DataValue chipMfrInfoAll = getInfoAllFromChip(devicePage);
                    if (chipMfrInfoAll != null)
                    {
                        if (permanently
                            && chipMfrInfoAll.PASSWORD_LOCKOUT
                            == CltMfrInfoAllDravelio.DataValue.eLockout.PermLockout)
                        {
                            return true;
                        }
                        if (!permanently
                            && chipMfrInfoAll.PASSWORD_LOCKOUT
                            == CltMfrInfoAllDravelio.DataValue.eLockout.TempLockout)
                        {
                            return true;
                        }
                    }
                    MessageBox.Show("FAILED to set new lock state...sorry", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            return false;
        }

        /// <summary>
        /// Asks the user to type the confirmation phrase before a permanent lock
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool verifyPermanentLock()
        {
            // ToUpper makes the comparison ignore case, so a lower-case entry also confirms.
            // Otherwise the text must match the phrase exactly, spaces included.
            return (Interaction.InputBox("Permanently locking an atLast device cannot be undone.", "Permanent Lock Out")
                .ToUpper()
                == "PERMANENTLY LOCK THIS DEVICE");
        }

        /// <summary>
        /// Test function
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TestPermanentLockVerify()
        {
            // Runs the confirmation prompt on its own; no bytes are written to any chip.
            return verifyPermanentLock();
        }

        /// <summary>
        /// Converts string -> bytes, and writes to the password register...
        /// </summary>
        /// <param name="devicePage"></param>
        /// <param name="hexPassword"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void writeMfrPassword(IDevicePage devicePage, string hexPassword)
        {
            // Turns up to fourteen hex characters into a seven-byte block write; an empty string
            // writes nothing.
            if (hexPassword.Length>0)
            {
                // An odd-length string gets a leading zero so the characters pair up; "ABC"
                // becomes "0ABC".
                if (hexPassword.Length % 2 != 0)
                    hexPassword = "0" + hexPassword;
                byte[] data = new byte[7];
                // Pairs are stored from the end of the array backward. For "0ABC", x=0 puts 0x0A
                // in data[6] and x=1 puts 0xBC in data[5], while data[0] through data[4] stay
                // zero. Characters past the fourteenth are ignored, and a non-hex pair makes
                // Convert.ToByte throw FormatException before anything is written.
                for (int x = 0; x< 7; ++x)
                {
                    if (x * 2 < hexPassword.Length)
                        data[6 - x] = Convert.ToByte(hexPassword.Substring(x * 2, 2), 16);
                    else 
                        data[6 - x] = 0;
                }
                // PEC is switched on just for this block write, and the caller's setting is put
                // back afterward.
                bool usePec = devicePage.Transport.SmBusTransport.UsePec;
                devicePage.Transport.SmBusTransport.UsePec = true;
                devicePage.Transport.SmBusTransport.BlockWrite(devicePage.Address,
                    CltPmbusCommand.MFR_PASSWORD_DRAVELIO, data);
                devicePage.Transport.SmBusTransport.UsePec = usePec;
            }
        }

        /// <summary>
        /// Testing the password dialog
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TestPasswordDisplay(bool newPassword = false)
        {
            // Shows the dialog without any device; the typed password is discarded.
            PasswordDialog pwdial = new PasswordDialog(PasswordDialog.ePasswordMode.eDravelioPassword);
            if (newPassword)
            {
                pwdial.PromptForNewPassword();
            }
            else
            {
                pwdial.PromptForPassword();
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TestSideBySideListDisplay()
        {
            // The hard-coded states fill the checkboxes for a preview; nothing is read from or
            // written to a chip.
            List<string> items = GetCmdMaskItems();
            List<bool> states = new List<bool> { false, true, false, false, true };
            SideBySideLists sbs = new SideBySideLists(SideBySideLists.eMode.eDravelio);
            sbs.Run(items, ref states);
        }

        /// <summary>
        /// Retrieves the full list of possible "masked fields" from the dravelio
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<string> GetCmdMaskItems()
        {
            // Each entry must keep the form name, space, "(0x", two hex digits and ")".
            // DisplayCmdMask parses the two digits after "(0x" as the command code that selects
            // the mask bit.
            List<string> items = new List<string> {
                "VOUT_COMMAND (0x21)",
                "VOUT_MAX (0x24)",
                "VOUT_MARGIN_HIGH (0x25)",
                "VOUT_MARGIN_LOW (0x26)",
                "VOUT_CAL_OFFSET (0x27)",
                "VOUT_MIN (0x2B)",
                "FREQUENCY_SWITCH (0x33)",
                "VIN_ON (0x35)",
                "VIN_OFF (0x36)",
                "VOUT_OV_FAULT_LIMIT (0x40)",
                "VOUT_OV_FAULT_RESPONSE (0x41)",
                "VOUT_OV_WARN_LIMIT (0x42)",
                "VOUT_UV_WARN_LIMIT (0x43)",
                "VOUT_UV_FAULT_LIMIT (0x44)",
                "VOUT_UV_FAULT_RESPONSE (0x45)",
                "IOUT_OC_FAULT_LIMIT (0x46)",
                "IOUT_OC_FAULT_RESPONSE (0x47)",
                "IOUT_OC_WARN_LIMIT (0x4A)",
                "OT_FAULT_LIMIT (0x4F)",
                "TON_DELAY (0x60)",
                "TON_RISE (0x61)",
                "TON_MAX_FAULT_LIMIT (0x62)",
                "TON_MAX_FAULT_RESPONSE (0x63)",
                "TOFF_DELAY (0x64)",
                "TOFF_FALL (0x65)",
                "TOFF_MAX_WARN_LIMIT (0x66)",
                "STATUS_WORD (0x79)",
                "MFR_MODE (0xD0)",
                "MFR_RESTORE_USER_ALL (0xD4)",
                "MFR_SET_LOCK_FUSE_EN (0xD7)",
                "MFR_CONFIGURE_CLEAR_FAULT (0xD9)",
                "MFR_ADDRESS (0xE1)",
                "MFR_LOW_IOUT_DT_THRESHOLD (0xE2)",
                "MFR_PIN_ACCURACY (0xE3)",
                "MFR_PWM_CONFIG (0xE4)",
                "MFR_CAL_VIN_GAIN (0xE5)",
                "MFR_CAL_VOUT_GAIN (0xE6)",
                "MFR_CAL_AUX_VOUT_GAIN (0xE7)",
                "MFR_CAL_IOUTBAL_GAIN (0xE8)",
                "MFR_PLL_FILT_CONFIG (0xE9)",
                "MFR_DISABLE_FEATURE_2 (0xEA)",
                "MFR_SYNC_PHASE_DELAY (0xEC)",
                "MFR_FAULT_MASK (0xED)",
                "MFR_FAULT_FLAG_MASK (0xEE)",
                "MFR_CONFIG_ALL (0xF1)"
            };
            return items;
        }

        /// <summary>
        /// new function to display/manage the command mask...
        /// </summary>
        /// <param name="devicePage"></param>
        /// <param name="writeToChipUponSave"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DisplayCmdMask(IDevicePage devicePage, bool writeToChipUponSave = false)
        {
            // Only working modes are needed here. The mask comes from the cached field value pair
            // rather than from the chip, and the chip is contacted only if the user accepts and a
            // write is requested.
            if (!isValidDevicePage(devicePage))
            {
                return false;
            }
            FieldValuePair fvp = devicePage.WorkingModes.GetFieldValuePair(CltPmbusCommand.MFR_CMD_MASK_DRAVELIO.Name);
            if (fvp != null)
            {
                List<string> items = GetCmdMaskItems();
                List<bool> states = new List<bool>();
                List<int> refs = new List<int>();
                // The mask is a bit field indexed by command code: bit (cmd % 8) of byte (cmd /
                // 8).
                byte[] data = fvp.CurrentValue.ByteBlockValue;
                for (int i = 0; i < items.Count; ++i)
                {
                    int cmd = -1;
                    bool state = false;
                    // pos > 0 requires a name before the parenthesis. An item without "(0x" keeps
                    // cmd at -1 and an unchecked state.
                    int pos = items[i].IndexOf("(0x");
                    if (pos>0)
                    {
                        // "VOUT_MAX (0x24)" gives cmd 36, so byte 4, bit 4, and "MFR_CONFIG_ALL
                        // (0xF1)" gives 241, so byte 30, bit 1. A code whose byte lies past the
                        // end of the stored mask is shown as unchecked.
                        cmd = Convert.ToInt16(items[i].Substring(pos + 3, 2), 16);
                        if (cmd >= 0 && cmd < 256)
                        {
                            int byteLoc = cmd / 8;
                            int bitLoc = cmd % 8;
                            if (byteLoc < data.Length)
                            {
                                if ((data[byteLoc] & (0x01 << bitLoc)) != 0)
                                {
                                    state = true;
                                }
                            }
                        }
                    }
                    // refs and states stay index-aligned with items, so the edited states can be
                    // mapped back to command codes after the dialog closes.
                    refs.Add(cmd);
                    states.Add(state);
                }
                SideBySideLists sbs = new SideBySideLists(SideBySideLists.eMode.eDravelio);
                // Run edits states through the ref parameter, and its result says whether the user
                // accepted the changes.
                bool accepted = sbs.Run(items, ref states);
                sbs.Dispose();
                if (accepted)
                {
                    // The new mask starts all clear, with the same length as the old one, and only
                    // bits for checked listed commands are set. Any bit set in the old mask for a
                    // command that is not in the list ends up cleared.
                    byte[] newMask = new byte[data.Length];
                    for (int i = 0; i < states.Count; ++i)
                    {
                        if (states[i])
                        {
                            int cmd = refs[i];
                            int byteLoc = cmd / 8;
                            int bitLoc = cmd % 8;
                            if (cmd >= 0 && cmd < 256)
                            {
                                if (byteLoc < newMask.Length)
                                {
                                    newMask[byteLoc] |= (byte)(0x01 << bitLoc);
                                    
                                }
                            }
                        }
                    }
                    // The cached value is updated whenever the user accepts, even when
                    // writeToChipUponSave is false or the password check below fails.
                    fvp.CurrentValue.ByteBlockValue = newMask;
                    if (writeToChipUponSave)
                    {
                        // Writing the mask to the chip first requires passing the password check,
                        // which may prompt the user.
                        if (CheckForPassword(devicePage))
                        {
                            devicePage.WriteFVP(fvp, false);
                        }
                    }
                }
            }
            return false;
        }
    }
}
