/*
 * Defines fixed DirectCoefficients instances, grouped by device name in nested classes under
 * CltPmbusCommand.Coefficients; this part of the partial class adds nothing else to the command
 * type. Each entry is a static field built once by the DirectCoefficients constructor when its
 * nested class is first used, and callers read it by path, for example
 * Coefficients.Obderen3815.ReadVout. Many first arguments are derived as a full-scale value
 * divided by 2^n − 1, which gives a value per raw count. Static initializers inside a class run in
 * textual order, which matters where one field feeds later ones.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using System;
using System.Runtime.Serialization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <remarks>http://www.smbus.org/specs/PMBus_1-2-20100906-Rev_1_3-approved_web.pdf</remarks>
    public partial class CltPmbusCommand : SmBusCommand, IEquatable<CltPmbusCommand>, ISerializable
    {
        /// <summary>
        /// A container only: it and its nested classes hold nothing but static fields, so the same
        /// coefficient objects are shared by every reader.
        /// </summary>
        public class Coefficients
        {
            /// <summary>
            /// Coefficients for the Ltp8800; MfrSpiData here is a separate object from
            /// Obderen3888.MfrSpiData, so changing one never affects the other.
            /// </summary>
            public class Ltp8800
            {
                /// <summary>
                /// This has the same values as Obderen3888.MfrSpiData.
                /// </summary>
                public readonly static DirectCoefficients MfrSpiData = new DirectCoefficients(0.005f, 0f, 0, true);

                /// <summary>
                /// The three modes below (NM, LLM, SS) each expose the same four fields with
                /// identical arguments, but each field is its own instance.
                /// </summary>
                public class DigitalFilter
                {
                    /// <summary>
                    /// Normal mode
                    /// </summary>
                    public class NM
                    {
                        /// <summary>
                        /// All four NM fields pass 0.005 with a zero second argument, a zero third
                        /// argument and false.
                        /// </summary>
                        public readonly static DirectCoefficients LFGain = new DirectCoefficients(0.005f, 0f, 0, false);
                        public readonly static DirectCoefficients PoleFreq = new DirectCoefficients(0.005f, 0f, 0, false);
                        public readonly static DirectCoefficients ZeroFreq = new DirectCoefficients(0.005f, 0f, 0, false);
                        public readonly static DirectCoefficients HFGain = new DirectCoefficients(0.005f, 0f, 0, false);
                    }

                    /// <summary>
                    /// Light load mode
                    /// </summary>
                    public class LLM
                    {
                        /// <summary>
                        /// Same arguments as the NM set; keeping separate fields lets one mode's
                        /// coefficients change without touching the others.
                        /// </summary>
                        public readonly static DirectCoefficients LFGain = new DirectCoefficients(0.005f, 0f, 0, false);
                        public readonly static DirectCoefficients PoleFreq = new DirectCoefficients(0.005f, 0f, 0, false);
                        public readonly static DirectCoefficients ZeroFreq = new DirectCoefficients(0.005f, 0f, 0, false);
                        public readonly static DirectCoefficients HFGain = new DirectCoefficients(0.005f, 0f, 0, false);
                    }

                    /// <summary>
                    /// Soft start
                    /// </summary>
                    public class SS
                    {
                        /// <summary>
                        /// Soft-start set, again matching NM and LLM field for field.
                        /// </summary>
                        public readonly static DirectCoefficients LFGain = new DirectCoefficients(0.005f, 0f, 0, false);
                        public readonly static DirectCoefficients PoleFreq = new DirectCoefficients(0.005f, 0f, 0, false);
                        public readonly static DirectCoefficients ZeroFreq = new DirectCoefficients(0.005f, 0f, 0, false);
                        public readonly static DirectCoefficients HFGain = new DirectCoefficients(0.005f, 0f, 0, false);
                    }
                }
            }

            /// <summary>
            /// Holds a single entry whose arguments match Ltp8800.MfrSpiData.
            /// </summary>
            public class Obderen3888
            {
                public readonly static DirectCoefficients MfrSpiData = new DirectCoefficients(0.005f, 0f, 0, true);
            }

            /// <summary>
            /// The one entry here scales a 16-bit code against 4.0824832.
            /// </summary>
            public class Obderen2637
            {
                /// <summary>
                /// 4.0824832 / 65535 ≈ 6.2295e-5 per count; the double result is cast to float, so
                /// a little precision is lost.
                /// </summary>
                public readonly static DirectCoefficients DacV4096 = new DirectCoefficients( // with internal reference
                    (float)(4.0824832 / (Math.Pow(2, 16) - 1)), 
                    0f,
                    0,
                    false
                    );
            }

            /// <summary>
            /// The five fields here pass a third argument of either 0 or 3, and all pass true.
            /// </summary>
            public class Obderen3815
            {
                public readonly static DirectCoefficients VoutCommand = new DirectCoefficients(0.100f, 0f, 0, true);
                /// <summary>
                /// ReadVout, Vin and Current pass 3 as the third argument while VoutCommand and
                /// Temperature pass 0.
                /// </summary>
                public readonly static DirectCoefficients ReadVout = new DirectCoefficients(0.5f, 0f, 3, true);
                public readonly static DirectCoefficients Vin = new DirectCoefficients(4.0f, 0f, 3, true);
                public readonly static DirectCoefficients Temperature = new DirectCoefficients(1f, 0f, 0, true);
                public readonly static DirectCoefficients Current = new DirectCoefficients(10f, 0f, 3, true);
            }

            /// <summary>
            /// Every field in this class passes 0 as the first argument and 42 as the second,
            /// unlike most entries, where the second is 0.
            /// </summary>
            public class Obderen4286
            {
                public readonly static DirectCoefficients VoutCommand = new DirectCoefficients(0.0f, 42.0f, 0, true);
                public readonly static DirectCoefficients ReadVout = new DirectCoefficients(0.0f, 42.0f, 0, true);
                public readonly static DirectCoefficients Vin = new DirectCoefficients(0.0f, 42.0f, 0, true);
                public readonly static DirectCoefficients Temperature = new DirectCoefficients(0.0f, 42.0f, 0, true);
                public readonly static DirectCoefficients Current = new DirectCoefficients(0.0f, 42.0f, 0, true);
            }

            /// <summary>
            /// Only VoutCommand passes the optional fifth argument (511). ReadVout passes false
            /// where Vin, Temperature and Current pass true.
            /// </summary>
            public class Obderen7841
            {
                public readonly static DirectCoefficients VoutCommand = new DirectCoefficients(0.1953125f, 0f, 0, false, 511);
                public readonly static DirectCoefficients ReadVout = new DirectCoefficients(10.0f, 0f, 3, false);
                public readonly static DirectCoefficients Vin = new DirectCoefficients(10.0f, 0f, 3, true);
                public readonly static DirectCoefficients Temperature = new DirectCoefficients(1f, 0f, 0, true);
                public readonly static DirectCoefficients Current = new DirectCoefficients(10.0f, 0f, 3, true);
            }

            /// <summary>
            /// Only Range60 is defined, so this class offers no coefficients for any other range.
            /// </summary>
            public class Adm1272
            {
                public class Range60
                {
                    /// <summary>
                    /// These two are the only entries in the file with a negative third argument
                    /// (−2).
                    /// </summary>
                    public readonly static DirectCoefficients VoutRelated = new DirectCoefficients(6770f, 0f, -2, false);
                    public readonly static DirectCoefficients VinRelated = new DirectCoefficients(19599f, 0f, -2, false);
                }
            }

            /// <summary>
            /// The single entry passes 1 and the optional fifth argument 127.
            /// </summary>
            public class Obderen7106
            {
                public readonly static DirectCoefficients IoutCommand = new DirectCoefficients(1f, 0f, 0, true, 127); // datasheet sample: 57, 0, 64, 100	sampled_Iout=(115.2/((20*1999*0.8*2)/2^15))
            }
 
            /// <summary>
            /// Ripple passes the optional fifth argument 255.
            /// </summary>
            public class Obderen9899
            {
                public readonly static DirectCoefficients Ripple = new DirectCoefficients(0.0010f, 0f, 0, false, 255);
            }

            /// <summary>
            /// All four fields pass true and the optional fifth argument 32767.
            /// </summary>
            public class Obderen2970
            {
                public readonly static DirectCoefficients Vout = new DirectCoefficients(0.0005f, 0, 0, true, 32767);
                public readonly static DirectCoefficients V12 = new DirectCoefficients(0.0015f, 0, 0, true, 32767);
                /// <summary>
                /// Temperature is one of the few entries with a non-zero second argument (−273),
                /// alongside the Obderen4286 fields.
                /// </summary>
                public readonly static DirectCoefficients Temperature = new DirectCoefficients(0.25f, -273f, 0, true, 32767);
                public readonly static DirectCoefficients VDD = new DirectCoefficients(0.0005f, 0, 0, true, 32767);
            }

            /// <summary>
            /// Three independent entries; Obderen4280 repeats these exact arguments in separate
            /// objects.
            /// </summary>
            public class Obderen4215
            {
                public readonly static DirectCoefficients SENSE_E = new DirectCoefficients(0.000151f, 0, 0, false);
                public readonly static DirectCoefficients SOURCE_F = new DirectCoefficients(0.0605f, 0, 0, false);

                public readonly static DirectCoefficients ADIN_G = new DirectCoefficients(0.00482f, 0, 0, false);

            }

            /// <summary>
            /// Same field names as Obderen4215 but with different arguments, for example SENSE_E
            /// uses 0.000300 instead of 0.000151.
            /// </summary>
            public class Obderen4260
            {
                public readonly static DirectCoefficients SENSE_E = new DirectCoefficients(0.000300f, 0, 0, false);
                public readonly static DirectCoefficients SOURCE_F = new DirectCoefficients(0.4005f, 0, 0, false);

                public readonly static DirectCoefficients ADIN_G = new DirectCoefficients(0.01f, 0, 0, false);
            }

            /// <summary>
            /// Each coefficient here is a base value divided by divisor.
            /// </summary>
            public class Obderen4261
            {
                /// <summary>
                /// Declared before the coefficients, so it is already 64 when they are built.
                /// Because it is neither readonly nor const, assigning a new value later changes
                /// divisor itself but not SENSE, ADIN2_OV or ADIN, which keep the value computed at
                /// type initialization.
                /// </summary>
                public static float divisor = 64;
                /// <summary>
                /// 0.0000625 / 64 = 9.765625e-7; likewise ADIN2_OV gives 0.0025 / 64 = 3.90625e-5
                /// and ADIN gives 0.002 / 64 = 3.125e-5.
                /// </summary>
                public readonly static DirectCoefficients SENSE = new DirectCoefficients((float)(0.0000625 / divisor), 0, 0, false);
                public readonly static DirectCoefficients ADIN2_OV = new DirectCoefficients((float)(0.0025 / divisor), 0, 0, false);
                public readonly static DirectCoefficients ADIN = new DirectCoefficients((float)(0.002 / divisor), 0, 0, false);
            }

            /// <summary>
            /// Mirrors Obderen4215 argument for argument.
            /// </summary>
            public class Obderen4280
            {
                /// <summary>
                /// These three values are the same as in Obderen4215, but they are separate
                /// objects. Changing one class does not change the other.
                /// </summary>
                public readonly static DirectCoefficients SENSE_E = new DirectCoefficients(0.000151f, 0, 0, false);
                public readonly static DirectCoefficients SOURCE_F = new DirectCoefficients(0.0605f, 0, 0, false);

                public readonly static DirectCoefficients ADIN_G = new DirectCoefficients(0.00482f, 0, 0, false);
            }

            /// <summary>
            /// The four scaled entries divide a full-scale value by 65535 (2^16 − 1).
            /// </summary>
            public class Obderen4282
            {
                /// <summary>
                /// VGPIO: 1.28 / 65535 ≈ 1.9532e-5 per count; VSENSE, VSOURCE and POWER use 16.64 /
                /// 65535 ≈ 2.5391e-4.
                /// </summary>
                public readonly static DirectCoefficients VGPIO = new DirectCoefficients((float)(1.28  / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients VSENSE = new DirectCoefficients((float)(16.64 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients VSOURCE = new DirectCoefficients((float)(16.64 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients POWER = new DirectCoefficients((float)(16.64 / (Math.Pow(2, 16) - 1)), 0, 0, false);

                /// <summary>
                /// Not readonly, so code elsewhere may replace this instance, and every later
                /// reader then sees the replacement.
                /// </summary>
                public static DirectCoefficients TimeMs = new DirectCoefficients(1, 0, 0, false);
            }

            /// <summary>
            /// The fields ending in _THR divide by 255 (2^8 − 1) and the fields ending in _TELEM
            /// divide by 65535 (2^16 − 1), so a threshold and a telemetry field with the same
            /// prefix share a full-scale value but differ in resolution.
            /// </summary>
            public class Obderen4283__SLASH__4
            {
                /// <summary>
                /// For example 2.048 / 255 ≈ 0.0080314 per count, 0.032768 / 255 ≈ 1.285e-4, and
                /// 0.067108864 / 255 ≈ 2.6317e-4 for POWER_THR.
                /// </summary>
                public readonly static DirectCoefficients VSENSE_THR = new DirectCoefficients((float)(2.048 / (Math.Pow(2, 8) - 1)), 0, 0, false);
                public readonly static DirectCoefficients RTNS_THR = new DirectCoefficients((float)(2.048 / (Math.Pow(2, 8) - 1)), 0, 0, false);
                public readonly static DirectCoefficients ADIN_THR = new DirectCoefficients((float)(2.048 / (Math.Pow(2, 8) - 1)), 0, 0, false);
                public readonly static DirectCoefficients ADIN_DIFF_THR = new DirectCoefficients((float)(0.032768 / (Math.Pow(2, 8) - 1)), 0, 0, false);
                public readonly static DirectCoefficients ADIO_THR = new DirectCoefficients((float)(2.048 / (Math.Pow(2, 8) - 1)), 0, 0, false);
                public readonly static DirectCoefficients ADIO_DIFF_THR = new DirectCoefficients((float)(0.032768 / (Math.Pow(2, 8) - 1)), 0, 0, false);
                public readonly static DirectCoefficients DRNS_THR= new DirectCoefficients((float)(2.048 / (Math.Pow(2, 8) - 1)), 0, 0, false);
                public readonly static DirectCoefficients DRAIN_THR= new DirectCoefficients((float)(2.048 / (Math.Pow(2, 8) - 1)), 0, 0, false);
                public readonly static DirectCoefficients POWER_THR= new DirectCoefficients((float)(0.067108864 / (Math.Pow(2, 8) - 1)), 0, 0, false);
                public readonly static DirectCoefficients SENSE1_THR= new DirectCoefficients((float)(0.032738 / (Math.Pow(2, 8) - 1)), 0, 0, false);
                public readonly static DirectCoefficients SENSE2_THR = new DirectCoefficients((float)(0.032738 / (Math.Pow(2, 8) - 1)), 0, 0, false);

                /// <summary>
                /// Telemetry counterparts: 2.048 / 65535 ≈ 3.1251e-5 per count, which is 257 times
                /// finer than the matching _THR step.
                /// </summary>
                public readonly static DirectCoefficients VSENSE_TELEM = new DirectCoefficients((float)(2.048 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients ADIN_TELEM = new DirectCoefficients((float)(2.048 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients ADIN_DIFF_TELEM = new DirectCoefficients((float)(0.032768 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients ADIO_TELEM = new DirectCoefficients((float)(2.048 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients ADIO_DIFF_TELEM = new DirectCoefficients((float)(0.032768 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients DRAIN_TELEM = new DirectCoefficients((float)(2.048 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients DRNS_TELEM = new DirectCoefficients((float)(2.048 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients POWER_TELEM= new DirectCoefficients((float)(0.067108864 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients RTNS_TELEM = new DirectCoefficients((float)(2.048 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients SENSE1_TELEM = new DirectCoefficients((float)(0.032738 / (Math.Pow(2, 16) - 1)), 0, 0, false);
                public readonly static DirectCoefficients SENSE2_TELEM = new DirectCoefficients((float)(0.032738 / (Math.Pow(2, 16) - 1)), 0, 0, false);


                /// <summary>
                /// Like Obderen4282.TimeMs, a separate, assignable static instance built with the
                /// same arguments.
                /// </summary>
                public static DirectCoefficients TimeMs = new DirectCoefficients(1, 0, 0, false);
            }

            /// <summary>
            /// Device-independent entries; all three pass true as the fourth argument.
            /// </summary>
            public class ObderenCommon
            {
                /// <remarks>senses the temperature of the current limit setting device (usually a FET)</remarks>
                public readonly static DirectCoefficients MFR_IOUT_CAL_GAIN_TC = new DirectCoefficients(1f, 0, 0, true);
                /// <remarks>senses the ambient temperature near the input current sense resistor</remarks>
                public readonly static DirectCoefficients MFR_IIN_CAL_GAIN_TC = new DirectCoefficients(1f, 0, 0, true);
                /// <remarks>senses the die temperature of the IC</remarks>
                public readonly static DirectCoefficients MFR_TEMP_1_GAIN = new DirectCoefficients((float)Math.Pow(2, -14), 0, 0, true);
            }

            /// <summary>
            /// The three values follow from one step: Vin is 1.25e-6 × 1250 = 0.0015625, and Adin
            /// is 1.25e-6 × 25 = 3.125e-5.
            /// </summary>
            public class Obderen4151
            {
                // value per PMD ref and by observation - LSB = 1.25e-6 based on R sense value of 1 / 81 we get: 
                public readonly static DirectCoefficients Sense = new DirectCoefficients(1.25e-6f, 0, 0, false);
                // Calculated by LSB * 1250 (confirmed by observation of a new LorveRia LVDC project)
                public readonly static DirectCoefficients Vin = new DirectCoefficients(0.0015625f, 0, 0, false);
                // Calculated by LSB * 25 (confirmed by observation of a new LorveRia LVDC project)
                public readonly static DirectCoefficients Adin = new DirectCoefficients(0.00003125f, 0, 0, false);
            }
        }
    }
}
