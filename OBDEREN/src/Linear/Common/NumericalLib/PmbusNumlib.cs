using System;

using System.Management;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Linear.Common.PmbusNumLib;

namespace Linear.Common.NumericalLib
{
    /// <summary>
    /// This class handles the PMBUS numbers and convertions
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("F63BC72E-BE29-4dcc-B4E9-85838FFE5D12")]
    [ComVisible(true)]
    public class PmbusNumlib : IPmbusNumLib
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PmbusNumlib()
        {
        }

		/// <summary>
		/// Converts a float value to a linear 16 bit value. Can
		/// specify resolution by exponent.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <param name="mLinearExponent">Resolution of result. Use linear exponent.</param>
		/// <returns>Returns linear value with specified exponent.</returns>
        public int FloatToLinear16(float value, int mLinearExponent)
        {
            // Turns the float into a mantissa at the given exponent, passing 1 and 0 as the
            // remaining scaling arguments.
            return CltNumberTransforms.FloatingPointToLinearWord16(value, 1, 0, mLinearExponent);
        }

        public float Linear16ToFloat(int mantissa, int linearExponent)
        {
            // Value is mantissa times 2 to the exponent; for example, mantissa 512 with exponent
            // -9 gives 1.0.
            return (float)(Math.Pow(2, linearExponent) * mantissa);
        }

        public int FloatToLinear5_11(float floatValue)
        {

            return CltNumberTransforms.FloatingPointToLinearWord5_11(floatValue);
        }

        public float Linear5_11ToFloat(int pmBusDataValue)
        {
            // The cast keeps only the low 16 bits of the argument, which hold the 5-bit exponent
            // and the 11-bit mantissa.
            return CltNumberTransforms.LinearFloatingPointValue((UInt16)pmBusDataValue);
        }

    }
}
