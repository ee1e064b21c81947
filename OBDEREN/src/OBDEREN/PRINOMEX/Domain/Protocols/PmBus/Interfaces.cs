/*
 * Declares the core PMBus contracts: delegates for status and address events, and interfaces for a
 * chip, its editable definition, its device pages, the transport, fault responses and register
 * translators, plus bit-flag enums and fixed-layout structs. A chip holds an array of device
 * pages. Each device page combines static data, commands, status, fault responses and fault log
 * commands through interface inheritance. Transport methods take an explicit PmBusAddress, while
 * the matching device page methods leave it out.
 */
using System;
using System.Runtime.InteropServices;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.GenericModel;
using System.Collections.Generic;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region Delegates
    /// <summary>
    /// Handler type for the IPmbusTransport.StatusByteChanged event.
    /// </summary>
    public delegate void StatusByteEventHandler(object sender, StatusByteEventArgs e);
    /// <summary>
    /// Signature of a function to scale device specific telemetry readings.
    /// </summary>
    public delegate double ScaleDelegate();
    /// <summary>
    /// Handler types for the SystemAddressChanged and SystemAddressChanging events on
    /// IPmbusChipDefinition; each one receives its own args type.
    /// </summary>
    public delegate void SystemAddressChangeEventHandler(object sender, SystemAddressChangedEventArgs args);
    public delegate void SystemAddressChangingEventHandler(object sender, SystemAddressChangingEventArgs args);
    #endregion

    #region Interfaces
    /// <summary>
    /// A chip that holds device pages, reports whether the system responded, and offers connect,
    /// discovery, bus enumeration and ping calls.
    /// </summary>
    public interface IPmbusChip
    {
        DisposableTempMuxConnection UsingTemporaryMuxConnection { get; }
        DisposableTempMuxConnection UsingTemporaryMuxConnectionWithoutClose { get; }
        IDevicePage[] DevicePages { get; }
        /// <summary>
        /// ShownDevicePages is exposed separately from DevicePages, and TelemetryDevicePage is the
        /// only one of the three with a setter.
        /// </summary>
        IDevicePage[] ShownDevicePages { get; }
        IDevicePage TelemetryDevicePage { get; set; }
        PmBusAddress Address { get; }
        /// <summary>
        /// SystemResponded pairs with the SystemRespondedStatusChange event declared below.
        /// </summary>
        bool SystemResponded { get; }
        /// <summary>
        /// Represents connection mode for a system.  Transitions between modes.  CMs can observe.
        /// </summary>
        ObservableModelParameter<eChipConnectionMode> ConnectionMode { get; }

        /// <summary>
        /// Represents connection state for a system.  Transitions between states.  CMs can observe.
        /// </summary>
        ObservableModelParameter<eChipConnectionState> ConnectionState { get; }

        /// <summary>
        /// Guid to uniquely identify this particular chip,  Used by Overall project to identify page pointers.
        /// </summary>
        Guid ChipId { get; }

        void SaveAll();
        event EventHandler SystemRespondedStatusChange;
        /// <summary>
        /// The page collection changes only through AddDevicePage, ClearDevicePages and
        /// RemoveDevicePage, because DevicePages has no setter.
        /// </summary>
        void AddDevicePage(IDevicePage page);
        void ClearDevicePages();
        void RemoveDevicePage(IDevicePage page);
        IDevicePage GetDevice(PmBusAddress mAddress);
        /// <summary>
        /// There are two ways to create a page: from persisted chip and page structures, or from a
        /// bus address with a simulation flag and a simulated system.
        /// </summary>
        IDevicePage CreateDevice(IChipStructurePersistence chip, IPageStructurePersistence page);
        IDevicePage CreateDevice(PmBusAddress mAddress, bool simulated, CltPmbusSystemFactory.CltPmbusSimulatedSystem systemSim);
        void SimulateTime(double time);
        /// <summary>
        /// Connect returns a bool here, unlike the void IPmbusTransport.Connect, and this timeout
        /// argument states no unit, while the transport one is named timeoutMs.
        /// </summary>
        bool Connect();
        bool Connect(int timeout);
        void Disconnect();
        void DiscoverDevices();
        void Wait(double seconds);
        List<PmBusAddress> EnumerateBus();
        bool Ping();
    }

    /// <summary>
    /// Editable chip description with address, name, text and page definitions; SynchFromReal takes
    /// an IPmbusChip.
    /// </summary>
    public interface IPmbusChipDefinition
    {
        PmBusAddress Address { get; set; }
        string Name { get; set; }
        string Description { get; set; }

        IEnumerable<IPmbusDevicePageDefinition> Devices { get; }
        IPmbusDevicePageDefinition FirstDevice { get; }

        void SynchFromReal(IPmbusChip syst);
        /// <summary>
        /// Address has a setter on this interface, and the two address events are declared next to
        /// it.
        /// </summary>
        event SystemAddressChangeEventHandler SystemAddressChanged;
        event SystemAddressChangingEventHandler SystemAddressChanging;
    }

    /// <summary>
    /// Page-level definition; unlike the chip definition, its Address has no setter, and
    /// SyncFromReal takes an IPmbusDevicePage.
    /// </summary>
    public interface IPmbusDevicePageDefinition
    {
        PmBusAddress Address { get;  }  // Address to talk to, or 0x80 if a page device.
        string Name { get; set; }
        string Description { get; set; }
        /// <summary>
        /// This is settable here but read-only on IPmbusDevicePage.
        /// </summary>
        int Linear16Exponent { get; set; }
        void SyncFromReal(IPmbusDevicePage devicePage);
    }

    /// <summary>
    /// IPmbusDeviceStaticData extends this with an address, so every device page carries both a
    /// fault group and an address.
    /// </summary>
    public interface IPmbusChannelStaticData
    {
        eChanFaultGroup ChanFaultGroup { get; set; }
    }

    public interface IPmbusDeviceStaticData : IPmbusChannelStaticData 
    {
        PmBusAddress Address { get; set; }
    }
    
    /// <summary>
    /// Chip-wide commands; only the store and restore calls take a wait flag.
    /// </summary>
    public interface IPmbusDeviceCommands
    {
        void RESTORE_USER_ALL(bool waitUntilComplete);
        void STORE_USER_ALL(bool waitUntilComplete);
        void ClearFaults();
        void RebootChip();
    }

    /// <summary>
    /// Fault log commands; MFR_FAULT_LOG_READ takes a byte array and returns the base
    /// IMfrFaultLogReadResult, which the chip-specific read result interfaces extend.
    /// </summary>
    public interface IPmbusMfrObderen2978
    {
        void MFR_FAULT_LOG_STORE_OBDEREN2978();
        void MFR_FAULT_LOG_RESTORE_OBDEREN2978();
        void MFR_FAULT_LOG_CLEAR_OBDEREN2978();
        IMfrFaultLogReadResult MFR_FAULT_LOG_READ(byte[] data);
    }

    /// <summary>
    /// RawBits and RawValue are 16-bit ushorts, so a register or field spans 0 to 65535;
    /// IPmbusRegBitTranslator pairs one raw register with its field translators.
    /// </summary>
    public interface IPmbusReg
    {
        ushort RawBits { get; set; }
    }

    public interface IPmbusRegFieldTranslator
    {
        ushort RawValue { get; set; }
    }

    public interface IPmbusRegBitTranslator
    {
        IPmbusReg RawRegister { get; }
        IPmbusRegFieldTranslator[] Fields { get; }
    }

    /// <summary>
    /// Address-level transport: each command method takes a PmBusAddress, and the flag properties
    /// set PEC use, NACK handling, status checking and change-only sending.
    /// </summary>
    public interface IPmbusTransport
    {
        /// <summary>
        /// UsePec, TransmitBadPEC, CheckStatusAfterEachCommand and SendDataOnChangeOnly also appear
        /// on IPmbusDevicePage with the same types.
        /// </summary>
        bool UsePec { get; set; }
        bool CheckStatusAfterEachCommand { get; set; }
        IDc590Device I2CTransport { get; }
        bool SendDataOnChangeOnly { get; set;  }
        bool TransmitBadPEC { get; set; }
        ISmBusTransport SmBusTransport { get; }
        bool FailOnNack { get; set; }
        /// <summary>
        /// AnyNack is read-only, unlike FailOnNack and RetryOnNack, which callers set.
        /// </summary>
        bool AnyNack { get; }
        bool RetryOnNack { get; set; }
        /// <summary>
        /// SimResponse and SimWriter are ISmBusTransport instances beside SmBusTransport, and
        /// SetSmbusTransport is the only way given here to replace a transport.
        /// </summary>
        ISmBusTransport SimResponse { get; }
        ISmBusTransport SimWriter { get; }
        bool Connected { get; }
        bool Logging { get; set; }
        string DongleSerialNum { get; set; }

        void SetSmbusTransport(ISmBusTransport transport);
        /// <summary>
        /// Writes take an IPageRef, but ReadCommandValue takes only an address; each has a Raw
        /// variant with the same parameters.
        /// </summary>
        void WriteCommandValue(PmBusAddress address, CltPmbusCommand command, IPageRef pageRef);
        void WriteCommandValue(PmBusAddress address, CltPmbusCommand command, IPageRef pageRef, PmBusDataValue data);
        void WriteCommandValueRaw(PmBusAddress address, CltPmbusCommand command, IPageRef pageRef, PmBusDataValue data);
        PmBusDataValue ReadCommandValue(PmBusAddress address, CltPmbusCommand command);
        void Connect();
        void Connect(int timeoutMs);
        void Disconnect();
        void SendByte(PmBusAddress address, CltPmbusCommand cmd);
        void StoreUserAll(PmBusAddress address);
        void ClearFaults(PmBusAddress address);
        /// <summary>
        /// Status can be read as one byte or as a 16-bit SmBusWord.
        /// </summary>
        byte ReadStatusByte(PmBusAddress mAddress);
        event StatusByteEventHandler StatusByteChanged;
        void RestoreDefaultAll(PmBusAddress address);
        SmBusWord ReadStatusWord(PmBusAddress mAddress);
        byte ReadByte(PmBusAddress address, CltPmbusCommand cmd);
        void RestoreUserAll(PmBusAddress address);
        PmBusDataValue ReadCommandValueRaw(PmBusAddress address, CltPmbusCommand cmd);

        // Bulk
        List<PmBusAddress> EnumerateBus();
        bool PingAddress(PmBusAddress address);
        void WaitForAll();
        /// <summary>
        /// ClearLastWrittenCache, DifferentFromLastWrittenValue and SetCachedWriteValue form one
        /// cache group, and the last two share the GroupPropertyBag.PropertyIdentifier key.
        /// </summary>
        void ClearLastWrittenCache();
        bool DifferentFromLastWrittenValue(GroupPropertyBag.PropertyIdentifier propId, PmBusDataValue value);
        void SetCachedWriteValue(GroupPropertyBag.PropertyIdentifier propId, PmBusDataValue dv);
        /// <summary>
        /// SameGroupCommand takes one command and one value for a whole list of addresses, whereas
        /// GroupCommand takes a list of CommandWriteInfo entries.
        /// </summary>
        void SameGroupCommand(List<PmBusAddress> addresses, CltPmbusCommand operation, PmBusDataValue value);
        void FaultLogRestore(PmBusAddress address);
        void FaultLogStore(PmBusAddress address);
        void FaultLogClear(PmBusAddress address);
        void SimReceivedString(string result);
        void GroupCommand(List<CommandWriteInfo> commandWrites);
    }

    /// <summary>
    /// Represents one device page, with its own address.
    /// </summary>
    public interface IPmbusDevicePage : IPmbusDeviceStaticData, IPmbusChannelStaticData, IPmbusDeviceCommands,  IPmbusStatus, IPmbusFaults, IPmbusMfrObderen2978
    {
        /// <summary>
        /// PAGE is a byte, so page numbers run from 0 to 255.
        /// </summary>
        bool OfflineMode { get; set; }
        int Linear16Exponent { get; }
        byte PAGE { get;  set; }
        bool SuspendPageWrites { get;  set; }
        bool CheckStatusAfterEachCommand { get;  set; }
        bool SendDataOnChangeOnly { get;  set; }
        double LastVout { get; }
        /// <summary>
        /// STATUS_WORD is a property, while ReadStatusWord below is a method that returns the same
        /// StatusWord type.
        /// </summary>
        StatusWord STATUS_WORD { get; }
        CltObderen2978MfrConfigDataValue OBDEREN2978_MFR_CONFIG { get; }
        bool TransmitBadPEC { get; set; }
        bool UsePec { get; set; }
        float TelemetryIOutViaVOut { get; }
        CltObderen2978MfrConfigAllDataValue OBDEREN2978_MFR_CONFIG_ALL { get; }
        bool StatusKnown { get; }
        bool FaultLogPresent { get; }
        /// <summary>
        /// CommandPlusRead, ReadCommandValue and ReadCommandValueRaw each take only a command and
        /// return a PmBusDataValue.
        /// </summary>
        PmBusDataValue CommandPlusRead(CltPmbusCommand pmbusCommand);
        void SimulateTime(double simTime);
        PmBusDataValue ReadCommandValue(CltPmbusCommand cmd);
        void WriteCommandValue(CltPmbusCommand cmd, PmBusDataValue value);
        void WriteCommandValueRaw(CltPmbusCommand cmd, PmBusDataValue value);
        /// <summary>
        /// Getcommand doesn't return value.  Uses the call back to send result.
        /// </summary>
        PagePropertyBag.CommandOperation GetReadCommandValueOperation(IDevicePage page, CltPmbusCommand cmd, object tag, FieldValuePair fvp, PagePropertyBag.CommandProcessedHandler doneHandler);
        void EnableRegisterWrites();
        void SetFaultResponse(IPmbusFaultResponse response, IPmbusFaultResponse faultResponse);
        bool IsOutputEnabled();
        IDc590Device GetDc590();
        void SendPage();
        PmBusDataValue ReadCommandValueRaw(CltPmbusCommand cmd);
        StatusWord ReadStatusWord();
    }

    /// <summary>
    /// CreateWordReg produces a PmBusDataValue from a command and the working modes of a
    /// FieldValuePair.
    /// </summary>
    public interface IRegisterValueStore
    {
        PmBusDataValue CreateWordReg(CltPmbusCommand cmd, FieldValuePair.IWorkingModes modes);
    }

    #region Status and Faults


    /// <summary>
    /// ChannelFaults exposes the current fault set, and IsChannelFaulted takes an eChannelFaults
    /// mask to check against it.
    /// </summary>
    public interface IPmbusStatus
    {
        eChannelFaults ChannelFaults { get;  }
        bool IsChannelFaulted(eChannelFaults faultMask);
    }

 

    #endregion Status and Faults

    #region Fault Config
    /// <summary>
    /// One fault response setting made of retry, shutdown action and delay count, tied to the
    /// command in Cmd; Read returns a response object and Write takes one.
    /// </summary>
    public interface IPmbusFaultResponse
    {
        /// <summary>
        /// Controls whether device will retly after shutdown, and how many times.
        /// </summary>
        eFaultRetryAction retry { get;  set; }

        /// <summary>
        /// Controls what device will do upon fault.
        /// </summary>
        eFaultShutdownAction action { get;  set; }

        /// <summary>
        ///  Controls the number of clock cycles a fault must persist
        ///  to initiate a chip response after a fault is detected.
        /// </summary>
        int delay_count { get; set; }

         CltPmbusCommand Cmd { get; }

        void Write(IPmbusFaultResponse respToWrite);
        IPmbusFaultResponse Read();
    }

    /// <summary>
    /// Seven fault responses: output and input over and under voltage, over and under temperature,
    /// and TOnMax.
    /// </summary>
    public interface IPmbusFaults
    {
        IPmbusFaultResponse VOutOVFaultResponse { get; }
        IPmbusFaultResponse VOutUVFaultResponse { get; }
        IPmbusFaultResponse VInOVFaultResponse { get; }
        IPmbusFaultResponse VInUVFaultResponse { get; }
        IPmbusFaultResponse OTFaultResponse { get; }
        IPmbusFaultResponse UTFaultResponse { get; }
        IPmbusFaultResponse TOnMaxFaultResponse { get; }
    }
    #endregion
    #endregion //interfaces

    /// <summary>
    /// Sequential layout with Pack = 1 makes a one-byte struct with no padding when marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RawByte
    {
        public byte _byteValue;
    }


    /// <summary>
    /// SmartPropertyGrid shows these as bit flags, and each BooleanDescriptions pair gives the 0x1
    /// text first and the 0x0 text second. chan0 is 1 and chan1 is 2, so with both set the value is
    /// 3.
    /// </summary>
    [Flags]  // Needed to work properly with SmartPropertyGrid
    public enum e2LoChannelFaultBResponseBitMask
    {
        [BooleanDescriptions("0x1 (Shutdown)", "0x0 (Ignore)")]
        chan0 = 1 << 0,
        [BooleanDescriptions("0x1 (Shutdown)", "0x0 (Ignore)")]
        chan1 = 1 << 1
    }

    /// <summary>
    /// wdog is at bit 8 (value 256), above the channel bits, so chan0 | wdog equals 257 and the
    /// mask needs more than one byte.
    /// </summary>
    [Flags]  // Needed to work properly with SmartPropertyGrid
    public enum e2ChannelPowerGoodEnBitMask
    {
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan0 = 1 << 0,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan1 = 1 << 1,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        wdog = 1 << 8
    }

    /// <summary>
    /// Same two-bit layout as the fault response mask, with PAGE=FF labels.
    /// </summary>
    [Flags]  // Needed to work properly with SmartPropertyGrid
    public enum e2ChannelPageFFBitMask
    {
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan0 = 1 << 0,
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan1 = 1 << 1
    }

    /// <summary>
    /// Four low channels on bits 0 to 3, so all set gives 0x0F.
    /// </summary>
    [Flags]  // Needed to work properly with SmartPropertyGrid
    public enum e4LoChannelFaultBResponseBitMask
    {
        [BooleanDescriptions("0x1 (Shutdown)", "0x0 (Ignore)")]
        chan0 = 1 << 0,
        [BooleanDescriptions("0x1 (Shutdown)", "0x0 (Ignore)")]
        chan1 = 1 << 1,
        [BooleanDescriptions("0x1 (Shutdown)", "0x0 (Ignore)")]
        chan2 = 1 << 2,
        [BooleanDescriptions("0x1 (Shutdown)", "0x0 (Ignore)")]
        chan3 = 1 << 3
    }

    /// <summary>
    /// chan4 to chan7 use bits 0 to 3 rather than 4 to 7, so a raw value of 0x5 reads as chan4 |
    /// chan6.
    /// </summary>
    [Flags]  // Needed to work properly with SmartPropertyGrid
    public enum e4HiChannelFaultBResponseBitMask
    {
        [BooleanDescriptions("0x1 (Shutdown)", "0x0 (Ignore)")]
        chan4 = 1 << 0,
        [BooleanDescriptions("0x1 (Shutdown)", "0x0 (Ignore)")]
        chan5 = 1 << 1,
        [BooleanDescriptions("0x1 (Shutdown)", "0x0 (Ignore)")]
        chan6 = 1 << 2,
        [BooleanDescriptions("0x1 (Shutdown)", "0x0 (Ignore)")]
        chan7 = 1 << 3
    }


    /// <summary>
    /// Four-channel POWER_GOOD mask with wdog again at bit 8, so all members set gives 0x10F, or
    /// 271.
    /// </summary>
    [Flags]  // Needed to work properly with SmartPropertyGrid
    public enum e4ChannelPowerGoodEnBitMask
    {
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan0 = 1 << 0,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan1 = 1 << 1,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan2 = 1 << 2,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        chan3 = 1 << 3,
        [BooleanDescriptions("0x1 (Affect POWER_GOOD)", "0x0 (Don't Affect POWER_GOOD)")]
        wdog = 1 << 8
    }

    [Flags]  // Needed to work properly with SmartPropertyGrid
    public enum e4ChannelPageFFBitMask
    {
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan0 = 1 << 0,
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan1 = 1 << 1,
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan2 = 1 << 2,
        [BooleanDescriptions("0x1 (Respond to PAGE=FF)", "0x0 (Ignore PAGE=FF)")]
        chan3 = 1 << 3
    }

    /// <summary>
    /// Members have no explicit values, so V1 is 0 and V6 is 5.
    /// </summary>
    public enum e2933Chan
    {
        V1,
        V2,
        V3,
        V4,
        V5,
        V6
    }


    /// <summary>
    /// The implicit values 0, 1 and 2 match the two-bit codes in the display text, and code 11 has
    /// no member.
    /// </summary>
    public enum e7106IOutRange
    {
        [PropertyValueDisplayedAs("(2'b 00) Low Range (0.25uA/step)")]
        LowRange,
        [PropertyValueDisplayedAs("(2'b 01) Nominal (1.0uA/step)")]
        Nominal,
        [PropertyValueDisplayedAs("(2'b 10) High Range (4.0uA/step)")]
        HighRange
    }

    /// <summary>
    /// Packed sequential layout; the byte array is marshalled inline at a fixed size of 21 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Lt7182SFaultLogEvent
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21 /* Def B */)]
        public byte[] _rawEvent;
    }

    /// <summary>
    /// Same packed layout, with an inline array fixed at 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Lt7182SFaultLogSubEvent
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8 /* Def B and Def A */)]
        public byte[] _rawSubEvent;
    }
}
