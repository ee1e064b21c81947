/*
 * Declares fault log read results: a common contract with read status, timestamp, raw bytes and
 * text output, a 7182S variant adding entries, and 2971 and 2972 variants exposing a preamble,
 * loop records and a position byte.
 */
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IMfrFaultLogReadResult 
    {
        bool ReadOK { get; }
        bool TimedOut { get; }
        string WarningMessage { get; }
        FaultLogTimeStamp TimeStamp { get; }
        DateTime ReadTime { get; }
        bool IsNVMLog { get; }
        byte[] RawBytes { get; }

        string ToRtfString();
        string RawByteBlockString();
    }

    public interface IMfrFaultLogReadResultLt7182S : IMfrFaultLogReadResult
    {
        FaultLogLt7182SEntry[] Entries { get; }
    }

    /// <summary>
    /// Neither this nor the 2972 contract extends IMfrFaultLogReadResult, so code holding one of
    /// them cannot reach ReadOK or RawBytes through it.
    /// </summary>
    public interface IMfrFaultLogReadResultObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> 
        where CH0EXP : VOUTExponenetDefBase, new() 
        where CH0NEG : BoolBase, new()
        where CH1EXP : VOUTExponenetDefBase, new()  
        where CH1NEG : BoolBase, new()
    {
        IFaultLogPreambleObderen2971 Preamble { get; }
        PartialFaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>[] Loops { get; }
        byte PositionLast { get; }
        string ToTimeTableString();
    }

    public interface IMfrFaultLogReadResultObderen2972
    {
        FaultLogPreambleObderen2972 Preamble { get; }
        PartialFaultLogReadLoopObderen2972[] Loops { get; }
        byte PositionLast { get; }
        string ToTimeTableString();
    }
}
