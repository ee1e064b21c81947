/*
 * Holds per-chip settings and works out chip-wide state from the chip's device pages. Most
 * chip-level facts, such as address, device type, chip info and the global page, are read from the
 * first page, so members that index DevicePages[0] need at least one page. Flags such as Dirty,
 * AnyFaults, AnyWarns, StatusIsKnown and AllOutputsOn loop over a fresh array copy of the pages.
 * Playback from a file, and chips whose ping can NACK, override the stored Found and Online
 * values. The store and restore calls share one stopwatch: a BEGIN call starts it, and the
 * matching WAIT call blocks until 1000 ms have passed, so BEGIN must come before WAIT.
 */
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Microsoft.ApplicationBlocks.Updater;
using System.IO.Ports;
using Linear.Common;
using Linear.Common.Interfaces;
using LorveRia.Plugin;
using Linear.Common.GenericModel;
using mshtml;
using NPlot;
using Legend = NPlot.Legend;
using SysPens = System.Drawing.Pens;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltPmbusSystemFactory
    {
        public partial class CPmbusChipBase : TaggedLeaf, IChip, IPmbusChip
        {
            public double HS_RSense1Value
            {
                get { return _hsRSense1Value; }
                set { _hsRSense1Value = value; }
            }

            public double HS_RSense2Value
            {
                get { return _hsRSense2Value; }
                set { _hsRSense2Value = value; }
            }

            public double MonitorRSenseValue
            {
                get { return _monitorRSenseValue; }
                set { _monitorRSenseValue = value; }
            }

            /// <summary>
            /// Setting polling also sets communication to the same value, so turning polling off
            /// stops communication too; the EnableCommunication setter on its own leaves polling
            /// unchanged.
            /// </summary>
            public bool EnablePolling
            {
                get { return _enablePolling; }
                set
                {
                    _enablePolling = value;
                    _enableCommunication = value;
                }
            }

            public bool EnableCommunication
            {
                get { return _enableCommunication; }
                set
                {
                    _enableCommunication = value;
                }
            }

            public string MuxChan
            {
                get { return _muxChan; }
                set { _muxChan = value; }
            }

            public double Gpio2ScaleFactor
            {
                get { return _gpio2ScaleFactor; }
                set { _gpio2ScaleFactor = value; }
            }

            public double Gpio2OffsetValue
            {
                get { return _gpio2OffsetValue; }
                set { _gpio2OffsetValue = value; }
            }

            public double Gpio3ScaleFactor
            {
                get { return _gpio3ScaleFactor; }
                set { _gpio3ScaleFactor = value; }
            }

            public double Gpio3OffsetValue
            {
                get { return _gpio3OffsetValue; }
                set { _gpio3OffsetValue = value; }
            }

            /// <summary>
            /// The setter passes the new hierarchy down to every current page, so the chip and its
            /// pages point at the same hierarchy; pages added later are not updated here.
            /// </summary>
            public override IProjectHierarchy Hierarchy
            {
                get
                {
                    return mProjectHierarchy;
                }
                set
                {
                    mProjectHierarchy = value;
                    foreach (IDevicePage page in mDevicePages.Values)
                        page.Hierarchy = value;
                }
            }

            public override string Name
            {
                get
                {
                    // With no pages there is no page reference to look up the model by, so only
                    // the bare chip name is returned.
                    if (mDevicePages.Count > 0)
                    {
                        string modelName = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipInfo(DevicePages[0].PageRef).ModelName;
                        // Shown as "name [seven-bit address] : model", for example "U3 [64] :
                        // Obderen2978".
                        return string.Format("{0} [{1}] : {2}", chipName, Address.SevenBitAddress, modelName);
                    }
                    return chipName;
                }
                // The setter writes base.Name, so the getter can return a different string: the
                // decorated form, or the customer designator when that preference is on.
                set
                {
                    base.Name = value;
                }
            }

            /// <summary>
            /// Returns chipName, which may be the customer reference designator rather than the
            /// base name.
            /// </summary>
            public string NameWithoutAddress
            {
                get
                {
                    return chipName;
                }
            }

            #region Properties

            public ObservableModelParameter<eChipConnectionState> ConnectionState
            {
                get { return mConnectionState; }
            }

            public Guid ChipId
            {
                get { return _chipId; }
            }

            public ObservableModelParameter<eChipConnectionMode> ConnectionMode
            {
                get
                {
                    return mConnectionMode;
                }
            }

            public IPmbusTransport Transport
            {
                get { return mTransport; }
                set { mTransport = value; }
            }

            /// <summary>
            /// Both overrides below apply before the stored flag is consulted, so in those modes a
            /// chip that never answered still reads as found.
            /// </summary>
            public bool Found
            {
                get
                {
                    var mfrType = GetChipInfo.MfrType;
                    //If we are doing a write enabled NACK Ping of the chips in the system, then we will not recieve an ACK, so we have to report every chip as Found regardless
                    if (GetChipInfo.PingCanNack)
                        return true;

                    //If playback telemetry from a recording, do not let the chip think it is MIA. Else it just hangs after it detects this condition and CanTelemeterVoltageCurrentAndTemp returns false
                    if (AppPreferences.Instance.PlaybackTelemetryFromFile)
                        return true;

                    return _found;
                }
                set { _found = value; }
            }

            public bool Online
            {
                get
                {
                    //Connection to real device is not required in playback mode
                    if (AppPreferences.Instance.PlaybackTelemetryFromFile)
                        return true;
                    else
                        return _online;
                }
                set
                { _online = value; }
            }

            /// <summary>
            /// A chip counts as dirty if any one page is dirty; a chip with no pages reads as
            /// clean.
            /// </summary>
            public bool Dirty
            {
                get
                {
                    //Implement differently for broadcast. Broadcast doesn't need to keep track of its dirty status.
                    //check for which pages are dirty and that's tantamount to the chip being dirty.
                    foreach (IDevicePage page in DevicePages)
                        if (page.Dirty)
                            return true;
                    return false;
                }
            }

            public bool IsTestBench
            {
                get { return _isTestBench; }
                set { _isTestBench = value; }
            }

            /// <summary>
            /// For the listed device types, the WRITE_PROTECT byte is read from the global page
            /// into the value returned by Copy() on the bag field. Any nonzero byte, for example
            /// 0x80, means locked. A zero byte falls through to the MFR_COMMON check when the bag
            /// has that field, and the answer is the wp_pin flag that MfrCommon.Create decodes from
            /// the read byte. A listed type without MFR_COMMON breaks out of the switch and returns
            /// false.
            /// </summary>
            public virtual bool AllWritesLocked
            {
                get
                {
                    //Devices are not locked the same way using the same commands,
                    //so this function has to be aware of which lock bits to check for which device.
                    switch (DeviceType)
                    {
                        case eMfrType.Obderen2978:
                        case eMfrType.Obderen2974:
                        case eMfrType.Obderen2975:
                        case eMfrType.Ltm4673:
                        case eMfrType.Fenvanix:
                        case eMfrType.Obderen2972:
                        case eMfrType.Obderen2971:
                        case eMfrType.Obderen2971_1:
                        case eMfrType.Obderen2971_2:
                        case eMfrType.Obderen2971_3:
                        case eMfrType.Obderen3883:
                        case eMfrType.Ltm4675:
                        case eMfrType.Ltm4676:
                        case eMfrType.Ltm4676A:
                        case eMfrType.Ltm4677:
                        case eMfrType.Ltm4678:
                        case eMfrType.Ltm4678A:
                        case eMfrType.Ltm4681:
                        case eMfrType.Ltm4682:
                        case eMfrType.Ltm4683:
                        case eMfrType.Ltm4680:
                        case eMfrType.Ltm4700:
                        case eMfrType.Ltm4706:
                        case eMfrType.Ltm4664:
                        case eMfrType.Obderen2977:
                        case eMfrType.Obderen3882Pre:
                        case eMfrType.Obderen3882:
                        case eMfrType.Obderen3882_1:
                        case eMfrType.Obderen3882_2:
                        case eMfrType.Obderen7883:
                        case eMfrType.Ltm4686:
                        case eMfrType.Ltm4686B:
                        case eMfrType.Ltm4685:
                        case eMfrType.Ltm2987:
                        case eMfrType.Obderen2980:
                        case eMfrType.Obderen2980_24:
                        case eMfrType.Obderen2979:
                        case eMfrType.Obderen3886:
                        case eMfrType.Obderen3886_1:
                        case eMfrType.Ltm4766:
                        case eMfrType.Obderen3884:
                        case eMfrType.Ltm4699:
                        case eMfrType.Obderen7132:
                        case eMfrType.Obderen3887:
                        case eMfrType.Obderen3889:
                        case eMfrType.Obderen3888:
                        case eMfrType.Obderen3888_1:
                        case eMfrType.Obderen3888_9:
                        case eMfrType.Lt7182S:
                        case eMfrType.Lt7184S:
                        case eMfrType.Ltm4714:
                        case eMfrType.Lt7171:
                        case eMfrType.Lt7171_1:
                        case eMfrType.Lt7173:
                        case eMfrType.Lt7170:
                        case eMfrType.Lt7170_1:
                        case eMfrType.Lt7172:
                        case eMfrType.Obderen7880:
                        case eMfrType.Obderen4287:
                        case eMfrType.Obderen4286:
                        case eMfrType.LT4201:
                        case eMfrType.Lt3074:
                        case eMfrType.Max20860A:
                        case eMfrType.Max20860B:
                        case eMfrType.UberLinTMon:
                            var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                            var wp = bag.GetFieldValue(CltPmbusCommand.WRITE_PROTECT.CommandByte).Copy();
                            // The raw value comes from a fresh device read, not from the cached
                            // bag value.
                            wp.CurrentValue.RawUShortVal = GlobalPage.ReadCommandValueRaw(CltPmbusCommand.WRITE_PROTECT).ByteValue;
                            if (wp.CurrentValue.RawUShortVal != 0)
                                return true;
                            if (bag.HasFieldValue(CltPmbusCommand.MFR_COMMON.Name))
                            {
                                var mfrCommon = bag.GetFieldValue(CltPmbusCommand.MFR_COMMON.Name).Copy();
                                mfrCommon.CurrentValue.RawUShortVal = GlobalPage.ReadCommandValueRaw(CltPmbusCommand.MFR_COMMON).ByteValue;
                                return MfrCommon.Create(mfrCommon.CurrentValue.ByteValue).wp_pin;
                            }
                            break;
                    }

                    //SECURITY_BIT and MFR_WRITE_PROTECT are used instead
                    return false;
                }
            }

            /// <summary>
            /// True as soon as one page reports a fault; a chip with no pages reports none.
            /// </summary>
            public bool AnyFaults
            {
                get
                {
                    foreach (IDevicePage page in DevicePages)
                        if (page.AnyFaults)
                            return true;
                    return false;
                }
            }

            /// <summary>
            /// Up until now, if a device was a MultiPage device we would fake answer to all other pages back then.
            /// We need to remove that behavior so that we know which ones truly responded.
            /// </summary>
            public int NumRailsFound
            {
                // Reads the _found field rather than the Found property, so the playback and
                // NACK-ping overrides do not count rails. A found chip with two pages gives 2, and
                // an unfound one gives 0.
                get { return (_found) ? mDevicePages.Count : 0; }
            }

            /// <summary>
            /// Stops at the first page whose working config has output disabled. A chip with no
            /// pages reads as all on.
            /// </summary>
            public bool AllOutputsOn
            {
                get
                {
                    var allOn = true;
                    foreach (var dp in DevicePages)
                    {
                        if (!dp.WorkingConfig.IsOutputEnabled())
                        {
                            allOn = false;
                            break;
                        }
                    }
                    return allOn;
                }
            }

            /// <summary>
            /// Status is known only if every page knows its status; one unknown page makes the chip
            /// unknown, and no pages gives true.
            /// </summary>
            public bool StatusIsKnown
            {
                get
                {
                    //Status is unknown on ALL requires special handling
                    foreach (IDevicePage page in DevicePages)
                        if (!page.WorkingConfig.StatusKnown)
                            return false;
                    return true;
                }
            }

            /// <summary>
            /// True as soon as one page has a warning; no pages gives false.
            /// </summary>
            public bool AnyWarns
            {
                get
                {
                    foreach (IDevicePage page in DevicePages)
                        if (page.AnyWarns)
                            return true;
                    return false;
                }
            }

            public bool RemoteDeviceIsPecEnabled
            {
                get { return _remoteDeviceIsPecEnabled; }
                set { _remoteDeviceIsPecEnabled = value; }
            }

            /// <summary>
            /// Returns the chip bag only when a page bag is registered for the first page's
            /// reference, and null otherwise. A chip with no pages throws on the index.
            /// </summary>
            public virtual object PropertyModel
            {
                get
                {
                    if (ObjectFactory.GetInstance<IPagePropertyRegistry>().HasPageBag(DevicePages[0].PageRef))
                        return ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this);
                    return null;
                }
            }

            /// <summary>
            /// The first page serves as the global page for chip-wide command reads, for example in
            /// AllWritesLocked.
            /// </summary>
            protected IDevicePage GlobalPage
            {
                get { return DevicePages[0]; }
            }

            /// <summary>
            /// The customer reference designator replaces the base name only when the preference is
            /// on and the designator is non-empty.
            /// </summary>
            private string chipName
            {
                get
                {
                    if (AppPreferences.Instance.UseCustomerReferenceDesignators && !string.IsNullOrEmpty(CustomerReferenceDesignator))
                        return CustomerReferenceDesignator;
                    return base.Name;
                }
            }

            /// <summary>
            /// Device type and manufacturer/revision both come from the first page's working modes.
            /// </summary>
            public eMfrType DeviceType
            {
                get
                {
                    return workingModes.MfrType;
                }
            }

            public IMfrAndRev MfrAndRev
            {
                get
                {
                    return workingModes.MfrAndRev;
                }
            }

            /// <summary>
            /// Looked up again on each access, using the first page's page reference.
            /// </summary>
            public IChipInfo GetChipInfo
            {
                get
                {
                    return ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipInfo(DevicePages[0].PageRef);
                }
            }


            /// <summary>
            /// The chip address is the first page's address; Change7BitAddress keeps every page in
            /// step.
            /// </summary>
            public PmBusAddress Address
            {
                get
                {
                    return DevicePages[0].Address;
                }
            }


            public bool SystemResponded { get { return mSystemResponded; } }

            /// <summary>
            /// Builds a new array on each access, in the order of mDevicePages.Values. Changing the
            /// returned array does not change the chip's pages, and loops that read DevicePages
            /// several times copy it each time.
            /// </summary>
            public IDevicePage[] DevicePages
            {
                get
                {
                    IDevicePage[] pagesCopy = new IDevicePage[mDevicePages.Count];
                    mDevicePages.Values.CopyTo(pagesCopy, 0);
                    return pagesCopy;
                }
            }

            /// <summary>
            /// Subclasses can override this to show fewer pages; by default all pages are shown.
            /// </summary>
            public virtual IDevicePage[] ShownDevicePages
            {
                get { return DevicePages; }
            }

            /// <summary>
            /// An explicitly set page wins. Otherwise the first value in mDevicePages is used, and
            /// with no pages the result is null.
            /// </summary>
            public IDevicePage TelemetryDevicePage
            {
                get
                {
                    if (mTelemetryDevicePage != null)
                        return mTelemetryDevicePage;
                    if (mDevicePages.Count > 0)
                    {
                        var devPageEnumerator = mDevicePages.Values.GetEnumerator();
                        devPageEnumerator.MoveNext();
                        return devPageEnumerator.Current;
                    }
                    return null;
                }
                set { mTelemetryDevicePage = value; }
            }

            /// <summary>
            /// Taken from the first page, so it throws if the chip has no pages.
            /// </summary>
            private FieldValuePair.IWorkingModes workingModes
            {
                get
                {
                    return DevicePages[0].WorkingModes;
                }
            }

            /// <summary>
            /// The yield makes this lazy: the page array is copied when enumeration starts, not
            /// when the property is read.
            /// </summary>
            public override IEnumerable<ILeaf> ChildLeaves
            {
                get
                {
                    foreach (var x in DevicePages)
                    {
                        yield return x;
                    }
                }
            }
            #endregion Properties

            #region Methods

            public override string ToString()
            {
                return Name;
            }

            /// <summary>
            /// Marks every page's property bag clean through the page property registry, one page
            /// reference at a time.
            /// </summary>
            public void MarkClean()
            {
                foreach (var dp in DevicePages)
                {
                    ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(dp.PageRef).MarkAllClean();
                }
            }

            public void ChangeMfrAndRev(IMfrAndRev mfrAndRev)
            {
            }

            /// <summary>
            /// Issues the store with false, then restarts the shared stopwatch so the matching WAIT
            /// call measures from this moment.
            /// </summary>
            public virtual void BEGIN_STORE_USER_ALL()
            {
                STORE_USER_ALL(false);
                _storeUserStopwatch.Reset();
                _storeUserStopwatch.Start();
            }

            /// <summary>
            /// Sleeps in 50 ms steps until 1000 ms have passed since the last BEGIN call. A WAIT
            /// made 300 ms after BEGIN sleeps about 700 ms. Any BEGIN call, store or restore,
            /// resets the same stopwatch.
            /// </summary>
            public virtual void WAIT_STORE_USER_ALL_COMPLETE()
            {
                while (_storeUserStopwatch.ElapsedMilliseconds < 1000)
                    Thread.Sleep(50);
            }

            /// <summary>
            /// Same pattern as the store: issue the restore with false, then restart the shared
            /// stopwatch.
            /// </summary>
            public virtual void BEGIN_RESTORE_USER_ALL()
            {
                RESTORE_USER_ALL(false);
                _storeUserStopwatch.Reset();
                _storeUserStopwatch.Start();
            }

            public virtual void WAIT_RESTORE_USER_ALL_COMPLETE()
            {
                while (_storeUserStopwatch.ElapsedMilliseconds < 1000)
                    Thread.Sleep(50);
            }

            /// <summary>
            /// The fault-log clear is sent only through the first page.
            /// </summary>
            public virtual void CLEAR_FAULT_LOG()
            {
                DevicePages[0].MFR_FAULT_LOG_CLEAR_OBDEREN2978();
            }

            /// <summary>
            /// Writes the clear-peaks command, with null data, to the chip address and the first
            /// page's reference through that page's own transport.
            /// </summary>
            public virtual void CLEAR_PEAKS()
            {
                DevicePages[0].Transport.WriteCommandValueRaw(Address, CltPmbusCommand.MFR_CLEAR_PEAKS_OBDEREN, DevicePages[0].PageRef, null);
            }

            /// <summary>
            /// Stores the caller's list reference as given.
            /// </summary>
            public void SetADCMonitorChannels(List<bool> adcChans)
            {
                _adcChans = adcChans;
            }

            public void SetStatusKnown(bool b)
            {
                foreach (IDevicePage dp in DevicePages)
                    dp.SetStatusKnown(b);
            }

            /// <summary>
            /// The old number is read before base.Name changes, because GetUNumber parses
            /// base.Name. Page names that start with the old "U" name get it replaced: renaming U3
            /// to 7 turns the page "U3 Page0" into "U7 Page0".
            /// </summary>
            public void SetUNumber(int uNumber)
            {
                int oldUNumber = GetUNumber();
                string newName = string.Format("U{0}", uNumber);
                base.Name = newName;
                for (int pNo = 0; pNo < DevicePages.Length; pNo++)
                {
                    string dyingName = string.Format("U{0}", oldUNumber);
                    if (DevicePages[pNo].Name.StartsWith(dyingName))
                        DevicePages[pNo].Name = DevicePages[pNo].Name.Replace(dyingName, string.Format("{0}", newName));
                }
            }

            public int GetUNumber()
            {
                // The name is split on spaces and '#', so the first word holds the letters and the
                // number.
                string[] nameSplit = base.Name.Split(' ', '#');
                // The number follows the leading letters: "U3" and the chips' "Untitled3" give 3.
                var UNumber = int.Parse(nameSplit[0].Substring(nameSplit[0].IndexOfAny("0123456789".ToCharArray())));
                // A second word, or a module chip's letter after '#', is read as a suffix offset
                // from 'A': "U3 C" gives 3 + 2 = 5, "Untitled3#B" 4; a name without a number
                // makes Substring throw.
                var suffix = (nameSplit.Length == 1) ? 0 : (nameSplit[1].ToCharArray()[0] - 65);
                return (UNumber + suffix);
            }

            /// <summary>
            /// The number comes from the hierarchy's own numbering for this chip, not from parsing
            /// the name.
            /// </summary>
            public string GetInternalNameWithoutAddress(bool useUNumber)
            {
                return string.Format("U{0}", this.Hierarchy.GetChipUNumber(this));
            }

            /// <summary>
            /// Seconds are converted to milliseconds and truncated: 1.5 gives 1500 ms, and 0.0009
            /// gives 0.
            /// </summary>
            public virtual void Wait(double seconds)
            {
                System.Threading.Thread.Sleep((int)(seconds * 1000));
            }

            /// <summary>
            /// Returns all the addresses that responded on a given bus
            /// </summary>
            public List<PmBusAddress> EnumerateBus()
            {
                return mTransport.EnumerateBus();
            }

            /// <summary>
            /// Pings the chip address over this chip's transport. The change event fires only when
            /// the result differs from the last stored response, and the stored value, now equal to
            /// the ping result, is returned.
            /// </summary>
            public bool Ping()
            {
                var ping = mTransport.PingAddress(Address);
                if (ping != mSystemResponded)
                {
                    mSystemResponded = ping;
                    mFireSystemRespondedStatusChangeEvent();
                }
                return mSystemResponded;
            }

            /// <summary>
            /// Two chips are equal when they are the same instance or share a chip id.
            /// </summary>
            public bool Equals(CPmbusChipBase other)
            {
                if (other == null)
                    return false;
                if (ReferenceEquals(this, other))
                    return true;
                return other._chipId.Equals(_chipId);
            }

            /// <summary>
            /// Only objects whose exact type is CPmbusChipBase compare by id here, so a subclass
            /// instance gives false through this overload even with the same id.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;
                if (ReferenceEquals(this, obj))
                    return true;
                if (obj.GetType() != typeof(CPmbusChipBase))
                    return false;
                return Equals((CPmbusChipBase)obj);
            }

            /// <summary>
            /// Hashes the chip id, the same value that Equals compares.
            /// </summary>
            public override int GetHashCode()
            {
                return _chipId.GetHashCode();
            }

            /// <summary>
            /// Runs only for standard PMBus devices. PEC is turned off on the transport before the
            /// read, so the read does not depend on the device's PEC setting. Afterwards the
            /// transport is set to match the device's PEC setting rather than to its earlier value.
            /// </summary>
            public void ReadPecEnabledFromDevice()
            {
                if (!workingModes.IsStandardPmbusDevice)
                    return;
                if (mDevicePages.Count > 0)
                {
                    var temp = mTransport.UsePec;
                    mTransport.UsePec = false;
                    IDevicePage devPage = null;
                    // Takes the first page from the dictionary and stops.
                    foreach (var kvp in mDevicePages)
                    {
                        devPage = kvp.Value;
                        break;
                    }
                    _remoteDeviceIsPecEnabled = readPecEnabled(devPage);
                    SyncTransportToDevicePecEnabled();
                }
            }

            /// <summary>
            /// Copies the last read or assigned PEC setting onto the transport; non-standard
            /// devices leave the transport as it is.
            /// </summary>
            public void SyncTransportToDevicePecEnabled()
            {
                if (!workingModes.IsStandardPmbusDevice)
                    return;
                mTransport.UsePec = _remoteDeviceIsPecEnabled;
            }

            /// <summary>
            /// Passes the global read to the chip's property bag from the registry.
            /// </summary>
            public void ReadGlobalFromDevice()
            {
                ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this).ReadGlobalFromDevice();
            }

            /// <summary>
            /// Passes the global write to the chip's property bag from the registry.
            /// </summary>
            public void WriteGlobalToDevice()
            {
                ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(this).WriteGlobalToDevice();
            }

            /// <summary>
            /// Sets the new address on each page's Address object, then publishes a
            /// HierarchyChanged event so subscribers learn of the change.
            /// </summary>
            public void Change7BitAddress(byte sevenBitAddress)
            {
                foreach (var dp in DevicePages)
                    dp.Address.SevenBitAddress = sevenBitAddress;
                ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(Hierarchy));
            }

            /// <summary>
            /// Invalidates status on each page in turn.
            /// </summary>
            public void InvalidateStatus()
            {
                foreach (var dp in DevicePages)
                    dp.InvalidateStatus();
            }
            #endregion

            /// <summary>
            /// The first page performs the global value comparison and returns the list of compare
            /// results.
            /// </summary>
            public List<PagePropertyBag.FieldValueCompare> VerifyGlobalValues()
            {
                return DevicePages[0].VerifyGlobalValues();
            }
        }
    }
}
