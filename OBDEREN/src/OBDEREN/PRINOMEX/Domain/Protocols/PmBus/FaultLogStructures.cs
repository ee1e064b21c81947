/*
 * Defines structs that mirror the byte blocks a device returns from a fault log read, one preamble
 * per part family, so raw bytes can be marshalled into fields in declaration order. Each preamble
 * holds a position byte and a shared timestamp and ends with a family-specific peaks or telemetry
 * summary; some add a reserved byte, a count byte, a first-fault record or a four-byte preface.
 * The 4286 header instead lists raw status registers.
 */
using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    // These should correspond with the data structures that are outputs of calls to Pmbus object:
    // MFR_FAULT_LOG
    // MFR_FAULT_LOG_READ_NVM
    #region all Read Fault structs
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogFirstFault
    {
        /// <summary>
        /// With Pack = 1 on this struct, this word and the byte after it lie back to back with no
        /// alignment padding, as a byte-for-byte map of device output requires.
        /// </summary>
        public LittleEndianWord FirstFault;
        public byte FirstFaultTimeLsByte; // Not sure what proper decode is for this value.
    }

    #region Obderen2971 fault log structures

    /// <summary>
    /// Generic over the exponent and sign-flag definitions of channel 0 and channel 1, which it
    /// passes on to the peaks struct; the new() constraints let code create those definition types.
    /// </summary>
    public struct FaultLogPreambleObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> 
        where CH0EXP : VOUTExponenetDefBase, new() 
        where CH0NEG : BoolBase, new() 
        where CH1EXP : VOUTExponenetDefBase, new() 
        where CH1NEG : BoolBase, new()
    {
        public byte _positionLast;
        public byte _reserved;
        public FaultLogTimeStamp _sharedTime;
        public FaultLogFirstFault _firstFault;
        public FaultLogPeaksObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> _peaks;
    }
    #endregion Obderen2971 fault log structures

    #region Obderen2972 fault log structures
    public struct FaultLogPreambleObderen2972
    {
        public byte _positionLast;
        public byte _reserved;
        public FaultLogTimeStamp _sharedTime;
        public FaultLogFirstFault _firstFault;

        /// <summary>
        /// Fixes the peaks type argument to ObdeRen297xVoutExpDef instead of being generic like the
        /// 2971 preamble.
        /// </summary>
        public FaultLogPeaksObderen2972<ObdeRen297xVoutExpDef> _peaks;
    }
    #endregion Obderen2972 fault log structures

    #region Obderen2974 fault log structures
    /// <summary>
    /// Unlike the 2971 and 2972 preambles there is no reserved byte or first-fault record; the
    /// timestamp follows the position byte.
    /// </summary>
    public struct FaultLogPreambleObderen2974
    {
        public byte _positionLast;
        public FaultLogTimeStamp _sharedTime;

        public FaultLogPeaksObderen2974 _peaks;
    }

    #endregion Obderen2974 fault log structures

    #region Obderen2975 fault log structures
    public struct FaultLogPreambleObderen2975
    {
        public byte _positionLast;
        public FaultLogTimeStamp _sharedTime;

        public FaultLogPeaksObderen2975 _peaks;
    }
    #endregion Obderen2975 fault log structures

    #region Obderen2977 fault log structures
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPreambleObderen2977 
    {
        public byte _positionLast;
        /// <summary>
        /// This count byte sits between position and timestamp, so with Pack = 1 the timestamp
        /// starts at offset 2 here but at offset 1 in the 2978 layout.
        /// </summary>
        public byte _cyclic_data_valid_Count;
        public FaultLogTimeStamp _sharedTime;

        public FaultLogPeaksObderen2977 _peaks;
    }
    #endregion Obderen2977 fault log structures

    #region Obderen2978 fault log structures
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPreambleObderen2978
    {
        public byte _positionLast;
        public FaultLogTimeStamp _sharedTime;

        public FaultLogPeaksObderen2978 _peaks;
    }
    #endregion Obderen2978 fault log structures

    #region 388x fault log structures
    #region Fenvanix fault log structures
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPreambleFenvanix
    {
        /// <summary>
        /// The 388x-family layouts name the leading byte _positionFault and end with a telemetry
        /// summary rather than a peaks struct.
        /// </summary>
        public byte _positionFault;
        public FaultLogTimeStamp _sharedTime;
        public FaultLogTelemetrySummaryFenvanix _peaks;

    }
    #endregion Fenvanix fault log structures
    #region Obderen3882 fault log structures
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPreambleObderen3882 
    {
        /// <summary>
        /// ByValArray with SizeConst = 4 marshals the preface inline as exactly four bytes, placing
        /// _positionFault at offset 4.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] _preface;
        public byte _positionFault;
        public FaultLogTimeStamp _sharedTime;
        public FaultLogTelemetrySummaryObderen3882 _peaks;

    }
    #endregion Obderen3882 fault log structures

    #region Obderen3883 fault log structures
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPreambleObderen3883 
    { 
        public byte _positionFault;
        public FaultLogTimeStamp _sharedTime;
        public FaultLogTelemetrySummaryObderen3883 _peaks;
    }
    #endregion obderen3883 fault log structures
    #endregion 388x fault log structures

    #region 4286 fault log structures
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogHeader4286
    {
        /// <summary>
        /// Fields are readonly, so values arrive through marshalling or construction, not by later
        /// assignment.
        /// </summary>
        public readonly RawByte _recordType;
        public readonly RawByte _triggerEvent;
        public readonly RawWord _mfrLogWidx;
        public readonly RawWord _userTime1;
        public readonly RawWord _userTime2;
        public readonly RawWord _userTime3;
        public readonly RawWord _histDelta;
        public readonly RawWord _statusWord;
        public readonly RawByte _statusVout;
        public readonly RawByte _statusIout;
        public readonly RawByte _statusInput;
        public readonly RawByte _statusTemperature;
        public readonly RawByte _statusCml;
        public readonly RawByte _statusOther;
        public readonly RawByte _statusMfrSpecific;
        public readonly RawWord _mfrSystemStatus1;
        public readonly RawWord _mfrSystemStatus2;
        public readonly RawByte _mfrPmbStatus;
        public readonly RawWord _tempInstantaneous;
        public readonly RawWord _tempMax;
        public readonly RawWord _mfrLogConfig;
    };
    #endregion 4286 fault log structures

    #region 7880 fault log structures
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FaultLogPreambleObderen7880
    {
        /// <summary>
        /// Same four-byte inline preface as the 3882 preamble, so both place _positionFault at
        /// offset 4.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] _preface;
        public byte _positionFault;
        public FaultLogTimeStamp _sharedTime;
        public FaultLogTelemetrySummaryObderen7880 _peaks;
    }
    #endregion 7880 fault log structures

    #endregion all Read Fault structs


}
