using System;
using System.Runtime.InteropServices;


namespace Linear.Common.PmbusNumLib
{
    /// <summary>
    /// This class is exposed to COM with a fixed GUID and an AutoDual interface. Renaming,
    /// reordering or changing the signature of its public methods changes the interface that COM
    /// clients bind to.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("F63BC72E-BE29-4dcc-B4E9-85838FFE5D12")]
    public class PmbusNumlib : Linear.Common.NumericalLib.IPmbusNumLib
    {
        #region Interface

        /// <summary>
        /// Convert a engineering unit floating point value to an unsigned word.
        /// </summary>
        /// <param name="value">The floating point value</param>
        /// <param name="mLinearExponent">
        /// The fixed exponent used for the conversion.
        /// </param>
        /// <returns></returns>
        public int FloatToLinear16(float value, int mLinearExponent)
        {
            // The ushort result is widened to int for COM callers and always falls between 0 and
            // 65535.
            return (CltNumberTransforms.FloatingPointToLinearWord16(value, 1.0, 0.0, mLinearExponent));
        }


        /// <summary>
        /// Convert a 16 bit unsigned integer to a regular floating point value (an engineering unit)
        /// </summary>
        /// <param name="mantissa">Normally read from the OBDEREN3350</param>
        /// <param name="linearExponent">The LSB value (in powers of two)</param>
        /// <returns>The value as a floating point engineering unit</returns>
        public float Linear16ToFloat(int mantissa, int linearExponent)
        {
            // The value is mantissa * 2^linearExponent. Example: mantissa 41 and exponent -2 give
            // 10.25.
            return ((float)(Math.Pow(2, linearExponent) * mantissa));
        }

        /// <summary>
        /// Convert a floating point engineering unit value to a 16 bit unsigned integer
        /// </summary>
        /// <param name="floatValue">A float engineering unit (Amps, millivolts, degrees centigrade, etc)</param>
        /// <returns>an integer of unsigned 16 bits</returns>
        public int FloatToLinear5_11(float floatValue)
        {
            return (CltNumberTransforms.FloatingPointToLinearWord5_11(floatValue));
        }

        /// <summary>
        /// Retrieve an engineering unit value (like miliwats) from a LINEAR11 data value.
        /// </summary>
        /// <param name="pmBusDataValue"></param>
        /// <returns></returns>
        public float Linear5_11ToFloat(int pmBusDataValue)
        {
            // Only the low 16 bits of pmBusDataValue are decoded; the higher bits are dropped by
            // the cast.
            return (CltNumberTransforms.LinearFloatingPointValue((ushort)pmBusDataValue));
        }
        #endregion
    }
}
