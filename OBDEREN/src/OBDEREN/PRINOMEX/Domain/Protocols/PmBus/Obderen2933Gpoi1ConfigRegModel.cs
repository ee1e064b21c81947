/*
 * Models a register whose fields occupy b[2:0] (GPIO1 type and polarity), b[5:3]
 * (delay-on-release) and b[7] (mapping), as properties that can be edited in a property grid. Each
 * property reads and writes its bits through a static FieldDef applied to the shared dataValue.
 * ValueString passes the current codes to the private string helpers to build a one-line summary.
 * Setting the type to either SMBALERT# variant also clears the delay code, so the type setter
 * keeps the two fields in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof (HexFieldsRegConverter))]
	public class Obderen2933Gpoi1ConfigRegModel : RegisterModelBase
	{
		/// <summary>
		/// A null fvp gives a null register name. Otherwise the name comes from the PMBus command
		/// that fvp carries.
		/// </summary>
		public Obderen2933Gpoi1ConfigRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
		{
		}

		#region protected fields
		static FieldDef[] _fieldDefs;
		static FieldDef fieldReserved15_8;
		static FieldDef fieldMappingGpio1;
		static FieldDef fieldGpio1DelayOnRelease;
		static FieldDef fieldGpio1TypeAndPolarity;
		#endregion

		/// <summary>
		/// Runs once, before the first instance or static member is used, so every instance shares
		/// these FieldDef objects. The first argument of each FieldDef matches the top bit of the
		/// range that its property describes: 2 for b[2:0], 5 for b[5:3] and 7 for b[7].
		/// </summary>
		static Obderen2933Gpoi1ConfigRegModel()
		{
			fieldReserved15_8 = new FieldDef( 15,8);
			fieldMappingGpio1 = new FieldDef(  7,2);
            fieldGpio1DelayOnRelease = new FieldDef(  5,3);;
            fieldGpio1TypeAndPolarity = new FieldDef(  2,3);

            _fieldDefs = new FieldDef[]
			{
				fieldMappingGpio1,
				fieldGpio1DelayOnRelease,
				fieldGpio1TypeAndPolarity
			};
		}

		#region public properties
	    /// <summary>
	    /// 0xFFF selects bits 11..0, which leaves bits 15..12 of the reserved range outside it.
	    /// </summary>
	    public override ulong VerificationMask => 0xFFF;

        [SortedProperty(1)]
		[Description("b[2:0] 'GPIO1 Type and polarity': 000=active H input, 001=active L input, \r\n"+
            "010=active H open drain output, 011=active L open drain output (factory default), 100=active L \r\n"+
            "open drain SMBALERT# output, 101=active H, weak pull-up output, 110=active L, weak pull-up output, \r\n" +
            "111=active L, weak pull-up, SMBALERT# output.")]
		[DisplayName("gpio1_type_and_polarity")]
		public eGpioTypeAndPolarity Gpio1TypeAndPolarity
		{
			get { return fieldGpio1TypeAndPolarity.GetValueAsEnum<eGpioTypeAndPolarity>(dataValue); }
		    set
		    {
                fieldGpio1TypeAndPolarity.SetValueAsEnum(dataValue,value);
		        // The type code is written first, and only then are the two SMBALERT# types (100
		        // and 111) checked. For them the delay code is forced to 000, so setting type 111
		        // while the delay reads 101 leaves bits 5..3 at 000. Other types leave the delay
		        // untouched.
		        if (!canDelayOnRelease(value))
		        {
		            Gpio1DelayOnRelease = eDelayOnRelease.ms_0;
		        }
		    }
	    }

        /// <summary>
        /// Plain read and write of the 3-bit delay code. The enum's member order supplies the codes
        /// 000 through 111.
        /// </summary>
        [SortedProperty(2)]
        [DisplayName("gpio1_delay_on_release")]
        [Description("b[5:3] 'GPIO1 Delay-on-release': Binary encode 000 to 111=0, 1.6ms, \r\n" +
                     "6.4ms, 25.6ms, 51.2ms, 204.8ms, 409.6ms or 1.6384s. Factory default 101(204.8ms).")]
		public eDelayOnRelease Gpio1DelayOnRelease
		{
			get { return fieldGpio1DelayOnRelease.GetValueAsEnum<eDelayOnRelease>(dataValue); }
			set { fieldGpio1DelayOnRelease.SetValueAsEnum(dataValue, value); }
		}

        /// <summary>
        /// The property type is a flags enum, so a value is read back as a bit set rather than as a
        /// single choice.
        /// </summary>
        [DisplayName("gpio1_mapping")]
		[Description("b[7] 'Map GPIO1 Input to GPIO3': If b[7]=1, map GPIO1 input to GPIO3")]
		[PropertyValueDisplayedAs(true, eMapGpio1.Gpio2, "GPIO1 -> GPIO2", eMapGpio1.Gpio3, "GPIO1 -> GPIO3")]
		[SortedProperty(3)][PropertyLook(typeof(PropertyCheckboxLook))][PropertyFeel("checkbox")]
		public eMapGpio1 MapGpio1
		{
			get { return fieldMappingGpio1.GetValueAsEnum<eMapGpio1>(dataValue); }
			set { fieldMappingGpio1.SetValueAsEnum(dataValue, value); }
		}

		#region Extended properties

        /// <summary>
        /// Gpio2 is bit value 1 and Gpio3 is bit value 2, so a combined value of 3 names both
        /// targets.
        /// </summary>
        [Flags]
		public enum eMapGpio1
		{
            Gpio3=1<<1,
            Gpio2=1<<0,
		}

        /// <summary>
        /// Members take their values from declaration order, so their underlying values 0 through 7
        /// equal the 3-bit codes shown in each display string.
        /// </summary>
        public enum eGpioTypeAndPolarity
		{
			[PropertyValueDisplayedAs("(3'b 000) active H input")]
			ActiveHInput,

			[PropertyValueDisplayedAs("(3'b 001) active L input")]
			ActiveLInput,

			[PropertyValueDisplayedAs("(3'b 010) active H open drain output")]
			ActiveHOpenDrainOutput,

			[PropertyValueDisplayedAs("(3'b 011) active L open drain output")]
			ActiveLOpenDrainOutput,

			[PropertyValueDisplayedAs("(3'b 100) active L open drain SMBALERT# output")]
			ActiveLOpenDrainSmbAlertOutput,

			[PropertyValueDisplayedAs("(3'b 101) active H weak pull-up output")]
			ActiveHWeakPullupOutput,

			[PropertyValueDisplayedAs("(3'b 110) active L weak pull-up output")]
			ActiveLWeakPullupOutput,

			[PropertyValueDisplayedAs("(3'b 111) active L weak pull-up SMBALERT# output")]
			ActiveLWeakPullupSmbAlertOutput,
		}

		/// <summary>
		/// Uses the same scheme as the type enum: declaration order gives ms_0 the code 000 and
		/// s_1_6384 the code 111.
		/// </summary>
		public enum eDelayOnRelease
		{
			[PropertyValueDisplayedAs("(3'b 000) 1 us")]
			ms_0,

            [PropertyValueDisplayedAs("(3'b 001) 1.6 ms")]
            ms_1_6,

            [PropertyValueDisplayedAs("(3'b 010) 6.4 ms")]
            ms_6_4,

            [PropertyValueDisplayedAs("(3'b 011) 26 ms")]
            ms_25_6,

            [PropertyValueDisplayedAs("(3'b 100) 51 ms")]
            ms_51_2,

            [PropertyValueDisplayedAs("(3'b 101) 205 ms")]
            ms_204_8,

            [PropertyValueDisplayedAs("(3'b 110) 410 ms")]
            ms_409_6,

            [PropertyValueDisplayedAs("(3'b 111) 1.64 s")]
            s_1_6384,
		}

		/// <summary>
		/// Hidden from the grid. It re-evaluates canDelayOnRelease against the type code currently
		/// held in dataValue.
		/// </summary>
		[Browsable(false)]
        public bool Gpio1CanDelayOnRelease { get { return canDelayOnRelease(Gpio1TypeAndPolarity); } }
		#endregion

        /// <summary>
        /// Joins the type and delay summary with the mapping text. For type 011, delay 101 and
        /// mapping 0, the result is "Active L out, hold 204.8ms, GPIO3 standard operation".
        /// </summary>
        public override string ValueString
		{
			get
			{
				var gpio1Summary = gpioSummaryString(Gpio1TypeAndPolarity, Gpio1DelayOnRelease);
			    return $"{gpio1Summary}, {gpio1MappingString(MapGpio1)}";
            }
        }
		#endregion

		#region public methods
		public override string ToString()
		{
			return string.Format("0x{0:X6}", dataValue);
		}
		#endregion

		#region private methods
	    /// <summary>
	    /// Returns false only for ActiveLOpenDrainSmbAlertOutput (100) and
	    /// ActiveLWeakPullupSmbAlertOutput (111). Every other type allows a delay.
	    /// </summary>
	    private bool canDelayOnRelease(eGpioTypeAndPolarity val)
	    {
	        return (val != eGpioTypeAndPolarity.ActiveLOpenDrainSmbAlertOutput) &&
	               (val != eGpioTypeAndPolarity.ActiveLWeakPullupSmbAlertOutput);
	    }

	    /// <summary>
	    /// A zero mapping returns the standard-operation text. Otherwise the targets are listed
	    /// with GPIO2 before GPIO3, so mapping 3 gives "Map GPIO1 -&gt; [GPIO2,GPIO3]" and mapping
	    /// 2 gives "Map GPIO1 -&gt; [GPIO3]".
	    /// </summary>
	    private string gpio1MappingString(eMapGpio1 mapping)
        {
            string r = "GPIO3 standard operation";
	        List<string> gpioTypes=new List<string>();

            if (mapping != 0)
            {
                r = "Map GPIO1";
                if ((mapping & eMapGpio1.Gpio2) != 0)
                {
                    gpioTypes.Add("GPIO2");
                }
                if ((mapping & eMapGpio1.Gpio3) != 0)
                {
                    gpioTypes.Add("GPIO3");
                }
                r += $" -> [{string.Join(",",gpioTypes.ToArray())}]";
            }
            return r;
	    }
        /// <summary>
        /// Turns each of the eight type codes into a short label, then appends the delay text after
        /// ", hold ". A value outside the eight members throws ArgumentOutOfRangeException, and
        /// that exception escapes from ValueString.
        /// </summary>
        private string gpioSummaryString(eGpioTypeAndPolarity typeAndPolarity, eDelayOnRelease delayOnRelease)
        {
            string polarityString = string.Empty;
            switch (typeAndPolarity)
            {
                case eGpioTypeAndPolarity.ActiveHInput:
                    polarityString = "Active H in";
                    break;
                case eGpioTypeAndPolarity.ActiveLInput:
                    polarityString = "Active L in";
                    break;
                case eGpioTypeAndPolarity.ActiveHOpenDrainOutput:
                    polarityString = "Active H out";
                    break;
                case eGpioTypeAndPolarity.ActiveLOpenDrainOutput:
                    polarityString = "Active L out";
                    break;
                case eGpioTypeAndPolarity.ActiveLOpenDrainSmbAlertOutput:
                    polarityString = "Active L out(smb alert)";
                    break;
                case eGpioTypeAndPolarity.ActiveHWeakPullupOutput:
                    polarityString = "Active H out(w-pullup)";
                    break;
                case eGpioTypeAndPolarity.ActiveLWeakPullupOutput:
                    polarityString = "Active L out(w-pullup)";
                    break;
                case eGpioTypeAndPolarity.ActiveLWeakPullupSmbAlertOutput:
                    polarityString = "Active L out(w-pullup, smb alert)";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("typeAndPolarity");
            }
            string delayString = delayOnReleaseString(delayOnRelease);
            return $"{polarityString}, hold {delayString}";
        }

        /// <summary>
        /// ms_0 renders as a bare "0" with no unit, and every other member renders its duration. A
        /// value outside the eight members throws ArgumentOutOfRangeException.
        /// </summary>
        private string delayOnReleaseString(eDelayOnRelease delayOnRelease)
        {
            switch (delayOnRelease)
            {
                case eDelayOnRelease.ms_0:
                    return "0";
                case eDelayOnRelease.ms_1_6:
                    return "1.6ms";
                case eDelayOnRelease.ms_6_4:
                    return "6.4ms";
                case eDelayOnRelease.ms_25_6:
                    return "25.6ms";
                case eDelayOnRelease.ms_51_2:
                    return "51.2ms";
                case eDelayOnRelease.ms_204_8:
                    return "204.8ms";
                case eDelayOnRelease.ms_409_6:
                    return "409.6ms";
                case eDelayOnRelease.s_1_6384:
                    return "1.6384s";
                default:
                    throw new ArgumentOutOfRangeException(nameof(delayOnRelease));
            }
        }
        #endregion
    }
}
