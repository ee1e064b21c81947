/*
 * Exposes float conversions to COM through IDispatch with fixed DispIds 1 to 4. Linear16 takes its
 * exponent as a separate argument, while Linear5_11 packs everything into one int data value.
 */
using System.Runtime.InteropServices;

namespace Linear.Common.NumericalLib
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("27EB3BDB-1A92-4c34-A710-BDCFAE592D0F")]
    public interface IPmbusNumLib
    {
        [DispId(1)]
        int FloatToLinear16(float value, int mLinearExponent);
        [DispId(2)]
        float Linear16ToFloat(int mantissa, int linearExponent);
        [DispId(3)]
        int FloatToLinear5_11(float floatValue);       
        [DispId(4)]
        float Linear5_11ToFloat(int pmBusDataValue);
    }
}
