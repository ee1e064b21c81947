using System;
using System.Runtime.CompilerServices;
using Linear.Common.NumericalLib;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Structure for calculating LTM9610-1 feedback resistors with automated trimming.
    /// </summary>
    public class ResistorSelectionCalc
    {
        /// <summary>
        /// Class for verifying the design results of the Power System Management Design Tool
        /// </summary>
        public class VerifyFeedbackTrimResults
        {
            /// <summary>
            /// All four values are computed from the rounded resistors, so they show what the
            /// standard parts really give, not what was asked for.
            /// </summary>
            private double _vdcnom;
            private double _vdcmin;
            private double _vdcmax;
            private double _vcdres;

            /// <summary>
            /// The Constructor that takes the actual values of Vdc_nominal, Vdc_min, Vdc_max and VCDRES. These are calculated in the
            /// 16-bit space.
            /// </summary>
            /// <param name="vdcnom"></param>
            /// <param name="vdcmin"></param>
            /// <param name="vdcmax"></param>
            /// <param name="vcdres"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public VerifyFeedbackTrimResults(double vdcnom, double vdcmin, double vdcmax, double vcdres)
            {
                _vdcnom = vdcnom;
                _vdcmin = vdcmin;
                _vdcmax = vdcmax;
                _vcdres = vcdres;
            }

			/// <summary>
            /// This property returns the value of Vdc_nominal
            /// </summary>
            public double Vdcnom 
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get 
                { 
                    return _vdcnom; 
                }
            }
            
            /// <summary>
            /// This property returns the value of Vdc_min
            /// </summary>
            public double Vdcmin
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _vdcmin; 
                }
            }

            /// <summary>
            /// This property returns the value of Vdc_max
            /// </summary>
            public double Vdcmax
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get 
                { 
                    return _vdcmax; 
                }
            }

            /// <summary>
            /// This property returns the value of VCDRES
            /// </summary>
            public double Vcdres
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get 
                { 
                    return _vcdres; 
                }
            }
        }

        /// <summary>
        /// Enumerations used by the DAC_SETTING COMMAND transmitted by the USB2 to the LTM9610-1. Also used 
        /// in the class that follows this enumeration statement.
        /// </summary>
        public enum eDacGainSetting : int
        {
            DacGain_1_38 = 0,
            DacGain_2_65 = 1,
        }
        
        /// <summary>
        /// Class for loading feedback trim results after calling  calculate().
        /// </summary>
        public class FeedbackTrimResults
        {
            /// <summary>
            /// In the error constructor only this flag and the message are set, so R10, R30 and the
            /// gain stay 0, the gain reads as DacGain_1_38, and VerifyResults is null.
            /// </summary>
            private bool _designRuleErrors;
            private double _r10;
            private double _r30;
            private eDacGainSetting _dacGainSetting;
            private VerifyFeedbackTrimResults _verifyResults;
            private string _errorString;

            /// <summary>
            /// The constructor used when errors are detected. 
            /// </summary>
            /// <param name="designRuleErrors">Sets the design rule errors property</param>
            /// <param name="errorString">Sets the error string property</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FeedbackTrimResults(bool designRuleErrors, string errorString)
            {
                _designRuleErrors = designRuleErrors;
                _errorString = errorString;
            }

            /// <summary>
            /// The constructor used when no errors are detected. 
            /// </summary>
            /// <param name="r10">The minimum high range calculation of the 16-bit feedback control.</param>
            /// <param name="r30">The minimum low range calculation of the 16-bit control pin.</param>
            /// <param name="dacGainSetting">The DAC gain setting used in the 16-bit range.</param>
            /// <param name="verifyResults">A structure containing the expected Vdc nominal, Vdc min, VCDRES and 
            ///                             Vdc max that should be achieved based upon the r10, r30 and dac gain setting calculations</param>
            /// <param name="designRuleErrors">true if designRule errors are detected otherwise false</param>
            /// <param name="errorString">the error text to show to the user</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FeedbackTrimResults(double r10, double r30, eDacGainSetting dacGainSetting, 
                                       VerifyFeedbackTrimResults verifyResults, bool designRuleErrors, string errorString)
            {
                _r10 = r10;
                _r30 = r30;
                _dacGainSetting = dacGainSetting;
                _verifyResults = verifyResults;
                _errorString = errorString;
                _designRuleErrors = designRuleErrors;
            }

            /// <summary>
            /// Returns whether error was detected during calculation.
            /// </summary>
            public bool DesignRuleErrors
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get 
                { 
                    return _designRuleErrors; 
                }
            }

            /// <summary>
            /// returns the structure containing the expected Vdc nominal, Vdc Min, Vcdres and Vdc max values to
            /// see if the calculated feedback resistors achieve the Vdc nominal, Vdc min, Vcdres and Vdc max in the
            /// 16-bit space.
            /// </summary>
            public VerifyFeedbackTrimResults VerifyResults
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get 
                { 
                    return _verifyResults; 
                }
            }

            /// <summary>
            /// Returns string describing any errors.
            /// </summary>
            public string ErrorString
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get 
                { 
                    return _errorString; 
                }
            }

            /// <summary>
            /// Return the DAC gain setting used to achieve the control required by the system configuration.
            /// </summary>
            public eDacGainSetting DacGainSetting
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get 
                { 
                    return _dacGainSetting; 
                }
            }

            /// <summary>
            /// Return optimized R30.
            /// </summary>
            public double R30 
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get 
                { 
                    return _r30; 
                }
            }

            /// <summary>
            /// Return optimized R10.
            /// </summary>
            public double R10 
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get 
                { 
                    return _r10; 
                }
            }
        }

        /// <summary>
        /// Class for loading minimum range results after calling calcMinRange().
        /// </summary>
        public class MinRangeResults
        {
            private double _minLowRange;
            private double _minHighRange;

            /// <summary>
            /// The constructor used to load the minimum high and low range control of the 16-bit feedback control
            /// in percent.
            /// </summary>
            /// <param name="minLowRange">The minimum low range calculation of the 16-bit control pin in percent.</param>
            /// <param name="minHighRange">The minimum high range calculation of the 16-bit feedback control in percent.</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MinRangeResults(double minLowRange, double minHighRange)
            {
                _minLowRange = minLowRange;
                _minHighRange = minHighRange;
            }

            /// <summary>
            /// Return minimum low range control in percent.
            /// </summary>
            public double MinLowRange 
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get 
                { 
                    return _minLowRange; 
                }
            }
            
            /// <summary>
            /// Return minimum high range control in percent.
            /// </summary>
            public double MinHighRange 
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get 
                { 
                    return _minHighRange; 
                }
            }
        }

        /// <summary>
        /// Compute the optimal feedback resistors for a specified feedback configuration.
        /// </summary>
        /// <param name="Vdc_nom">Nominal DC bus voltage in volts.</param>
        /// <param name="Vdc_min">Minimum DC bus voltage control in volts.</param>
        /// <param name="Vdc_max">Maximum DC bus voltage control in volts.</param>
        /// <param name="Vfb">Feedback regulation voltage in volts.</param>
        /// <param name="Ifb">Feedback bias current in amps.</param>
        /// <param name="R20">Resistor R20 in ohms.</param>
        /// <param name="R10_tol">The resistor 10 tolerance value {1%, 5%, 10%}</param>
        /// <param name="R30_tol">The resistor 30 tolerance value {1%, 5%, 10%}</param>
        /// <returns>Returns resistor trim object with calculated R10 and R30.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeedbackTrimResults Calculate(double Vdc_nom, double Vdc_min, double Vdc_max, double Vfb, double Ifb, double R20,
                                              double R10_tol, double R30_tol)
        { 
            FeedbackTrimResults results;
            bool errors = false;
            string errStr = String.Empty;

            // Every check runs and adds its own line to errStr, so the user sees all problems at
            // once instead of only the first.
            if (Vfb >= Vdc_nom)
            {
                errors = true;
                errStr += "Vfb must be less than Vdc_nom!\n";
            }
            if (Vdc_nom <= 0)
            {
                errors = true;
                errStr += "Vdc_nom must be greater than 0V!\n";
            }
            if (Vdc_min <= 0)
            {
                errors = true;
                errStr += "Vdc_min must be greater than 0V!\n";
            }
            if (Vfb <= 0)
            {
                errors = true;
                errStr += "Vfb must be greater than 0V!\n";
            }
            if (R20 <= 0)
            {
                errors = true;
                errStr += "R20 must be greater than 0 ohms!\n";
            }
            if (Vdc_max <= 0)
            {
                errors = true;
                errStr += "Vdc_max must be greater than 0V!\n";
            }
            // The range checks are chained with else, so Vdc_max is checked against Vdc_nom only
            // when Vdc_min is already below Vdc_nom. These two messages have no trailing newline.
            if (Vdc_min >= Vdc_nom)
            {
                errors = true;
                errStr += "Vdc_nom must be greater than Vdc_min";
            }
            else if(Vdc_max <= Vdc_nom)
            {
                errors = true;
                errStr += "Vdc_max must be greater than Vdc_nom";
            }

            // Stops before any division, because the formulas below divide by Vdc_nom - Vfb and by
            // Vdc_max - Vdc_nom.
            if (errors)
            {
                return new FeedbackTrimResults(errors, errStr);
            }
            
            double R10;
            double R30;
            // Holds unless Vfb_nom rises above 1.38 V. It is also kept when Vfb_nom <= 0, because
            // no branch below matches that case.
            eDacGainSetting dacGainSetting = eDacGainSetting.DacGain_1_38;

            // 1. Calculate R10 including Ifb
            R10 = (R20 * Vfb) / (Vdc_nom - Vfb - Ifb * R20);
            // Rounded to the nearest standard value, so the nominal output may sit slightly off
            // the request. The divisor is not checked, so if Ifb*R20 >= Vdc_nom - Vfb, R10 comes
            // out infinite or negative.
            R10 = select_resistor(R10_tol, R10, DecadeRVals.eRoundingMethod.Nearest);

            // 2. Calculate R30 high range setting
            R30 = (R20 * Vfb) / (Vdc_max - Vdc_nom);
            // Rounded down, never up: a smaller R30 gives R20/R30 more gain, so the requested
            // Vdc_max can still be reached.
            R30 = select_resistor(R30_tol, R30, DecadeRVals.eRoundingMethod.NearestLessThanOrEqual);

            // 3. Calculate Vfb_nom with R30 in circuit
            double Vfb_nom = (Vdc_nom - Vdc_min) * (R30 / R20) + Vfb;
            if (Vfb_nom > (0.0) && Vfb_nom <= (1.38))
            {
                // 3.1 Available dac gains allows us to sweep up 
                //     from Vdc_nom to Vdc_max with 1.38V
                dacGainSetting = eDacGainSetting.DacGain_1_38;
            }
            else if (Vfb_nom > 1.38 && Vfb_nom <= 2.65)
            {
                // 4.1 Available dac gains allows us to sweep up 
                //     from Vdc_nom to Vdc_max with 2.65V
                dacGainSetting = eDacGainSetting.DacGain_2_65;
            }
            else if (Vfb_nom > 2.65)
            {
                // 5.1 Available dac gains DO NOT allow us to sweep from 
                //     Vdc_nom to Vdc_max with an Vfb of 2.65V.
                // 5.2 Decrease R30 to allow us to sweep.
                dacGainSetting = eDacGainSetting.DacGain_2_65;

                // Recalculate R30 worst case with Vsns3k = 2.65
                R30 = R20 * 2.65 / (Vdc_max - Vdc_min);
                // R30 is sized for the full min-to-max span at 2.65 V. After this change the R10
                // from step 1 no longer matches, so R10 is worked out again below.
                R30 = select_resistor(R30_tol, R30, DecadeRVals.eRoundingMethod.NearestLessThanOrEqual);

                // Recalculate R10 to match the new R30.
                double temp = (Vdc_max - Vfb) / (R20) - (Vfb) / (R30) - (Ifb);
                // A non-positive value means no R10 can meet Vdc_max with this R30, and dividing
                // by it would give an infinite or negative resistor.
                if (temp > 0)
                {
                    R10 = Vfb / temp;
                    R10 = select_resistor(R10_tol, R10, DecadeRVals.eRoundingMethod.Nearest);
                }
                else
                {
                    // Shutdown.
                    R10 = 1.0e18;
                    // About 1e18 ohms on both resistors acts as an open circuit. Returning this
                    // does not set the error flag.
                    R30 = 1.0e18;
                    dacGainSetting = eDacGainSetting.DacGain_1_38;
                }
            }

            // Verify results
            // Calculate operating point including Ifb
            VerifyFeedbackTrimResults result = VerifyResults(R10, R20, R30, Vfb, Ifb, dacGainSetting);

            results = new FeedbackTrimResults(R10, R30, dacGainSetting, result, errors, errStr);
            return results;
        }

        /// <summary>
        /// Computes FBX range % of codes relative to nominal output
        /// for sweep byte.
        /// </summary>
        /// <param name="R10">External resistor R10 in ohms.</param>
        /// <param name="R20">Externar resistor R20 in ohms.</param>
        /// <param name="Vfb">Feedback pin voltage in volts.</param>
        /// <param name="Ifb">Feedback pin bias current in amps.</param>
        /// <param name="R10_tol">The tolerance of resistor 10 expressed in fraction F (1.0 + R10_tol)</param>
        /// <param name="R20_tol">The tolerance of resistor 20 expressed in fraction F (1.0 + R20_tol)</param>
        /// <param name="Vfb_tol">The tolerance of the Vfb pin expressed in fraction F (1.0 + Vfb)</param>
        /// <param name="Ifb_max"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MinRangeResults CalcMinRangeFeedback(double R10, double R20, double Vfb, double Ifb, double R10_tol, double R20_tol, double Vfb_tol, double Ifb_max)
        {
            // Each bound spreads by the fractional tolerance. Example: R10 10k with 0.01 gives
            // 9.9k to 10.1k.
            double R10min = R10 * (1.0 - R10_tol);
            double R10max = R10 * (1.0 + R10_tol);
            double R20min = R20 * (1.0 - R20_tol);
            double R20max = R20 * (1.0 + R20_tol);
            double Vfbmin = Vfb * (1.0 - Vfb_tol);
            double Vfbmax = Vfb * (1.0 + Vfb_tol);

            double Vdc_nom = Vfb * (1.0 + R20 / R10) + Ifb * R20;
            // Worst low case: low Vfb, small R20, large R10. Bias current is left out here, which
            // pulls the low bound down as far as it can go.
            double Vdc_nom_min = Vfbmin * (1.0 + R20min / R10max);
            // Worst high case uses Ifb_max on the largest R20 instead of the typical Ifb.
            double Vdc_nom_max = Vfbmax * (1.0 + R20max / R10min) + Ifb_max * R20max;

            // Results are fractions of the nominal, not percent. Example: nominal 12 V with a low
            // bound of 11.7 V gives -0.025. A zero nominal divides by zero.
            double minLowRange = (Vdc_nom_min - Vdc_nom) / (Vdc_nom);
            double minHighRange = (Vdc_nom_max - Vdc_nom) / (Vdc_nom);

            return new MinRangeResults(minLowRange, minHighRange);
        }

        /// <summary>
        /// Computes expected Vdc nominal, Vdc min and Vdc max given R10, R30 and dac gain setting
        /// to double check shift up and shift down are operating correctly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public VerifyFeedbackTrimResults VerifyResults(double R10, double R20, double R30, double Vfb, 
                                                       double Ifb, eDacGainSetting dac_gain_setting)
        {
            double Vdc_nom = 0.0;
            double Vdc_min;
            double Vdc_max;
            double res = 0.0;
            double dacGain;
            // Resolution assumes 2^10 = 1024 codes over the DAC gain.
            int adcRes = 10;

            // Any value other than DacGain_2_65 falls back to 1.38 V.
            if (dac_gain_setting == eDacGainSetting.DacGain_2_65)
            {
                dacGain = 2.65;
            }
            else
            {
                dacGain = 1.38;
            }

            Vdc_nom = Vfb * (1 + (R20 / R10)) + Ifb * R20;
            // When the DAC sits at full gain, its excess over Vfb is pushed through R20/R30 and
            // pulls the output down. Example: R20/R30 2, gain 2.65, Vfb 1.2 gives nominal - 2.9 V.
            Vdc_min = Vdc_nom - ((R20 / R30) * (dacGain - Vfb));
            // With the DAC at 0 V the whole of Vfb is pushed through R20/R30, which raises the
            // output above nominal.
            Vdc_max = Vdc_nom + ((R20 / R30) * (Vfb));

            // Output change per DAC code. Example: R20/R30 2, gain 1.38 gives 2*1.38/1024, about
            // 2.7 mV.
            res = (R20 / R30) * dacGain / Math.Pow(2, adcRes);

            return new VerifyFeedbackTrimResults(Vdc_nom, Vdc_min, Vdc_max, res);
        }
        
        /// <summary>
        /// Select a valid resistor.
        /// </summary>
        /// <param name="tol">Source resistor tolerance.</param>
        /// <param name="R">Source resistor in ohms.</param>
        /// <returns>Selected resistor matching decade resistance decade values.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double select_resistor(double tol, double R, DecadeRVals.eRoundingMethod roundingMethod)
        {
            return DecadeRVals.SelectResistor(tol, R, roundingMethod);
        }        
    }
}
