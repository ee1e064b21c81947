/*
 * Models a 16-bit GPIO configuration register as six bit fields and exposes each field as a typed
 * property for a property-grid editor. A static constructor builds the field layout once. Each
 * field property reads or writes its slice of the inherited dataValue through those shared
 * FieldDef objects, so instances differ only in that value. Setting a pin's type and polarity to
 * an SMBALERT output also clears that pin's delay-on-release, which keeps the two fields
 * consistent. ValueString decodes all six fields into one line of text, and it throws if a type or
 * delay value has no matching case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2933Gpio2_3ConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// Passes the command name from fvp, or null when fvp is null, so a null fvp does not throw
        /// here. The field table goes to the base as null; the properties below use the static
        /// FieldDef fields directly.
        /// </summary>
        public Obderen2933Gpio2_3ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region Custom Attributes

        /// <summary>
        /// Flags enum in which each bit routes GPIO2 to one other pin. A value of 0x03 maps it to
        /// both GPIO1 and GPIO3, and 0 means unmapped.
        /// </summary>
        [Flags]
        public enum eGpio2Mapping
        {
            ToGpio1 = 0x01,
            ToGpio3 = 0x02,
        }

        /// <summary>
        /// Same scheme for GPIO3: 0x01 targets GPIO1, 0x02 targets GPIO2, and 0x03 targets both.
        /// </summary>
        [Flags]
        public enum eGpio3Mapping
        {
            ToGpio1 = 0x01,
            ToGpio2 = 0x02,
        }

        #endregion

        #region Static working values and methods

        private static readonly FieldDef[] _fieldDefs;

        /// <summary>
        /// Shared by all instances and built once in the static constructor; each instance keeps
        /// only the raw bits in dataValue.
        /// </summary>
        private static readonly FieldDef fieldGpio3Mapping;
        private static readonly FieldDef fieldGpio3DelayOnRelease;
        private static readonly FieldDef fieldGpio3TypeAndPolarity;
        private static readonly FieldDef fieldGpio2Mapping;
        private static readonly FieldDef fieldGpio2DelayOnRelease;
        private static readonly FieldDef fieldGpio2TypeAndPolarity;

        /// <summary>
        /// Read each pair as top bit and width, as the b[13:11] and b[5:3] delay descriptions bear
        /// out. The six fields then tile bits 15 to 0 without gaps: 15:14, 13:11, 10:8, 7:6, 5:3
        /// and 2:0. Their widths sum to 2+3+3+2+3+3 = 16 bits.
        /// </summary>
        static Obderen2933Gpio2_3ConfigRegModel()
        {
            // Fields are defined MSB first.

            fieldGpio3Mapping       = new FieldDef( 15, 2 );
            fieldGpio3DelayOnRelease    = new FieldDef( 13, 3 );
            fieldGpio3TypeAndPolarity   = new FieldDef( 10, 3 );
            fieldGpio2Mapping       = new FieldDef(  7, 2 );
            fieldGpio2DelayOnRelease    = new FieldDef(  5, 3 );
            fieldGpio2TypeAndPolarity   = new FieldDef(  2, 3 );

            // Lists the fields in the same high-to-low bit order as the definitions above.
            _fieldDefs = new[]
            {
                fieldGpio3Mapping,
                fieldGpio3DelayOnRelease,
                fieldGpio3TypeAndPolarity,
                fieldGpio2Mapping,
                fieldGpio2DelayOnRelease,
                fieldGpio2TypeAndPolarity,
            };
        }

        /// <summary>
        /// 0xFFFF covers all sixteen bits, matching the six fields that together fill the register.
        /// </summary>
        public override UInt64 VerificationMask
        {
            get
            {
                return 65535U;
                }
        }

        #endregion



        #region Data value properties

        [PropertyHeightMultiplier(1)]
        [DisplayName("GPIO2 Configuration")]
        [SortedProperty(10)]
        [PropertyDisable]
        public string SEP2
        {
            get
            {
                return "";
            }
        }

        [SortedProperty(13)]
        [DisplayName("gpio2_mapping")]
        [Description("b[7] 'Map GPIO1 Input to GPIO3': If b[7]=1, map GPIO1 input to GPIO3")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(true,
            eGpio2Mapping.ToGpio1, "GPIO2 -> GPIO1",
            eGpio2Mapping.ToGpio3, "GPIO2 -> GPIO3"
            )]
        public eGpio2Mapping Gpio2Mapping
        {
            get
            {
                return fieldGpio2Mapping.GetValueAsEnum<eGpio2Mapping>( dataValue );
            }
            set
            {
                fieldGpio2Mapping.SetValueAsEnum<eGpio2Mapping>( dataValue, value );
            }
        }

        [SortedProperty(11)]
        [DisplayName("gpio2_type_and_polarity")]
        [Description("b[10:8] 'GPIO2 Type and polarity': 000=active H input, 001=active L input, \r\n" +
            "010=active H open drain output, 011=active L open drain output (factory default), 100=active L \r\n" +
            "open drain SMBALERT# output, 101=active H, weak pull-up output, 110=active L, weak pull-up output, \r\n" +
            "111=active L, weak pull-up, SMBALERT# output."
            )]
        public Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity Gpio2TypeAndPolarity
        {
            get
            {
                return fieldGpio2TypeAndPolarity.GetValueAsEnum<Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity>( dataValue );
            }
            // The type must be written before the check, because Gpio2CanDelayOnRelease reads the
            // type back from dataValue. Choosing either SMBALERT output, such as
            // ActiveLOpenDrainSmbAlertOutput, then forces the delay bits 5:3 to ms_0. Any other
            // type leaves the delay as it was.
            set
            {
                fieldGpio2TypeAndPolarity.SetValueAsEnum<Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity>( dataValue, value );
                if (!Gpio2CanDelayOnRelease)
                {
                    Gpio2DelayOnRelease = Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease.ms_0;
                }
            }
        }

        [SortedProperty(12)]
        [DisplayName("gpio2_delay_on_release")]
        [Description("b[5:3] 'GPIO2 Delay-on-release': Binary encode 000 to 111=0, 1.6ms, \r\n" +
            "6.4ms, 25.6ms, 51.2ms, 204.8ms, 409.6ms or 1.6384s. Factory default 000 (no delay).")]
        public Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease Gpio2DelayOnRelease
        {
            get
            {
                return fieldGpio2DelayOnRelease.GetValueAsEnum<Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease>( dataValue );
            }
            set
            {
                fieldGpio2DelayOnRelease.SetValueAsEnum<Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease>( dataValue, value );
            }
        }

        [PropertyHeightMultiplier(1)]
        [DisplayName("GPIO3 Configuration")]
        [SortedProperty(20)]
        [PropertyDisable]
        public string SEP1
        {
            get
            {
                return "";
            }
        }

        [SortedProperty(23)]
        [DisplayName("gpio3_mapping")]
        [Description("b[7] 'Map GPIO1 Input to GPIO3': If b[7]=1, map GPIO1 input to GPIO3")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(true,
            eGpio3Mapping.ToGpio1, "GPIO3 -> GPIO1",
            eGpio3Mapping.ToGpio2, "GPIO3 -> GPIO2"
            )]
        public eGpio3Mapping Gpio3Mapping
        {
            get
            {
                return fieldGpio3Mapping.GetValueAsEnum<eGpio3Mapping>( dataValue );
            }
            set
            {
                fieldGpio3Mapping.SetValueAsEnum<eGpio3Mapping>( dataValue, value );
            }
        }

        [SortedProperty(21)]
        [DisplayName("gpio3_type_and_polarity")]
        [Description("b[10:8] 'GPIO3 Type and polarity': 000=active H input, 001=active L input, \r\n" +
            "010=active H open drain output, 011=active L open drain output (factory default), 100=active L \r\n" +
            "open drain SMBALERT# output, 101=active H, weak pull-up output, 110=active L, weak pull-up output, \r\n" +
            "111=active L, weak pull-up, SMBALERT# output."
            )]
        public Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity Gpio3TypeAndPolarity
        {
            get
            {
                return fieldGpio3TypeAndPolarity.GetValueAsEnum<Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity>( dataValue );
            }
            // Same order as for GPIO2: the type is written first so that Gpio3CanDelayOnRelease
            // sees the new value. An SMBALERT type then resets the delay bits 13:11 to ms_0.
            set
            {
                fieldGpio3TypeAndPolarity.SetValueAsEnum<Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity>( dataValue, value );
                if (!Gpio3CanDelayOnRelease)
                {
                    Gpio3DelayOnRelease = Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease.ms_0;
                }
            }
        }

        [SortedProperty(22)]
        [DisplayName("gpio3_delay_on_release")]
        [Description("b[13:11] 'GPIO3 Delay-on-release': Binary encode 000 to 111=0, 1.6ms, \r\n" +
            "6.4ms, 25.6ms, 51.2ms, 204.8ms, 409.6ms or 1.6384s. Factory default 000 (no delay)."
            )]
        public Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease Gpio3DelayOnRelease
        {
            get
            {
                return fieldGpio3DelayOnRelease.GetValueAsEnum<Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease>( dataValue );
            }
            set
            {
                fieldGpio3DelayOnRelease.SetValueAsEnum<Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease>( dataValue, value );
            }
        }

        /// <summary>
        /// Hidden from the grid and computed on each read from the current GPIO2 type, so it
        /// follows the type bits immediately.
        /// </summary>
        [Browsable(false)]
        public bool Gpio2CanDelayOnRelease
        {
            get
            {
                return canDelayOnRelease(Gpio2TypeAndPolarity);
            }
        }

        [Browsable(false)]
        public bool Gpio3CanDelayOnRelease
        {
            get
            {
                return canDelayOnRelease(Gpio3TypeAndPolarity);
            }
        }

        #endregion

        /// <summary>
        /// Builds "GPIO2:&lt;type&gt;-&lt;delay&gt; &lt;mapping&gt; / GPIO3:...". For example,
        /// GPIO3 set to ActiveHInput with ms_1_6 and both mapping flags gives "GPIO3:Active High
        /// Input-1.6ms mapped: =&gt;G1|G2". If a type or delay value has no matching case, the
        /// helpers throw, so this getter throws too.
        /// </summary>
        public override string ValueString
        {
            get
            {
                string gpio2Summary = gpioSummaryString(Gpio2TypeAndPolarity, Gpio2DelayOnRelease);
                string gpio3Summary = gpioSummaryString(Gpio3TypeAndPolarity, Gpio3DelayOnRelease);
                return $"GPIO2:{gpio2Summary} {gpio2MappingString(Gpio2Mapping)} / GPIO3:{gpio3Summary} {gpio3MappingString(Gpio3Mapping)}";
            }
        }

        /// <summary>
        /// Returns false only for the two SMBALERT output types; any other type value returns true.
        /// </summary>
        bool canDelayOnRelease( Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity val )
        {
            return (val != Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity.ActiveLOpenDrainSmbAlertOutput)
                    && (val != Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity.ActiveLWeakPullupSmbAlertOutput)
                    ;
        }

        /// <summary>
        /// Returns "none" for 0. Otherwise it returns "mapped: =&gt;" followed by the set targets
        /// joined with "|", with G1 before G3, so 0x02 gives "mapped: =&gt;G3". A nonzero value
        /// with neither named bit would leave the list empty and yield "mapped: =&gt;".
        /// </summary>
        string gpio2MappingString( eGpio2Mapping mapping )
        {
            string str = "none";
            List<string> list = new List<string>();
            if (mapping != 0)
            {
                str = "mapped: ";
                if ((mapping & eGpio2Mapping.ToGpio1) != 0)
                {
                    list.Add("G1");
                }
                if ((mapping & eGpio2Mapping.ToGpio3) != 0)
                {
                    list.Add("G3");
                }
                str += $"=>{string.Join( "|", list.ToArray() )}";
            }
            return str;
        }

        /// <summary>
        /// Same scheme as gpio2MappingString, with G1 and G2 as the targets; 0x03 gives "mapped:
        /// =&gt;G1|G2".
        /// </summary>
        string gpio3MappingString( eGpio3Mapping mapping )
        {
            string str = "none";
            List<string> list = new List<string>();
            if (mapping != 0)
            {
                str = "mapped: ";
                if ((mapping & eGpio3Mapping.ToGpio1) != 0)
                {
                    list.Add("G1");
                }
                if ((mapping & eGpio3Mapping.ToGpio2) != 0)
                {
                    list.Add("G2");
                }
                str += $"=>{string.Join( "|", list.ToArray() )}";
            }
            return str;
        }

        /// <summary>
        /// Maps each of the eight type cases to a readable label, then appends "-" and the delay
        /// label. For example, ActiveLOpenDrainOutput with ms_0 gives "Active Low Open Drain
        /// Output-0ms".
        /// </summary>
        string gpioSummaryString( Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity typeAndPolarity, Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease delayOnRelease )
        {
            string str = string.Empty;
            switch (typeAndPolarity)
            {
                case Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity.ActiveHInput:
                    str = "Active High Input";
                    break;

                case Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity.ActiveLInput:
                    str = "Active Low Input";
                    break;

                case Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity.ActiveHOpenDrainOutput:
                    str = "Active High Open Drain Output";
                    break;

                case Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity.ActiveLOpenDrainOutput:
                    str = "Active Low Open Drain Output";
                    break;

                case Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity.ActiveLOpenDrainSmbAlertOutput:
                    str = "Active Low Open Drain SMBAlert Output";
                    break;

                case Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity.ActiveHWeakPullupOutput:
                    str = "Active High Weak Pullup Output";
                    break;

                case Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity.ActiveLWeakPullupOutput:
                    str = "Active Low Weak Pullup Output";
                    break;

                case Obderen2933Gpoi1ConfigRegModel.eGpioTypeAndPolarity.ActiveLWeakPullupSmbAlertOutput:
                    str = "Active Low Weak Pullup SMBAlert Output";
                    break;

                // Any value outside the eight cases throws instead of producing a label, and the
                // delay is then never decoded.
                default:
                    throw new ArgumentOutOfRangeException("Error while decoding bits-->GpioTypeAndPolarity");
            }
            string delayText = delayOnReleaseString(delayOnRelease);
            return $"{str}-{delayText}";
        }

        /// <summary>
        /// Returns the fixed label for each of the eight delay codes; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        string delayOnReleaseString( Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease delayOnRelease )
        {
            switch(delayOnRelease)
            {
                case Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease.ms_0:
                    return "0ms";
                case Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease.ms_1_6:
                    return "1.6ms";
                case Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease.ms_6_4:
                    return "6.4ms";
                case Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease.ms_25_6:
                    return "25.6ms";
                case Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease.ms_51_2:
                    return "51.2ms";
                case Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease.ms_204_8:
                    return "204.8ms";
                case Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease.ms_409_6:
                    return "409.6ms";
                case Obderen2933Gpoi1ConfigRegModel.eDelayOnRelease.s_1_6384:
                    return "1.6384s";
                default:
                    throw new ArgumentOutOfRangeException("Error while decoding bits-->DelayOnRelease");
            }
        }
    }
}
