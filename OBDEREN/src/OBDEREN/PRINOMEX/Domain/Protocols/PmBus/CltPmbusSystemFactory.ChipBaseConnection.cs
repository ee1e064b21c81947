/*
 * Holds a PMBus chip's device pages in a dictionary keyed by PmBusAddress and handles its bus
 * session. Connect opens the shared transport and the bus mux, and Disconnect closes them again.
 * When the Control1 preference is on, Connect saves the chip's PAGE register and Disconnect writes
 * it back. Many chip-level commands simply forward to the first device page, so they need at least
 * one page to exist. A write-cache flag is set by MarkUpdateCacheWritesAsNeeded and cleared once
 * UpdateCacheWritesIfNeeded has rebuilt the cached writes. The simulated subclass moves time
 * forward on every page and repeats a step while a FAULTB change is pending.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.ProjectConfig.V3;
using Linear.Common.Interfaces;
using System.Xml.Serialization;
using PRINOMEX.PropertyStuff;
using PRINOMEX.Domain.Protocols.PmBus;
using static PRINOMEX.ChipInfo;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusSystemFactory
    {
        public partial class CPmbusChipBase : TaggedLeaf, IChip, IPmbusChip
        {
            /// <summary>
            /// Double dispatch: the visitor's ProcessChip overload is chosen by this object's
            /// static type, so a visitor can treat chips and pages differently.
            /// </summary>
            public override void AcceptVisitor(IVisitor visitor)
            {
                visitor.ProcessChip(this);
            }

            /// <summary>
            /// Global (chip-wide) values are checked through page 0 only, because they are not
            /// per-page; this throws if no page has been created yet.
            /// </summary>
            public List<OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag.FieldValueCompare> VerifyGlobalValues(RegValue[] regValues)
            {
                return DevicePages[0].VerifyGlobalValues(regValues);
            }

            /// <summary>
            /// Clears the transport's record of what was last written, then raises the write-cache
            /// flag so the next UpdateCacheWritesIfNeeded rebuilds the cached writes from scratch.
            /// </summary>
            public void InvalidateLastWrittenCache()
            {
                mTransport.ClearLastWrittenCache();
                MarkUpdateCacheWritesAsNeeded();
            }

            public void MarkUpdateCacheWritesAsNeeded()
            {
                _updateCacheWritesNeeded = true;
            }

            /// <summary>
            /// Does nothing unless the flag is set. It first rebuilds the chip bag's global writes
            /// and then each page bag's paged writes, all through the page property registry.
            /// </summary>
            public void UpdateCacheWritesIfNeeded()
            {
                if (_updateCacheWritesNeeded)
                {
                    Trace.WriteLine("Updating");
                    ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this).UpdateCachedGlobalWrites();
                    foreach (IDevicePage page in DevicePages)
                    {
                        ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef).UpdateCachedPagedWrites();
                    }
                    Trace.WriteLine("Done");
                    // The flag is cleared only after every bag has been updated, so if any update
                    // throws the flag stays set and the next call tries again.
                    _updateCacheWritesNeeded = false;
                }
            }

            /// <summary>
            /// Passes the raw fault-log bytes to page 0, which decodes them into the result.
            /// </summary>
            public IMfrFaultLogReadResult ReadFaultLog(Byte[] data)
            {
                return DevicePages[0].MFR_FAULT_LOG_READ(data);
            }

            /// <summary>
            /// Shows the whole PropertyModel in the grid. Any exception from assigning
            /// SelectedObject is written to the trace and swallowed, which leaves the grid as it
            /// was.
            /// </summary>
            public virtual void PopulatePropGrid(VisualHint.SmartPropertyGrid.PropertyGrid grid, string category, string filter, bool telemetryOnly)
            {
                try
                {
                    grid.SelectedObject = PropertyModel;
                }
                catch (System.Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e.ToString());
                }
            }

            #region obsolete
            /// <summary>
            /// The parameterless store waits for completion, the same as calling
            /// STORE_USER_ALL(true); SaveAll relies on this same path.
            /// </summary>
            public virtual void STORE_USER_ALL()
            {
                DevicePages[0].STORE_USER_ALL(true);
            }

            public virtual void STORE_USER_ALL(bool waitUntilComplete)
            {
                DevicePages[0].STORE_USER_ALL(waitUntilComplete);
            }

            /// <summary>
            /// Goes through the bool overload, so a subclass that overrides RESTORE_USER_ALL(bool)
            /// also changes this call.
            /// </summary>
            public virtual void RESTORE_USER_ALL()
            {
                RESTORE_USER_ALL(true);
            }

            public virtual void RESTORE_USER_ALL(bool waitUntilComplete)
            {
                DevicePages[0].RESTORE_USER_ALL(waitUntilComplete);
            }

            public virtual void CLEAR_FAULTS()
            {
                DevicePages[0].ClearFaults();
            }
            #endregion

            /// <summary>
            /// Reboots the chip through page 0; the other pages share the same device, so one
            /// command is enough.
            /// </summary>
            public virtual void RebootChip()
            {
                DevicePages[0].RebootChip();
            }

            public void UpdateMfrTelemetryValues(System.Collections.Generic.List<OBDEREN.PRINOMEX.PropertyStuff.ParamData> paramData)
            {
                // The custom command set is looked up by MfrAndRev in CustomCommandRegistry, and
                // its result is written into this chip's property bag. The registry indexer
                // decides what happens when no entry exists for MfrAndRev.
                global::PRINOMEX.Domain.Protocols.PmBus.CustomCommandRegistry.Instance[this.MfrAndRev].UpdateMfrTelemetryValues(this, ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(this));
            }

            public virtual void RefreshGrid(VisualHint.SmartPropertyGrid.PropertyGrid grid)
            {
                grid.RefreshProperties();
            }

            /// <summary>
            /// Adds any chip-wide register warnings to the list passed in; page-level warnings are
            /// not checked here.
            /// </summary>
            public void CheckForWarnings(List<IRegisterWarn> warnings)
            {
                ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(this).CheckGlobalWarnings(warnings);
            }

            /// <summary>
            /// Returns true when the preference turns ID enforcement off. Otherwise the MfrType
            /// picks a checker, and only the 388x checker reads the device; every other branch, and
            /// any unlisted type, returns true.
            /// </summary>
            public bool CheckId()
            {
                if (!AppPreferences.Instance.EnforceMfrIdCheck) return true;

                // Is388xDevice is tested before the specific MfrType comparisons, so a 388x device
                // never reaches them. Is2971Flavor is tested after the listed types.
                if (workingModes.Is388xDevice)
                {
                    return checkId388x(workingModes.MfrType);
                }
                else if (workingModes.MfrType == eMfrType.Obderen2978)
                {
                    return checkId2978();
                }
                else if (workingModes.MfrType == eMfrType.Ltm2987)
                {
                    return checkIdLtm2987();
                }
                else if (workingModes.MfrType == eMfrType.Obderen2980)
                {
                    return checkIdObderen2980();
                }
                else if (workingModes.MfrType == eMfrType.Obderen2980_24)
                {
                    return checkIdObderen2980_24();
                }
                else if (workingModes.MfrType == eMfrType.Obderen2979)
                {
                    return checkIdObderen2979();
                }
                else if (workingModes.MfrType == eMfrType.Obderen2974)
                {
                    return checkId2974();
                }
                else if (workingModes.MfrType == eMfrType.UberLinTMon)
                {
                    return checkIdUberLinTMon();
                }
                else if (workingModes.MfrType == eMfrType.Obderen2975)
                {
                    return checkId2975();
                }
                else if (workingModes.MfrType == eMfrType.Ltm4673)
                {
                    return checkIdLtm4673();
                }
                else if (workingModes.MfrType == eMfrType.Obderen2972)
                {
                    return checkId2972();
                }
                else if (workingModes.Is2971Flavor)
                {
                    return checkId2971();
                }
                else if (workingModes.MfrType == eMfrType.Obderen2977)
                {
                    return checkId2977();
                }
                else
                {
                    return true;
                }
            }
            /// <summary>
            /// Gets the DC590 controller through page 0's transport path.
            /// </summary>
            public Linear.Common.IDc590Device GetDc590()
            {
                return DevicePages[0].GetDc590();
            }

            /// <summary>
            /// Yields the pages lazily in dictionary order. Adding or removing pages while a caller
            /// is still enumerating makes the Dictionary enumerator throw
            /// InvalidOperationException.
            /// </summary>
            public IEnumerable<ILeaf> Leaves
            {
                get
                {
                    foreach (KeyValuePair<PmBusAddress, IDevicePage> dp in mDevicePages)
                    {
                        yield return dp.Value;
                    }
                }
            }

            /// <summary>
            /// A timeout of 0 is passed straight to the transport's Connect, which decides what 0
            /// means.
            /// </summary>
            public virtual bool Connect()
            {
                return Connect(0);
            }

            /// <summary>
            /// Returns false only when the transport connect throws or the mux cannot be connected.
            /// The Control1 step runs only when this call is the one that opened the transport.
            /// </summary>
            public virtual bool Connect(int timeout)
            {
                bool returnValue = true;
                // The transport's PEC setting is synchronized before any traffic, so the first
                // transactions already use the device's packet-error-checking mode.
                SyncTransportToDevicePecEnabled();

                bool alreadyConnected = mTransport.Connected;
                if (!alreadyConnected)
                {
                    try
                    {
                        // Starts as false so that an exception thrown inside Connect leaves it
                        // false, and the catch needs no code of its own.
                        returnValue = false;
                        mTransport.Connect(timeout);
                        returnValue = true;
                    }
                    catch (Exception)
                    {
                    }
                }

                if (returnValue == true)
                {
                    // A new mux connection is built on every successful call, even when the
                    // transport was already open, and it replaces the one Disconnect would use.
                    _busMuxConnection = new BusMuxConnection(this);
                    if (_busMuxConnection.ConectMux(true) == false)
                        return false;
                }

                // An already-open transport returns here, so it is not asked again for the
                // Control1 handshake, and _oldPage keeps the value from the first connect.
                if (alreadyConnected == true)
                    return true;

                if (returnValue == true)
                {
                    if (AppPreferences.Instance.CoordinateMicroViaControl1 == true)
                    {
                        mTransport.SmBusTransport.DC590Lib.SendString("Connecting WP0 NP100 WA1");
                        // A 10 ms pause after the command string, before the PAGE register is
                        // read.
                        Thread.Sleep(10);
                        // The current PAGE is saved in _oldPage so Disconnect can write it back;
                        // Disconnect assumes Connect set this value earlier.
                        _oldPage = mTransport.SmBusTransport.ReadByte(Address, new SmBus.SmBusCommand(CltPmbusCommand.PAGE.Command));
                    }
                    return true;
                }
                else
                    return returnValue;
            }

            /// <summary>
            /// Does nothing if the transport is closed. Steps run in order: mux off, PAGE restored,
            /// Control1 strings sent, transport closed.
            /// </summary>
            public virtual void Disconnect()
            {
                try
                {
                    // Any exception in this block is swallowed. If an earlier step throws,
                    // mTransport.Disconnect is skipped and the transport stays open.
                    if (mTransport.Connected == false) return;
                    if (_busMuxConnection != null)
                    {
                        _busMuxConnection.ConectMux(false);
                    }
                    if (AppPreferences.Instance.CoordinateMicroViaControl1 == true)
                    {
                        mTransport.SmBusTransport.WriteByte(Address, new SmBus.SmBusCommand(CltPmbusCommand.PAGE.Command), _oldPage);
                        mTransport.SmBusTransport.DC590Lib.SendString("initialize db");
                        mTransport.SmBusTransport.DC590Lib.ReceiveString(1);
                        mTransport.SmBusTransport.DC590Lib.SendString("WP0 NC0 WA1");
                    }
                    mTransport.Disconnect();
                }
                catch
                {
                }
            }
            /// <summary>
            /// Discovery here only connects; Connect's return value is ignored.
            /// </summary>
            public virtual void DiscoverDevices()
            {
                Connect();
            }

            /// <summary>
            /// Copies the event delegate check-then-invoke with no arguments; handlers receive an
            /// empty EventArgs.
            /// </summary>
            private void mFireSystemRespondedStatusChangeEvent()
            {
                if (SystemRespondedStatusChange != null)
                {
                    SystemRespondedStatusChange(this, new EventArgs());
                }
            }
            public event EventHandler SystemRespondedStatusChange;
            /// <summary>
            /// Builds a page from persisted chip and page data and registers it under its address.
            /// </summary>
            public IDevicePage CreateDevice(IChipStructurePersistence chip, IPageStructurePersistence page)
            {
                // The key combines the chip address with its read bit and the page number. For
                // example, chip 0x40 page 1 and chip 0x40 page 0 become two separate keys.
                PmBusAddress addr = new PmBusAddress(chip.Address.AddressWithReadBit, (byte)page.PageRef.PageNum);
                // A duplicate address is rejected before any state changes, so the chip fields are
                // not overwritten for a page that fails.
                if (mDevicePages.ContainsKey(addr))
                    throw new Exception("Page with this address already exists");
                

                // Chip-level fields are overwritten on every call, so after several pages are
                // created they hold the values from the last page's chip data.
                _chipId = chip.ChipId;
                _customerComment = chip.CustomerComments;
                _isTestBench = chip.IsTestBench;
                _customerPartNumber = chip.CustomerPartNumber;
                _customerReferenceDesignator = chip.CustomerReferenceDesignator;

                CltPmbusDeviceBase dp = null;
                // Every page created here is a Clt7510Device, whatever the chip type.
                dp = new Clt7510Device(addr, mTransport, this);
                dp.Name = page.Name;
                dp.CustomerComments = page.CustomerComments;
                // On a test bench the page keeps its default Vout scale and offset; the Vout
                // display unit below is copied in both cases.
                if (!_isTestBench)
                {
                    dp.VoutScaleFactor = page.VoutScaleValue;
                    dp.VoutOffsetValue = page.VoutOffsetValue;
                }
                dp.VoutDisplayUnit = page.VoutDisplayUnit;

                dp.IoutScaleFactor = page.IoutScaleValue;
                dp.IoutOffsetValue = page.IoutOffsetValue;
                dp.InputSupplyRail = page.InputSupplyRail;

                dp.ADCVRef = page.ADCVRef;
                dp.IgnoreInBoardBringUpSequence = page.IgnoreInBoardBringUpSequence;
                dp.ADCUnitName = page.ADCUnitName;
                dp.ADCSenseType = page.ADCSenseType;
                dp.ADCEnablePolling = page.ADCEnablePolling;

                _hsPowerRSenseValue = chip.HSRSenseValue;
                _hsRSense1Value = chip.HSRSense1Value;
                _hsRSense2Value = chip.HSRSense2Value;
                _monitorRSenseValue = chip.MonitorRSenseValue;

                _gpio2ScaleFactor = chip.Gpio2ScaleFactor;
                _gpio2OffsetValue = chip.Gpio2OffsetValue;
                _gpio3ScaleFactor = chip.Gpio3ScaleFactor;
                _gpio3OffsetValue = chip.Gpio3OffsetValue;
                _item0ScaleFactor = chip.Item0ScaleFactor;
                _item1ScaleFactor = chip.Item1ScaleFactor;
                _item2ScaleFactor = chip.Item2ScaleFactor;
                _item3ScaleFactor = chip.Item3ScaleFactor;
                _item0OffsetFactor = chip.Item0OffsetFactor;
                _item1OffsetFactor = chip.Item1OffsetFactor;
                _item2OffsetFactor = chip.Item2OffsetFactor;
                _item3OffsetFactor = chip.Item3OffsetFactor;
                _item0UnitName = chip.Item0UnitName;
                _item1UnitName = chip.Item1UnitName;
                _item2UnitName = chip.Item2UnitName;
                _item3UnitName = chip.Item3UnitName;
                _muxChan = chip.MuxChan;

                dp.NumSlavePhases = page.NumSlavePhases;
                dp.SlaveToMasterSharingRatio = page.SlaveToMasterSharingRatio;
                dp.CalculateReadTotalIOut = page.CalculateReadTotalIOut;

                // Registered under dp.Address, which should equal the addr checked above; the
                // dictionary's Add would throw if it did not and that key were already taken.
                mDevicePages.Add(dp.Address, dp);
                return dp;
            }

            /// <summary>
            /// Makes a bare page with no persisted settings; an address already in use throws
            /// before anything is created.
            /// </summary>
            public IDevicePage CreateDevice(PmBusAddress address, bool simulated, CltPmbusSimulatedSystem systemSim)
            {
                if (mDevicePages.ContainsKey(address))
                    throw new Exception("Page with this address already exists");

                CltPmbusDeviceBase dp = null;
                dp = new Clt7510Device(address, mTransport, this);
                
                mDevicePages.Add(dp.Address, dp);
                return dp;
            }

            /// <summary>
            /// No duplicate check of its own: Dictionary.Add throws ArgumentException if the
            /// address is already present.
            /// </summary>
            public void AddDevicePage(IDevicePage page)
            {
                mDevicePages.Add(page.Address, page);
            }

            /// <summary>
            /// Returns null for an unknown address instead of throwing, so callers must check the
            /// result.
            /// </summary>
            public IDevicePage GetDevice(PmBusAddress address)
            {
                if (mDevicePages.ContainsKey(address))
                {
                    return (mDevicePages[address]);
                }
                else
                    return null;
            }

            /// <summary>
            /// Removing an address that is not present does nothing, because Dictionary.Remove just
            /// returns false.
            /// </summary>
            public void RemoveDevicePage(IDevicePage devicePage)
            {
                mDevicePages.Remove(devicePage.Address);
            }

            /// <summary>
            /// Removes every page. Afterwards, any method that uses DevicePages[0] fails until a
            /// page is added again.
            /// </summary>
            public void ClearDevicePages()
            {
                mDevicePages.Clear();
            }

            /// <summary>
            /// Returns DevicePages as it is; whether that is a new array or shared storage depends
            /// on the DevicePages property.
            /// </summary>
            public IDevicePage[] GetAllPages()
            {
                return DevicePages;
            }

            /// <summary>
            /// Stores the chip's settings to its non-volatile memory.
            /// </summary>
            public void SaveAll()
            {
                STORE_USER_ALL(true);
            }

            /// <summary>
            /// The base chip has no time-based behaviour; the simulated subclass overrides this.
            /// </summary>
            public virtual void SimulateTime(double time)
            {
            }

            /// <summary>
            /// Deleting only asks the project hierarchy to drop this chip; the pages and the
            /// transport are left as they are.
            /// </summary>
            public override void Delete()
            {
                mProjectHierarchy.RemoveChip(this);
            }

            /// <summary>
            /// Reads whether PEC is enabled for the part family that owns the page. Some families
            /// read a MFR_CONFIG_ALL register, some return a fixed value, and LT8665S uses a
            /// preference.
            /// </summary>
            private bool readPecEnabled(IDevicePage page)
            {
                Linear.Common.Interfaces.IChipInfo parts = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipInfo(page.PageRef);
                // Families are tested in this order, so a part that matches several flags takes
                // the first branch, for example 2978-equivalent before the general 297x.
                if (parts.Is2978Equivalent)
                {
                    return CltObderen2978MfrConfigAllDataValue.Create(page.ReadCommandValueRaw(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978).ByteValue).PecEnabled;
                }
                else if (parts.Is297x)
                {
                    return CltObderen2974MfrConfigAllDataValue.Create(page.ReadCommandValueRaw(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974).WordValue.EntireWord).PecEnabled;
                }
                else if (parts.Is388xDevice)
                {
                    return CltMfrConfigAllFenvanixDataValue.Create(page.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX).ByteValue).PecEnabled;
                }
                else if (parts.IsLT717x)
                {
                    // Only the low byte of the word is decoded: a word of 0x1234 becomes 0x34
                    // before the PEC bit is read.
                    return CltMfrConfigAllFenvanixDataValue.Create((Byte)(page.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_LT717X).WordValue.EntireWord & 0xFF)).PecEnabled;
                }
                else if (parts.IsLT718x)
                {
                    return CltMfrConfigAllFenvanixDataValue.Create((Byte)(page.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S).WordValue.EntireWord & 0xFF)).PecEnabled;
                }
                else if (parts.MfrType == eMfrType.Dravelio)
                {
                    return CltMfrConfigAllDravelio.DataValue.Create(page.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_DRAVELIO).WordValue.EntireWord).PEC;
                }
                else if (parts.MfrType == eMfrType.Obderen3337 || parts.MfrType == eMfrType.Ltm4719)
                {
                    return false;
                }
                else if (parts.MfrType == eMfrType.LT4201)
                {
                    return true;
                }
                else if (parts.MfrType == eMfrType.Lt3074)
                {
                    return false;
                }
                else if (parts.MfrType == eMfrType.Ltm3360A)
                {
                    return false;
                }
                else if (parts.MfrType == eMfrType.Max20860A || parts.MfrType == eMfrType.Max20860B)
                {
                    return false;
                }
                else if (parts.MfrType == eMfrType.Max16550)
                {
                    return false;
                }
                else if (parts.MfrType == eMfrType.Max16551)
                {
                    return false;
                }
                else if (parts.MfrType == eMfrType.Max16545)
                {
                    return false;
                }
                else if (parts.MfrType == eMfrType.Max17616)
                {
                    return false;
                }
                else if (parts.MfrType == eMfrType.Max17616A)
                {
                    return false;
                }
                else if (MfrIsADM127x(parts.MfrType))
                {
                    return true;
                }
                else if (parts.Is880x || parts.MfrType == eMfrType.Lucky)
                {
                    return false;
                }
                else if (parts.MfrType == eMfrType.Lt8665S)
                {
                    return AppPreferences.Instance.LT8665SPecEnable;
                }
                else
                {
                    // Any part family not listed above throws instead of guessing a PEC setting.
                    throw new NotSupportedException();
                }
            }

            /// <summary>
            /// Along with the checkers below it, accepts the device without reading anything from
            /// it.
            /// </summary>
            private bool checkIdObderen2980()
            {
                return true;
            }

            private bool checkIdObderen2980_24()
            {
                return true;
            }

            private bool checkIdObderen2979()
            {
                return true;
            }

            private bool checkIdUberLinTMon()
            {
                return true;
            }

            private bool checkId2977()
            {
                return true;
            }

            private bool checkId2975()
            {
                return true;
            }

            private bool checkIdLtm4673()
            {
                return true;
            }

            private bool checkId2972()
            {
                return true;
            }

            private bool checkId2971()
            {
                return true;
            }

            private bool checkIdLtm2987()
            {
                return true;
            }

            private bool checkId2978()
            {
                return true;
            }

            private bool checkId2974()
            {
                return true;
            }

            /// <summary>
            /// Reads MFR_ID and MFR_MODEL straight from the transport at the chip address, not
            /// through the page cache.
            /// </summary>
            private bool checkId388x(Linear.Common.Interfaces.eMfrType mfrType)
            {
                PmBusDataValue mfrId;
                PmBusDataValue mfrModel;
                // If either read throws, the message is written to the trace and the ID check
                // fails instead of passing the exception on.
                try
                {
                    mfrId = DevicePages[0].Transport.ReadCommandValueRaw(Address, CltPmbusCommand.MFR_ID);
                    mfrModel = DevicePages[0].Transport.ReadCommandValueRaw(Address, CltPmbusCommand.MFR_MODEL);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                    return false;
                }
                // Passes only when MFR_ID equals "OBDEREN" and MFR_MODEL equals the upper-case
                // enum name, for example a type named Fenvanix must read back "FENVANIX".
                return (mfrId.StringValue == "OBDEREN") && (mfrModel.StringValue == mfrType.ToString().ToUpper());
            }
        }

        public partial class CltPmbusSimulatedSystem : CPmbusChipBase
        {
            /// <summary>
            /// Private, so instances come only from code inside this class; the two FAULTB source
            /// lists start out empty.
            /// </summary>
            private CltPmbusSimulatedSystem()
            {
                mFaultB00Sources = new List<string>();
                mFaultB10Sources = new List<string>();
            }

            /// <summary>
            /// Moves simulated time forward by a relative amount from the current simulated time.
            /// For example, at 2.0 s, Wait(0.5) simulates up to 2.5 s.
            /// </summary>
            public override void Wait(double seconds)
            {
                SimulateTime(mSimulatedTime + seconds);
            }

            /// <summary>
            /// Stores the new time and advances every page to it.
            /// </summary>
            public override void SimulateTime(double time)
            {
                mSimulatedTime = time;
                base.SimulateTime(time);
                foreach (IDevicePage page in DevicePages)
                {
                    page.SimulateTime(time);
                }
                // If a page changed the FAULTB state during this pass, the flag is cleared and the
                // pass runs again at the same time, so every page sees the new state. This repeats
                // until a pass makes no change.
                if (mFaultBChanged == true)
                {
                    mFaultBChanged = false;
                    SimulateTime(time);
                }
            }

            /// <summary>
            /// True when the FAULTB source list for the page's bus has at least one entry.
            /// </summary>
            public bool FaultBN0Asserted(IDevicePage devicePage)
            {
                return (mFaultBN0Sources(devicePage).Count > 0);
            }

            /// <summary>
            /// Static, so this value is shared by all simulated systems, not kept per instance.
            /// </summary>
            private static bool mSimulated;
            private double mSimulatedTime;
            private bool mFaultBChanged;
            /// <summary>
            /// Names of the sources currently pulling FAULTB00 or FAULTB10 low; each list is
            /// created in the constructor.
            /// </summary>
            private List<String> mFaultB00Sources;
            private List<String> mFaultB10Sources;
        }
    }
}
