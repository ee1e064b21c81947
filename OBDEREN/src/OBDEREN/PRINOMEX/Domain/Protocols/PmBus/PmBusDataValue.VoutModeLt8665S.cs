/*
 * Builds a PmBusDataValue whose LT8665S VOUT_MODE fields hold the given scale, format and
 * exponent.
 */
using System.Drawing.Design;
using Linear.Common.Interfaces;
using System.Runtime.Serialization;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class PmBusDataValue : IRawUshortAccess,ISerializable
    {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static PmBusDataValue CreateVOutModeLt8665S(bool relativeValues, eVoutMode mode, int exponent)
        {
            var newDV = mCreateByte();
            newDV.VoutModeLt8665SDataValue.VMODE_SCALE = relativeValues ? VoutModeLt8665SDataValue.eVmodeScale.Relative : VoutModeLt8665SDataValue.eVmodeScale.Absolute;
            // The cast goes by underlying number, so each eVoutMode value must match the
            // eVmodeFormat member with the same value.
            newDV.VoutModeLt8665SDataValue.VMODE_FORMAT = (VoutModeLt8665SDataValue.eVmodeFormat)mode;
            // The integer is cast unchecked, so it must be a valid eExponentN code.
            newDV.VoutModeLt8665SDataValue.EXPONENT_N = (VoutModeLt8665SDataValue.eExponentN)exponent;
            return newDV;
        }
    }

}
