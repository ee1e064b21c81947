/*
 * Maps a packed status block onto eight raw fields, four per channel, and turns each one back into
 * a typed status value on request.
 */
using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Sequential layout with Pack = 1 keeps the fields in their declared order with no padding, so
    /// reordering or inserting fields changes which raw value lands in which field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Obderen2972PreambleStatusSummary
    {
        private RawByte _statusVout0;
        private RawByte _statusIout0;
        private RawByte _statusMfr0;
        private RawByte _statusMfr2_0;
        private RawByte _statusVout1;
        private RawByte _statusIout1;
        private RawByte _statusMfr1;
        private RawByte _statusMfr2_1;

        /// <summary>
        /// Each accessor builds a two-element array and indexes it: index 0 reads the first
        /// channel's field, 1 reads the second, and any other value throws
        /// IndexOutOfRangeException.
        /// </summary>
        public StatusVOut StatusVOut(int index) => OBDEREN.PRINOMEX.Domain.Protocols.PmBus.StatusVOut.Create(new[] { _statusVout0, _statusVout1 }[index]._byteValue);
        public StatusIOut StatusIOut(int index) => OBDEREN.PRINOMEX.Domain.Protocols.PmBus.StatusIOut.Create(new[] { _statusIout0, _statusIout1 }[index]._byteValue);
        public StatusMfrSpecificObderen2974 StatusMfr(int index) => StatusMfrSpecificObderen2974.Create(new[] { _statusMfr0, _statusMfr1 }[index]._byteValue);
        public StatusMfrSpecific2Obderen297x StatusMfr2(int index) => StatusMfrSpecific2Obderen297x.Create(new[] { _statusMfr2_0, _statusMfr2_1 }[index]._byteValue);
    }
}
