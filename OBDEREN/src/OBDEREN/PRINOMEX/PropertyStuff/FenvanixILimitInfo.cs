using System.Collections.Generic;

using Linear.Common.PmbusNumLib;

using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class FenvanixILimitInfo
    {
        /// <summary>
        /// Tables of eight ILIMIT steps from low to high. Each step is divided by iOutCalGain/1000,
        /// so the caller's choice of table decides the whole list.
        /// </summary>
        static float[] vLimitLoRange = { 0.025f, 0.02857143f, 0.03214286f, 0.03571429f, 0.03928572f, 0.04285715f, 0.04642858f, 0.05f };
        static float[] vLimitHiRange = { 0.0375f, 0.042857144f, 0.04821429f, 0.053571437f, 0.05892858f, 0.064285725f, 0.06964287f, 0.075f };

        /// <summary>
        /// Returns the "Choices" for this property, BASED ON the ILIMIT range of the given modes, and scaled
        /// by their IOUT gain.
        /// 
        /// The top choice is clamped to 1,000,000.
        /// </summary>
        public static float[] GetILimitChoiceList(IIOutInfo modes)
        {
            float iOutGainCal = modes.IOutScaleValue;
            bool hiRange = modes.ILimitUsesHighRangeObderen388x;

            var ultraLowDCRMode = modes.UltraLowDCRMode;

            return GetILimitChoiceList(iOutGainCal, hiRange);
        }

        /// <summary>
        /// Return a low-to-high list of ILIMIT choices, adjusted for the multiplier we get from iOutGainCal.
        /// </summary>
        public static float[] GetILimitChoiceList(float iOutCalGain, bool hiRange)
        {
            List<float> retval = new List<float>();
            var limitRange = (hiRange ? vLimitHiRange : vLimitLoRange);
            foreach (var limit in limitRange)
            {
                // Example: limit 0.025 with iOutCalGain 0.5 gives 0.025 / 0.0005 = 50. A gain of
                // zero gives infinity here, which the clamp below turns into 1,000,000.
                var useThis = (limit / (iOutCalGain / 1000));
                useThis = System.Math.Min(1000000f, useThis);
                // The value goes through Linear 5.11 and back, so each choice is a value the
                // chip's number format can hold. Rounding to 3 places keeps the listed choices
                // tidy.
                var v2 = CltNumberTransforms.FloatingPointToLinearWord5_11(useThis);
                var v3 = CltNumberTransforms.LinearFloatingPointValue(v2);
                v3 = (float)System.Math.Round(v3, 3);
                retval.Add(v3);
            }

            return retval.ToArray();
        }

        /// <summary>
        /// Returns the lowest ILIMIT choice for the given modes, without the rounding that GetILimitChoiceList() applies.
        /// </summary>
        public static float MinChoice(IWorkingModes modes)
        {
            // Unlike the choice list, this has no clamp and no Linear 5.11 round trip. With a gain
            // of zero it returns infinity, and it may differ slightly from the first listed
            // choice.
            float iOutCalGain = modes.IOutScaleValue;
            bool hiRange = modes.ILimitUsesHighRangeObderen388x;
            var limitRange = (hiRange ? vLimitHiRange : vLimitLoRange);
            var lowLimit = limitRange[0];
            var useThis = (lowLimit / (iOutCalGain / 1000));
            return useThis;
        }

        /// <summary>
        /// Highest ILIMIT choice, unclamped and unrounded, worked out the same way as MinChoice.
        /// </summary>
        public static float MaxChoice(IWorkingModes modes)
        {
            float iOutCalGain = modes.IOutScaleValue;
            bool hiRange = modes.ILimitUsesHighRangeObderen388x;
            var limitRange = (hiRange ? vLimitHiRange : vLimitLoRange);
            var hiLimit = limitRange[limitRange.Length - 1];
            var useThis = (hiLimit / (iOutCalGain / 1000));
            return useThis;
        }

    } ///////////////////////////////  class ///////////////////////////////
} ///////////////////////////////  namespace ///////////////////////////////
