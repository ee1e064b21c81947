/*
 * Derives LT4201 scaling inputs from the shared working modes. It decides whether the hysteresis
 * register holds power, and computes the current LSB that the current, power and hysteresis models
 * divide into 1000 to get their DIRECT slope.
 */
using System.Runtime.CompilerServices;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    // --------------------------------------------------------------------------------------------------------------------
    public static class LT4201helpers
    {
        //-------------------------------------------------------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HystIsPower(FieldValuePair.IWorkingModes workingModes)
        {
            FieldValuePair fvp = workingModes.GetFieldValuePair(CltPmbusCommand.MFR_DEVICE_CONFIG_2_LT4201.Name);

            // Returns false when no such field is registered, so the hysteresis model then scales
            // as current.
            return fvp != null && (fvp.RegModel as LT4201DeviceConfig2RegModel).PWR_HYST_EN;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CURRENT_LSB(FieldValuePair.IWorkingModes workingModes)
        {
            // This default is used unless all three sense values are positive; a zero, negative or
            // unset value keeps it.
            double CURRENT_LSB = 4.0; 

            double RSENSE = workingModes.HSRSenseValue;
            double RSENSE1 = workingModes.HSRSense1Value;
            double RSENSE2 = workingModes.HSRSense2Value;

            if (RSENSE > 0 && RSENSE1 > 0 && RSENSE2 > 0 )
            {
                // For example, RSENSE 0.1, RSENSE1 1 and RSENSE2 1 give 0.4·1/(1·0.1) = 4.0, the
                // same as the default. For finite positive inputs the result is positive, so
                // 1000/LSB stays a positive slope.
                CURRENT_LSB = 0.4 * RSENSE2 / (RSENSE1 * RSENSE);
            }

            return CURRENT_LSB;
        }
    }
}
