/*
 * Turns four fixed tables of limit thresholds into selectable current-limit values, picking the
 * table from the high-range and ultra-low-DCR flags. Each threshold is divided by the output
 * current scale over 1000. The choice list then caps each value, encodes it to a PMBus Linear 5/11
 * word and back, and rounds it to three decimals. MinChoice and MaxChoice return unencoded values
 * for the first and last table entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Linear.Common.PmbusNumLib;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;

namespace OBDEREN.PRINOMEX.PropertyStuff {
    public class Obderen3884ILimitInfo {
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float[] GetILimitChoiceList(IIOutInfo modes) {
            var iOutCalGain = modes.IOutScaleValue;
            var hiRange = modes.ILimitUsesHighRangeObderen388x;
            var ultraLowDCR = modes.UltraLowDCRMode;
            return GetILimitChoiceList(iOutCalGain, hiRange, ultraLowDCR);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float[] GetILimitChoiceList(float iOutCalGain, bool hiRange, bool ultraLowDCR) {
            var result = new List<float>();

            foreach (var value in GetILimitRange(hiRange, ultraLowDCR)) {
                // Example: with a gain of 0.5, the divisor is 0.0005, so 0.02462 becomes 49.24. A
                // zero gain gives infinity, which the next line caps at 1e6.
                var adjust = value / (iOutCalGain / 1000);
                adjust = Math.Min(1e6f, adjust); // Limit to max value 
                // The round trip snaps the value to the nearest number a Linear 5/11 word can
                // hold, so each choice matches a value the device can store.
                var choice = CltNumberTransforms.LinearFloatingPointValue(
                    CltNumberTransforms.FloatingPointToLinearWord5_11(adjust));
                choice = (float) Math.Round(choice, 3);
                result.Add(choice);
            }

            return result.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float MinChoice(IWorkingModes modes) {
            var iOutCalGain = modes.IOutScaleValue;
            var hiRange = modes.ILimitUsesHighRangeObderen388x;
            var ultraLowDCR = modes.UltraLowDCRMode;

            // The value is neither encoded nor rounded, so it can differ slightly from the first
            // entry of the choice list.
            return GetILimitRange(hiRange, ultraLowDCR)[0] / (iOutCalGain / 1000);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float MaxChoice(IWorkingModes modes) {
            var iOutCalGain = modes.IOutScaleValue;
            var hiRange = modes.ILimitUsesHighRangeObderen388x;
            var ultraLowDCR = modes.UltraLowDCRMode;
            var range = GetILimitRange(hiRange, ultraLowDCR);

            return range[range.Length - 1] / (iOutCalGain / 1000);
        }

        #endregion Methods

        #region Private Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static float[] GetILimitRange(bool hiRange, bool ultraLowDCR) {
            // All four flag combinations are covered, so this initial value is always replaced.
            float[] list = vLimitHiRangeSubMilliDCR;

            if (!hiRange && !ultraLowDCR) list = vLimitLoRangeNormalDCR;
            else if (hiRange && !ultraLowDCR) list = vLimitHiRangeNormalDCR;
            else if (!hiRange && ultraLowDCR) list = vLimitLoRangeSubMilliDCR;
            else if (hiRange && ultraLowDCR) list = vLimitHiRangeSubMilliDCR;

            return list;
        }

        #endregion Private Methods

        #region Static Fields

        /// <summary>
        /// The method returns these shared arrays themselves, so callers must not change them.
        /// </summary>
        private static float[] vLimitLoRangeNormalDCR = new float[] {
            0.02462f, 0.0262f, 0.02836f, 0.02936f, 0.03093f, 0.03251f, 0.03409f
        };

        private static float[] vLimitHiRangeNormalDCR = new float[] {
            0.04432f, 0.04716f, 0.05104f, 0.05284f, 0.05568f, 0.05852f, 0.06136f
        };

        private static float[] vLimitLoRangeSubMilliDCR = new float[] {
            0.00985f, 0.01048f, 0.01134f, 0.01174f, 0.01237f, 0.01301f, 0.01364f
        };

        private static float[] vLimitHiRangeSubMilliDCR = new float[] {
            0.01773f, 0.01886f, 0.02042f, 0.02114f, 0.02227f, 0.02341f, 0.02455f
        };

        #endregion Static Fields
    }
}
