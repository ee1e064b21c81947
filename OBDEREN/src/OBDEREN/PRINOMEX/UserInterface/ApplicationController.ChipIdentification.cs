/*
 * Identifies which PMBus chip answers at a bus address that has already acknowledged, and reports
 * whether it counts as a supported PMBus device. ReadAndCheckChipID reads the chip's identity
 * registers in stages. It starts with PMBUS_REVISION and CAPABILITY, then tries IC_DEVICE_ID on
 * revisions of 0x33 and above and MFR_ID with MFR_MODEL on revision 0x22. If neither gives a type,
 * it falls back to MFR_SPECIAL_ID, which rawMfrIdToMfrType turns into an eMfrType. Each register
 * read has its own exception handler, so one failed read only skips a stage. Any failure that
 * escapes those handlers, or a chip that is not recognised, makes the code disconnect and
 * reconnect the transport.
 */
#region Using Directives

using System;
using System.Text;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Diagnostics;
using Linear.Common.Interfaces;
using Castle.Core;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using PRINOMEX;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.PmbusNumLib;


#endregion

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationController : IApplicationController, IStartable, ISystemObserver, IProjectOpener, IProjectSaver, IProjectExporter, Engine.IListener<HierarchyChanged>
    {
        #region Check Chip Type

        #region Scan System
        /// <summary>
        /// Returns true when the chip is judged a PMBus device and sets mfrTypeDetected to the
        /// identified type, or to None. Only the first identification stage that gives a type other
        /// than None sets the result. The MFR_SPECIAL_ID stage runs only while the type is still
        /// None. Calls are made one after another on the shared transport, and the transport may be
        /// reconnected before the method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool ReadAndCheckChipID(ISmBusTransport transport, int ackedAddress, out eMfrType mfrTypeDetected)
        {
            // This is the return value. Each stage that identifies a type overwrites it, and the
            // outermost catch forces it back to false.
            bool bDeviceFound = false;
            bool bMfrTypedUsed = false;

            // Stays 0 when the MFR_SPECIAL_ID read fails. The check at 189 then treats that 0 the
            // same as an ID that needs IC_DEVICE_ID.
            ushort usMfrSpecialIDReg = 0;
            ushort usRevisionLetterShifted = 0;
            byte ucPmbusRev = 0;
            byte ucCapability = 0;

            // The three validity flags record which reads succeeded and passed their checks. The
            // later stages test these flags instead of the raw register values.
            bool bPmbusRevValid = false;
            bool bCapabilityValid = false;
            bool bMfrIdSpecialRegValid = false;
            // The three buffers keep their null values unless the matching BlockRead succeeds. The
            // matching *Read flag is set only in that case, so the decoders are never called on a
            // buffer that was not read.
            byte[] rgIcDeviceId = null;
            byte[] bufferMfrModel = null;
            byte[] bufferMfrId = null;
            string mfrIdString = string.Empty;
            // Starts as 0xFFFF and is overwritten only in the Ltm4686 cross-check. If that read
            // fails, no decision uses this value.
            ushort trimAddrGainReg = 0xFFFF;
            bool bModelReadFlag = false;
            bool bIcDeviceIdRead = false;
            // Set after the first IC_DEVICE_ID attempt, whether it succeeded or not, so that the
            // MFR_SPECIAL_ID stage does not send the same block read a second time.
            bool bIcDeviceIdTried = false;

            // If the ChipID (IC_DEVICE_ID, 0xD3) can be read, newer chips can be identified reliably.
            // This method tries to read the ChipID first, and if that fails falls back to the original method.

            try
            {
                // Assigned first, inside the outer try. Together with the assignment in the
                // outermost catch, this leaves the out parameter set on every exit, as C#
                // requires.
                mfrTypeDetected = eMfrType.None;

                Trace.WriteLine(string.Format("===============Checking Slave@W[0x{0:X2}] for linear device", ackedAddress));

                try
                {
                    // The acknowledged address is shifted left one bit before it is wrapped in
                    // SmBusAddress. Example: 0x40 becomes 0x80. Every register read below goes to
                    // this same address.
                    SmBusAddress address_7bits = new SmBusAddress((byte) (ackedAddress << 1));
                    try
                    {
                        Trace.WriteLine(string.Format("Reading PMBUS_REVISION [0x98]", new object[0]));
                        // On a failed read the exception is only logged, and ucPmbusRev stays 0.
                        // Because 0 is not in the list at 75, all later stages that need a valid
                        // revision are skipped.
                        ucPmbusRev = transport.ReadByte(address_7bits, CltPmbusCommand.PMBUS_REVISION);
                        Trace.WriteLine(string.Format("   PMBUS_REVISION [0x98] = {0}", ucPmbusRev));
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(string.Format("Unable to read PMBUS_REVISION [0x98], Exception:{0}", e.Message));
                    }
                    // Only the exact values 0x11, 0x12, 0x22, 0x33, 0x44 and 0x55 are accepted.
                    // Any other byte, including 0, leaves bPmbusRevValid false.
                    bPmbusRevValid = (((((ucPmbusRev == 0x11) || (ucPmbusRev == 0x12)) || (ucPmbusRev == 0x22)) || (ucPmbusRev == 0x33)) || (ucPmbusRev == 0x44)) || (ucPmbusRev == 0x55);

                    // CAPABILITY is read only for an accepted revision. Without it,
                    // bCapabilityValid stays false, and both the MFR_ID stage and the late
                    // IC_DEVICE_ID stage are closed off.
                    if (bPmbusRevValid)
                    {
                        try
                        {
                            Trace.WriteLine(string.Format("Reading CAPABILITY [0x19]", new object[0]));
                            ucCapability = transport.ReadByte(address_7bits, CltPmbusCommand.CAPABILITY);
                            Trace.WriteLine(string.Format("   CAPABILITY [0x19] = {0}", ucCapability));
                            bCapabilityValid = true;
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine(string.Format("Unable to read CAPABILITY [0x19], Exception:{0}", e.Message));
                        }
                    }


                    // This compares the value, not the list at 75. A byte such as 0x34 or 0xFF
                    // also gets an IC_DEVICE_ID attempt even though bPmbusRevValid is false, and a
                    // valid capability is not needed here.
                    if (ucPmbusRev >= 0x33)
                    {
                        try
                        {
                            rgIcDeviceId = transport.BlockRead(address_7bits, CltPmbusCommand.IC_DEVICE_ID);
                            bIcDeviceIdRead = true;
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine(string.Format("Unable to read IC_DEVICE_ID [0xD3], Exception:{0}", e.Message));
                        }

                        // Marked as tried even after an exception, so the later stage at 196 skips
                        // the read instead of repeating a failing transfer.
                        bIcDeviceIdTried = true;

                        if (bIcDeviceIdRead)
                        {
                            // The one-argument overload decodes the block alone. The
                            // MFR_SPECIAL_ID value is not known yet at this point.
                            mfrTypeDetected = ChipIdentification.FromIcDeviceId(rgIcDeviceId);
                            Trace.WriteLine(string.Format("   IC_DEVICE_ID = {0}", mfrTypeDetected));
                        }

                        // A None result leaves bDeviceFound false here, and the MFR_SPECIAL_ID
                        // stage at 172 gets its chance instead.
                        if (mfrTypeDetected != eMfrType.None)
                        {
                            bMfrTypedUsed = true;
                            bDeviceFound = ChipInfo.MfrIsPmbusDevice(mfrTypeDetected);
                            Trace.WriteLine(String.Format("   Chip is a PMBusDevice: {0}", (bDeviceFound ? "YES" : "NO")));
                        }
                    }

                    // Revision 0x22 cannot meet the test at 93, so this stage and the IC_DEVICE_ID
                    // stage never both run. mfrTypeDetected is still None when this stage starts.
                    if ((ucPmbusRev == 0x22) && bCapabilityValid)
                    {
                        // test for OBDEREN3887           
                        try
                        {
                            // A null or zero-length reply leaves mfrIdString empty, and then
                            // MFR_MODEL is not read at all.
                            bufferMfrId = transport.BlockRead(address_7bits, CltPmbusCommand.MFR_ID);
                            if (bufferMfrId != null)
                                if (bufferMfrId.Length > 0)
                                    mfrIdString = System.Text.Encoding.UTF8.GetString(bufferMfrId);
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine(string.Format("Unable to read MFR_ID [0x99], Exception:{0}", e.Message));
                        }

                        // The decoded MFR_ID text is only logged. Its content is not compared with
                        // anything, and any non-empty reply is enough to go on to MFR_MODEL.
                        if (mfrIdString.Length > 0 && mfrIdString != "")
                        {
                            Trace.WriteLine(string.Format("   Valid MFR_ID 0x99 = <{0}>", mfrIdString));

                            try
                            {
                                bufferMfrModel = transport.BlockRead(address_7bits, CltPmbusCommand.MFR_MODEL);
                                bModelReadFlag = true;
                            }
                            catch (Exception e)
                            {
                                Trace.WriteLine(string.Format("Unable to read MFR_MODEL [0x9A], Exception:{0}", e.Message));
                            }

                            if (bModelReadFlag)
                            {
                                // Because the type is still None when this stage starts, a None
                                // result here leaves it None, and the MFR_SPECIAL_ID stage runs
                                // next.
                                eMfrType mfrType = ChipIdentification.FromMfrModel(bufferMfrModel); // Check for OBDEREN3887
                                if (mfrType != eMfrType.None)
                                {
                                    mfrTypeDetected = mfrType;
                                }
                                Trace.WriteLine(string.Format("   MFR_ID & MFR_MODEL specifies eMfrType, {0}", mfrType));

                                // Only a positive match sets bDeviceFound. Otherwise it stays
                                // false from its initial value.
                                if (mfrTypeDetected != eMfrType.None)
                                {
                                    bMfrTypedUsed = true;
                                    bDeviceFound = ChipInfo.MfrIsPmbusDevice(mfrTypeDetected);
                                    Trace.WriteLine(String.Format("   Chip is a PMBusDevice: {0}", (bDeviceFound ? "YES" : "NO")));
                                }
                            }
                        }
                    }

                    // mfr_special_id
                    if (mfrTypeDetected == eMfrType.None)
                    {
                        // MFR_SPECIAL_ID is read as a whole word. bMfrIdSpecialRegValid is set
                        // only when the read returns without an exception.
                        try
                        {
                            usMfrSpecialIDReg = transport.ReadWord(address_7bits, CltPmbusCommand.MFR_SPECIAL_ID_OBDEREN).EntireWord;
                            Trace.WriteLine(String.Format("   Valid MFR_SPECIAL_ID [0xE7] = {0}", usMfrSpecialIDReg));
                            bMfrIdSpecialRegValid = true;

                            // The range is half-open. Example: 0x7020 and 0x703F are replaced, but
                            // 0x7040 is kept. After the replacement, the value goes through the
                            // later checks and rawMfrIdToMfrType like any other ID.
                            if ((usMfrSpecialIDReg >= 0x7020) && (usMfrSpecialIDReg < 0x7040))
                            {
                                usMfrSpecialIDReg = 7197;     // linear einstein chip (LTM4676A / OBDEREN3887) but we cannot discern them using this method so treat it as a OBDEREN3887.
                            }

                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine(string.Format("Unable to read MFR_SPECIAL_ID [0xE7], Exception:{0}", e.Message));
                        }

                        // True for a zero word, which also covers a failed read since the register
                        // then stays 0, or for an ID that ChipIdentification says needs
                        // IC_DEVICE_ID. In both cases the ID alone is not decoded through
                        // rawMfrIdToMfrType.
                        bool bMfrIdSpecialNotLTM = (usMfrSpecialIDReg == 0 || ChipIdentification.RequiresIcDeviceId(usMfrSpecialIDReg));

                        // All four must hold, so a chip without a valid revision or capability
                        // never reaches IC_DEVICE_ID or MFR_MODEL through this path.
                        if (bMfrIdSpecialRegValid && bMfrIdSpecialNotLTM && bPmbusRevValid && bCapabilityValid)
                        {
                            // mfr_id didn't determine the type.  Try IC_DEVICE_ID now if it wasn't read before...
                            if (!bIcDeviceIdTried)
                            {
                                // Reached only when the test at 93 was false, that is, when the
                                // revision is below 0x33.
                                try
                                {
                                    rgIcDeviceId = transport.BlockRead(address_7bits, CltPmbusCommand.IC_DEVICE_ID);
                                    bIcDeviceIdRead = true;
                                }
                                catch (Exception e)
                                {
                                    Trace.WriteLine(string.Format("Unable to read IC_DEVICE_ID [0xD3], Exception:{0}", e.Message));
                                }
                            }
                            if (bIcDeviceIdRead)
                            {
                                // The two-argument overload also takes the MFR_SPECIAL_ID value.
                                // This can be 0, for example when the register reads as zero.
                                mfrTypeDetected = ChipIdentification.FromIcDeviceId(rgIcDeviceId, usMfrSpecialIDReg);
                                Trace.WriteLine(string.Format("   IC_DEVICE_ID = {0}", mfrTypeDetected));
                            }

                            // If the Device ID doesn't identify the part, try the Mfr Model.
                            if ((mfrTypeDetected == eMfrType.None) || (mfrTypeDetected == eMfrType.Ltp8800))
                            {
                                // MFR_MODEL is also read when IC_DEVICE_ID gave Ltp8800, so a
                                // model string can refine that result.
                                try
                                {
                                    bufferMfrModel = transport.BlockRead(address_7bits, CltPmbusCommand.MFR_MODEL);
                                    bModelReadFlag = true;
                                }
                                catch (Exception e)
                                {
                                    Trace.WriteLine(string.Format("Unable to read MFR_MODEL [0x9A], Exception:{0}", e.Message));
                                }

                                if (bModelReadFlag)
                                {
                                    // A None from the model keeps the earlier result. Example:
                                    // Ltp8800 from IC_DEVICE_ID with an unrecognised model stays
                                    // Ltp8800.
                                    eMfrType mfrType = ChipIdentification.FromMfrModel(bufferMfrModel);
                                    if (mfrType != eMfrType.None)
                                    {
                                        mfrTypeDetected = mfrType;
                                    }
                                    Trace.WriteLine(string.Format("   ICDeviceId & MFR_MODEL specifies eMfrType, {0}", mfrType));
                                }                                    
                            }
                        }

                        // This is the baseline for the MFR_SPECIAL_ID stage. A type found at 208
                        // or 227 is not checked with MfrIsPmbusDevice. If the branch at 238 does
                        // not run, this value alone becomes the result.
                        bDeviceFound = bCapabilityValid && bPmbusRevValid;
                        // Only a special ID that was read successfully and can be decoded directly
                        // takes this branch. Note that bMfrIdSpecialNotLTM is true for a failed
                        // read, so that case never gets here.
                        if (bMfrIdSpecialRegValid && !bMfrIdSpecialNotLTM)
                        {
                            Trace.WriteLine(string.Format("MfrIdSpecial [0x{0:X2}] = {1:X4}", ackedAddress, usMfrSpecialIDReg));
                            // Removes the low nibble. Example: 0x4405 gives 0x440, which the next
                            // step replaces with 0x448. This value is only written to the trace.
                            usRevisionLetterShifted = (ushort) ((usMfrSpecialIDReg & 0xFFF0) >> 4);
                            Trace.WriteLine(string.Format("Revision Letter [0x{0:X2}] = {1:X4}", ackedAddress, usRevisionLetterShifted));

                            if (usRevisionLetterShifted == 0x440)
                            {
                                usRevisionLetterShifted = 0x448;
                            }

                            eChipId mfrIdExpected = eChipId.Unknown;
                            try
                            {
                                Trace.WriteLine(string.Format("Translating Revision Using revLetter ", new object[0]));
                                // Casts the full word, low nibble included, to eChipId for logging
                                // only. A C# enum cast does not throw for a value with no named
                                // member.
                                mfrIdExpected = (eChipId) usMfrSpecialIDReg;
                                Trace.WriteLine(string.Format("   MfrID = {0}", mfrIdExpected));

                                // The decoding uses only the upper twelve bits, except for the
                                // Obderen3882 case, which also looks at the low nibble.
                                mfrTypeDetected = rawMfrIdToMfrType(usMfrSpecialIDReg);
                                Trace.WriteLine(String.Format("   mfrTypeDetected = {0}", mfrTypeDetected));

                                Trace.WriteLine(string.Format("Cross checking using Trim Addr Gain[0x0D] ", new object[0]));
                                // Only an Ltm4686 result is cross-checked. It reads the
                                // current-calibration gain register to tell the B variant apart.
                                if (mfrTypeDetected == eMfrType.Ltm4686)
                                {
                                    try
                                    {
                                        trimAddrGainReg =
                                            transport.ReadWord(address_7bits, CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN).EntireWord;

                                        // The raw word is decoded by the Linear-format helper into
                                        // a float before it is compared.
                                        float fTrimVal = CltNumberTransforms.LinearFloatingPointValue(trimAddrGainReg);

                                        // Example: a value of 2.6 or 2.0 gives Ltm4686B, while
                                        // 2.61 keeps Ltm4686. If the read or the conversion
                                        // throws, the empty catch leaves Ltm4686 in place.
                                        if (fTrimVal <= 2.6f)
                                        {
                                            mfrTypeDetected = eMfrType.Ltm4686B;
                                            Trace.WriteLine(string.Format("Revised Cal Value was {0} so Mfr Type Revised to Ltm4686B",fTrimVal));
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        
                                    }
                                }

                                bMfrTypedUsed = true;
                                // Replaces the baseline from 237. An ID that maps to None gives
                                // whatever MfrIsPmbusDevice reports for None.
                                bDeviceFound = ChipInfo.MfrIsPmbusDevice(mfrTypeDetected);
                                Trace.WriteLine(String.Format("   Chip is a PMBusDevice:    {0}", (bDeviceFound ? "YES" : "NO")));
                            }
                            catch (Exception)
                            {
                                // Reached if the logging, the decoding or the PMBus-device check
                                // throws. bDeviceFound then keeps the baseline value set at 237.
                                Trace.WriteLine(string.Format("MFR_SPECIAL_ID is invalid Chip.  Maybe OBDEREN2974, etc..", new object[0]));
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Handles exceptions raised outside the per-register try blocks, for example
                    // from the decoders. The transport is reconnected, and whatever flags and type
                    // were set before the exception are kept.
                    Trace.WriteLine(string.Format("Detected Invalid Read of PMBUS_REVISION", new object[0]));
                    transport.Disconnect();
                    transport.Connect();
                }

                // The diagnostics below explain why the address was rejected. They use whichever
                // revision and capability values were obtained.
                if (!bDeviceFound)
                {
                    Trace.WriteLine("Chip Not A PMBus Device!");
                    Trace.WriteLine(string.Format("     PMBUS_REVISION (0x98)    = {0}", ucPmbusRev));

                    if (!bPmbusRevValid)
                    {
                        Trace.WriteLine(string.Format("      ** The Slave Address used does not seem to be a Linear PMBus Manufacturer Device Address. Please verify the address of the IC in your schematics.", new object[0]));
                    }

                    Trace.WriteLine(string.Format("     CAPABILITY (0x99)        = {0}", (bCapabilityValid) ? "VALID" : "INVALID"));

                    if (bCapabilityValid)
                    {
                        Trace.WriteLine(string.Format("          CAPABILITY (0x19)   = {0}", ucCapability));
                    }

                    // A chip that is not recognised also causes a reconnect, so the next address
                    // is probed on a freshly connected transport.
                    transport.Disconnect();
                    transport.Connect();
                }
            }
            catch (Exception)
            {
                // Catches failures from the handlers above, including a Disconnect or Connect that
                // throws. All results are reset and one more reconnect is attempted, which is not
                // guarded by any handler.
                Trace.WriteLine(string.Format("Causing Disconnect Exception ", new object[0]));
                bDeviceFound = false;
                bMfrTypedUsed = false;
                mfrTypeDetected = eMfrType.None;
                transport.Disconnect();
                transport.Connect();
            }

            // bDeviceFound and mfrTypeDetected are decided separately. A device can be found while
            // its type is still None, as with the baseline at 237.
            return bDeviceFound;
        }
        #endregion
        #region Utilities

        /// <summary>
        /// Maps a raw MFR_SPECIAL_ID value to the manufacturer type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private eMfrType rawMfrIdToMfrType(ushort rawMfrId)
        {
            
            // Decodes the chip from the upper twelve bits of MFR_SPECIAL_ID. Example: 0x4481 gives
            // 0x448. The low nibble is used only by the Obderen3882 case below.
            ushort revLetter = (ushort)((rawMfrId & 0xFFF0)>> 4);
            // Unknown is the starting value, so a value that matches no case label gives None
            // through the switch.
            eChipId chipId = eChipId.Unknown;
            try
            {
                // An integer-to-enum cast accepts any value, so an unmatched twelve-bit code is
                // passed to the switch and ends at default.
                chipId = (eChipId)revLetter;
            }
            catch (Exception)
            {
                
            }
            // This is the result. Every case assigns it before breaking.
            eMfrType mfrTypeDetected = eMfrType.None;   

            switch (chipId)
            {
                // Several eChipId values can map to one eMfrType. Here both Obderen2978 codes give
                // the same type, and the same holds for the grouped cases below.
                case eChipId.Obderen2978Rev1:
                case eChipId.Obderen2978:
                    mfrTypeDetected = eMfrType.Obderen2978;
                    break;

                case eChipId.Obderen2977:
                    mfrTypeDetected = eMfrType.Obderen2977;
                    break;

                case eChipId.Obderen2974:
                    mfrTypeDetected = eMfrType.Obderen2974;
                    break;

                case eChipId.Obderen2975:
                    mfrTypeDetected = eMfrType.Obderen2975;
                    break;

                case eChipId.Ltm4673:
                    mfrTypeDetected = eMfrType.Ltm4673;
                    break;

                case eChipId.Obderen2972:
                    mfrTypeDetected = eMfrType.Obderen2972;
                    break;

                case eChipId.Obderen2971:
                    mfrTypeDetected = eMfrType.Obderen2971;
                    break;

                case eChipId.Obderen2971_1:
                    mfrTypeDetected = eMfrType.Obderen2971_1;
                    break;

                case eChipId.Obderen2971_2:
                    mfrTypeDetected = eMfrType.Obderen2971_2;
                    break;

                case eChipId.Obderen2971_3:
                    mfrTypeDetected = eMfrType.Obderen2971_3;
                    break;

                case eChipId.Fenvanix:
                    mfrTypeDetected = eMfrType.Fenvanix;
                    break;

                case eChipId.Obderen3882:
                    // The low nibble, which was removed when computing revLetter, is used again
                    // here. A value of 0 gives Obderen3882Pre, and any value from 1 to 15 gives
                    // Obderen3882.
                    var revLetter2 = (ushort)(rawMfrId & 0x0F);
                    if (revLetter2 == 0)
                    {
                        mfrTypeDetected = eMfrType.Obderen3882Pre;
                    }
                    else
                    {
                        mfrTypeDetected = eMfrType.Obderen3882;
                    }
                    break;

                case eChipId.Obderen3882_1:
                    mfrTypeDetected = eMfrType.Obderen3882_1;
                    break;

                case eChipId.Obderen3882_2:
                    mfrTypeDetected = eMfrType.Obderen3882_2;
                    break;


                // The A and B codes both map to Obderen7883.
                case eChipId.Obderen7883A:
                case eChipId.Obderen7883B:
                    mfrTypeDetected = eMfrType.Obderen7883;
                    break;

                // Four codes, including the two early Ltm4675 and Ltm4677 codes, are all reported
                // as Ltm4676.
                case eChipId.Ltm4676Old:
                case eChipId.Ltm4676:
                case eChipId.Ltm4675EarlySiWithG4:
                case eChipId.Ltm4677EarlySiWithG4:
                    mfrTypeDetected = eMfrType.Ltm4676;
                    break;

                case eChipId.Ltm4676A:
                    mfrTypeDetected = eMfrType.Ltm4676A;
                    break;

                case eChipId.Obderen3887:
                    mfrTypeDetected = eMfrType.Obderen3887;
                    break;

                case eChipId.Ltm4675:
                    mfrTypeDetected = eMfrType.Ltm4675;
                    break;

                case eChipId.Ltm4686:
                    mfrTypeDetected = eMfrType.Ltm4686; 
                    break;
                
                case eChipId.Ltm4685:
                    mfrTypeDetected = eMfrType.Ltm4685;
                    break;
                
                case eChipId.Ltm4677:
                    mfrTypeDetected = eMfrType.Ltm4677;
                    break;

                case eChipId.Ltm4678:
                    mfrTypeDetected = eMfrType.Ltm4678;
                    break;

                case eChipId.Ltm4678A:
                    mfrTypeDetected = eMfrType.Ltm4678A;
                    break;

                case eChipId.Ltm4683:
                    mfrTypeDetected = eMfrType.Ltm4683;
                    break;

                case eChipId.Ltm4682:
                    mfrTypeDetected = eMfrType.Ltm4682;
                    break;

                case eChipId.Ltm4681:
                    mfrTypeDetected = eMfrType.Ltm4681;
                    break;

                case eChipId.Ltm4680:
                    mfrTypeDetected = eMfrType.Ltm4680;
                    break;

                case eChipId.Ltm4664:
                    mfrTypeDetected = eMfrType.Ltm4664;
                    break;

                case eChipId.Ltm4700:
                    mfrTypeDetected = eMfrType.Ltm4700;
                    break;

                case eChipId.Obderen7131_1:
                    mfrTypeDetected = eMfrType.Obderen7131_1;
                    break;

                case eChipId.Ltm4698:
                    mfrTypeDetected = eMfrType.Ltm4698;
                    break;

                case eChipId.Obderen7841:
                    mfrTypeDetected = eMfrType.Obderen7841;
                    break;

                case eChipId.Obderen3883:
                    mfrTypeDetected = eMfrType.Obderen3883;
                    break;   

                case eChipId.Obderen3886:
                    mfrTypeDetected = eMfrType.Obderen3886;
                    break;

                case eChipId.Ltm4766:
                    mfrTypeDetected = eMfrType.Ltm4766;
                    break;

                case eChipId.Obderen3888:
                    mfrTypeDetected = eMfrType.Obderen3888;
                    break;

                case eChipId.Obderen3888_1:
                    mfrTypeDetected = eMfrType.Obderen3888_1;
                    break;

                case eChipId.Obderen3889:
                    mfrTypeDetected = eMfrType.Obderen3889;
                    break;

                // Codes grouped from here on follow the same rule: each listed variant collapses
                // into the single type named after the group.
                case eChipId.Ltm2987A:
                case eChipId.Ltm2987B:
                    mfrTypeDetected = eMfrType.Ltm2987;
                    break;

                case eChipId.Obderen2980A:
                case eChipId.Obderen2980B:
                    mfrTypeDetected = eMfrType.Obderen2980;
                    break;

                case eChipId.Obderen2980_24A:
                case eChipId.Obderen2980_24B:
                case eChipId.Obderen2980_24C:
                    mfrTypeDetected = eMfrType.Obderen2980_24;
                    break;

                case eChipId.Obderen2979A:
                case eChipId.Obderen2979B:
                    mfrTypeDetected = eMfrType.Obderen2979;
                    break;

                case eChipId.UberLinTMon:
                    mfrTypeDetected = eMfrType.UberLinTMon;
                    break;

                case eChipId.Obderen3815:
                    mfrTypeDetected = eMfrType.Obderen3815;
                    break;

                case eChipId.Obderen7106:
                    mfrTypeDetected = eMfrType.Obderen7106;
                    break;

                case eChipId.Ltm4710:
                    mfrTypeDetected = eMfrType.Ltm4710;
                    break;

                case eChipId.Obderen7842:
                    mfrTypeDetected = eMfrType.Obderen7842;
                    break;

                case eChipId.Obderen3886_1:
                    mfrTypeDetected = eMfrType.Obderen3886_1;
                    break;

                case eChipId.Obderen3888_9:
                    mfrTypeDetected = eMfrType.Obderen3888_9;
                    break;

                case eChipId.Dravelio:
                    mfrTypeDetected = eMfrType.Dravelio;
                    break;

                case eChipId.Ltm4706:
                    mfrTypeDetected = eMfrType.Ltm4706;
                    break;

                case eChipId.Obderen7880:
                    mfrTypeDetected = eMfrType.Obderen7880;
                    break;

                case eChipId.Obderen3884:
                    mfrTypeDetected = eMfrType.Obderen3884;
                    break;

                case eChipId.Ltm4699:
                    mfrTypeDetected = eMfrType.Ltm4699;
                    break;

                case eChipId.Obderen7132:
                    mfrTypeDetected = eMfrType.Obderen7132;
                    break;

                // The eChipId member name and the eMfrType member name differ in this case. The
                // mapping is taken as written.
                case eChipId.Obderen7182:
                    mfrTypeDetected = eMfrType.Lt7182S;
                    break;

                case eChipId.Obderen4284:
                    mfrTypeDetected = eMfrType.Obderen4284;
                    break;

                case eChipId.Obderen4287:
                    mfrTypeDetected = eMfrType.Obderen4287;
                    break;

                case eChipId.Obderen4286:
                    mfrTypeDetected = eMfrType.Obderen4286;
                    break;

                case eChipId.LT4201:
                    mfrTypeDetected = eMfrType.LT4201;
                    break;

                case eChipId.Obderen4283:
                    mfrTypeDetected = eMfrType.Obderen4283;
                    break;

                case eChipId.Obderen9899:
                    mfrTypeDetected = eMfrType.Obderen9899;
                    break;

                // Unknown and every code not listed above both give None. The caller then relies
                // on MfrIsPmbusDevice to handle None.
                case eChipId.Unknown:
                    mfrTypeDetected = eMfrType.None;
                    break;

                default:
                    mfrTypeDetected = eMfrType.None;
                    break;
            }

            // The returned type is passed to the Ltm4686 cross-check and then to MfrIsPmbusDevice
            // in ReadAndCheckChipID.
            return mfrTypeDetected;
        }
        #endregion 
        #endregion
    }
}
