using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Binary text of a register value, one group of bits per field in the order given, the groups
    /// split by '_': fields of widths 3 and 1 holding 5 and 1 give "101_1".
    /// </summary>
    public static class SMBusMessageBinary
    {
        public static string ConvertU64ToBinaryString(PmBusDataValue dv, FieldDef[] fields)
        {
            var parts = new List<string>();
            foreach (FieldDef fld in fields)
                parts.Add(Convert.ToString(fld.GetValue(dv), 2).PadLeft(fld.NumBits, '0'));
            return string.Join("_", parts);
        }
    }
}
