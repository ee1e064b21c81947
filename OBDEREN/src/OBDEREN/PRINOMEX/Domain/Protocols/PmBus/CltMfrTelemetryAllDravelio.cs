/*
 * Decodes one 25-byte PMBus telemetry readout into named properties that a SmartPropertyGrid can
 * show and, for the status bits, edit. Each property pairs a static FieldDef bit range with the
 * inherited getField/setField or getLinear11UnsignedField helpers. The class keeps no per-property
 * storage of its own, so every read and write goes through the value held by the
 * BigIntegerDataValueBase base. From the bottom up, the layout holds eight 16-bit measurements,
 * sixteen 2-bit over-current states, pin and address bits, and three groups of one-bit
 * communication faults. GetDefaultBytes builds a DataValue with no page and no data, so the
 * constructor asks the command for a blank value, and then returns that value's raw bytes.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System;
	using System.Runtime.Serialization;
	using System.Runtime.CompilerServices;
	using System.Numerics;
	using VisualHint.SmartPropertyGrid;

	/// <summary>
	/// Property-editor view of one MFR_TELEMETRY_ALL_DRAVELIO readout. Each property decodes a fixed
	/// bit range of the raw block. Together the fields cover bits 0 to 199, which is 25 bytes.
	/// </summary>
	public class CltMfrTelemetryAllDravelio
	{
		/// <summary>
		/// Returns the raw bytes of a blank MFR_TELEMETRY_ALL_DRAVELIO value, which is the value
		/// the constructor builds when it gets no data and setDefaults is true. Each call builds a
		/// new DataValue, so every call starts from a freshly created value and not from any
		/// earlier readout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] GetDefaultBytes()
		{
			// Null for both page and data, with true for setDefaults, is the one combination that
			// makes the constructor fill _dataValue from the command. A non-null data argument
			// would leave _dataValue set by the base, and the defaults branch would be skipped.
			var dv = new DataValue(null, null, true);
			// ByteBlockValue of the value just created is what the caller receives, so its length
			// follows whatever CreateValue produced for this command.
			return dv.PmBusDataValue.ByteBlockValue;
		}

		/// <summary>
		/// Bit-level view over one readout. Each property reads or writes its range through the
		/// inherited helpers, using the FieldDef declared just above it. The properties with
		/// setters let the grid change status bits in the held value. The eight measurement
		/// properties are read-only strings.
		/// </summary>
		[Serializable()]
		public class DataValue : BigIntegerDataValueBase, ISerializable
		{
			/// <summary>
			/// Two-bit over-current state. Going by the display labels, the low bit marks the
			/// IOUT_OC_FAULT_LIMIT threshold and the high bit marks the SVID threshold, so 3 means
			/// both. A 2-bit field can only hold 0 to 3, so every raw value maps to a named member.
			/// </summary>
			public enum eOCStatus
			{
				NotExceeded = 0,
				FaultLimitExceeded = 1,
				SvidExceeded = 2,
				BothExceeded = 3
			}

			/// <summary>
			/// The first FieldDef argument is the top bit of the range and the second is its width,
			/// counted from bit 0 of the block. So (15, 16) spans bits 0 to 15 and (31, 16) spans
			/// 16 to 31. Read this way, the definitions in this class tile bits 0 to 199 with no
			/// gap and no overlap.
			/// </summary>
			private static readonly FieldDef mReadVinMax = new FieldDef(15, 16);

			[SortedProperty(1)]
			public string READ_VIN_MAX
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// The 16-bit word, the size of a PMBus LINEAR11 word, is decoded by the
					// inherited helper and formatted with exactly four decimals plus a unit, so a
					// decoded 12.5 shows as "12.5000V". ToString uses the current culture, so the
					// decimal separator can differ between machines.
					return getLinear11UnsignedField(mReadVinMax).ToString("0.0000") + "V";
				}
			}

			/// <summary>
			/// Bits 16 to 31, the word directly above READ_VIN_MAX.
			/// </summary>
			private static readonly FieldDef mReadVinMin = new FieldDef(31, 16);

			[SortedProperty(2)]
			public string READ_VIN_MIN
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Same decoding and format as READ_VIN_MAX; only the source bits differ.
					return getLinear11UnsignedField(mReadVinMin).ToString("0.0000") + "V";
				}
			}

			/// <summary>
			/// Bits 32 to 47. The VCAP pair uses the same decoding and volt suffix as the VIN pair.
			/// </summary>
			private static readonly FieldDef mReadVcapMax = new FieldDef(47, 16);

			[SortedProperty(3)]
			public string READ_VCAP_MAX
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getLinear11UnsignedField(mReadVcapMax).ToString("0.0000") + "V";
				}
			}

			/// <summary>
			/// Bits 48 to 63.
			/// </summary>
			private static readonly FieldDef mReadVcapMin = new FieldDef(63, 16);

			[SortedProperty(4)]
			public string READ_VCAP_MIN
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getLinear11UnsignedField(mReadVcapMin).ToString("0.0000") + "V";
				}
			}

			/// <summary>
			/// Bits 64 to 79. The current pair uses the same decoding but appends A.
			/// </summary>
			private static readonly FieldDef mReadIinMax = new FieldDef(79, 16);

			[SortedProperty(5)]
			public string READ_IIN_MAX
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getLinear11UnsignedField(mReadIinMax).ToString("0.0000") + "A";
				}
			}

			/// <summary>
			/// Bits 80 to 95.
			/// </summary>
			private static readonly FieldDef mReadIinMin = new FieldDef(95, 16);

			[SortedProperty(6)]
			public string READ_IIN_MIN
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getLinear11UnsignedField(mReadIinMin).ToString("0.0000") + "A";
				}
			}

			/// <summary>
			/// Bits 96 to 111. The power pair uses the same decoding but appends W.
			/// </summary>
			private static readonly FieldDef mReadPinMax = new FieldDef(111, 16);

			[SortedProperty(7)]
			public string READ_PIN_MAX
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getLinear11UnsignedField(mReadPinMax).ToString("0.0000") + "W";
				}
			}

			/// <summary>
			/// Bits 112 to 127, the last of the eight 16-bit words. The status fields start right
			/// above, at bit 128.
			/// </summary>
			private static readonly FieldDef mReadPinMin = new FieldDef(127, 16);

			[SortedProperty(8)]
			public string READ_PIN_MIN
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getLinear11UnsignedField(mReadPinMin).ToString("0.0000") + "W";
				}
			}

			/// <summary>
			/// Bits 128 to 129. The sixteen OC fields step by 2, so OC_STATUS_n spans bits 128 + 2n
			/// to 129 + 2n. For n = 5 that gives FieldDef(139, 2), which is bits 138 to 139.
			/// </summary>
			private static readonly FieldDef mOC0 = new FieldDef(129, 2);

			/// <summary>
			/// PropertyValueDisplayedAs takes alternating value and label pairs. The grid therefore
			/// lists the four enum members as radio buttons with their bit-pattern text instead of
			/// the raw member names.
			/// </summary>
			[SortedProperty(10)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_0
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// getField returns the raw 2-bit number, and the int cast followed by the enum
					// cast turns it into a member, so raw 2 reads as SvidExceeded.
					return (eOCStatus)(int)getField(mOC0);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					// Writes the member's numeric value back into bits 128 to 129, so BothExceeded
					// writes 3 (11b).
					setField(mOC0, (int)value);
				}
			}

			/// <summary>
			/// Bits 130 to 131.
			/// </summary>
			private static readonly FieldDef mOC1 = new FieldDef(131, 2);

			[SortedProperty(11)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_1
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC1);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC1, (int)value);
				}
			}

			/// <summary>
			/// Bits 132 to 133.
			/// </summary>
			private static readonly FieldDef mOC2 = new FieldDef(133, 2);

			[SortedProperty(12)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_2
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC2);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC2, (int)value);
				}
			}

			/// <summary>
			/// Bits 134 to 135.
			/// </summary>
			private static readonly FieldDef mOC3 = new FieldDef(135, 2);

			[SortedProperty(13)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_3
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC3);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC3, (int)value);
				}
			}

			/// <summary>
			/// Bits 136 to 137.
			/// </summary>
			private static readonly FieldDef mOC4 = new FieldDef(137, 2);

			[SortedProperty(14)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_4
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC4);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC4, (int)value);
				}
			}

			/// <summary>
			/// Bits 138 to 139, the n = 5 case traced at OC_STATUS_0.
			/// </summary>
			private static readonly FieldDef mOC5 = new FieldDef(139, 2);

			[SortedProperty(15)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_5
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC5);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC5, (int)value);
				}
			}

			/// <summary>
			/// Bits 140 to 141.
			/// </summary>
			private static readonly FieldDef mOC6 = new FieldDef(141, 2);

			[SortedProperty(16)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_6
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC6);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC6, (int)value);
				}
			}

			/// <summary>
			/// Bits 142 to 143.
			/// </summary>
			private static readonly FieldDef mOC7 = new FieldDef(143, 2);

			[SortedProperty(17)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_7
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC7);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC7, (int)value);
				}
			}

			/// <summary>
			/// Bits 144 to 145.
			/// </summary>
			private static readonly FieldDef mOC8 = new FieldDef(145, 2);

			[SortedProperty(18)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_8
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC8);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC8, (int)value);
				}
			}

			/// <summary>
			/// Bits 146 to 147.
			/// </summary>
			private static readonly FieldDef mOC9 = new FieldDef(147, 2);

			[SortedProperty(19)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_9
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC9);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC9, (int)value);
				}
			}

			/// <summary>
			/// Bits 148 to 149.
			/// </summary>
			private static readonly FieldDef mOC10 = new FieldDef(149, 2);

			[SortedProperty(20)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_10
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC10);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC10, (int)value);
				}
			}

			/// <summary>
			/// Bits 150 to 151.
			/// </summary>
			private static readonly FieldDef mOC11 = new FieldDef(151, 2);

			[SortedProperty(21)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_11
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC11);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC11, (int)value);
				}
			}

			/// <summary>
			/// Bits 152 to 153.
			/// </summary>
			private static readonly FieldDef mOC12 = new FieldDef(153, 2);

			[SortedProperty(22)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_12
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC12);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC12, (int)value);
				}
			}

			/// <summary>
			/// Bits 154 to 155.
			/// </summary>
			private static readonly FieldDef mOC13 = new FieldDef(155, 2);

			[SortedProperty(23)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_13
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC13);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC13, (int)value);
				}
			}

			/// <summary>
			/// Bits 156 to 157.
			/// </summary>
			private static readonly FieldDef mOC14 = new FieldDef(157, 2);

			[SortedProperty(24)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_14
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC14);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC14, (int)value);
				}
			}

			/// <summary>
			/// Bits 158 to 159, the last OC field. The single-bit pin fields start at bit 160.
			/// </summary>
			private static readonly FieldDef mOC15 = new FieldDef(159, 2);

			[SortedProperty(25)]
			[PropertyValueDisplayedAs(true, new object[] { eOCStatus.NotExceeded, "00b: Output current threshold not exceeded", eOCStatus.FaultLimitExceeded, "01b: OC exceeded the IOUT_OC_FAULT_LIMIT threshold", eOCStatus.SvidExceeded, "10b: OC exceeded the SVID register 1Fh threshold divided by the number of phases", eOCStatus.BothExceeded, "11b: OC exceeded both thresholds" })]
			[PropertyLook(typeof(PropertyRadioButtonLook))]
			[PropertyFeel("radiobutton")]
			public eOCStatus OC_STATUS_15
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (eOCStatus)(int)getField(mOC15);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mOC15, (int)value);
				}
			}

			/// <summary>
			/// Single bit 160, right after the sixteen OC fields. The checkbox look shows the false
			/// and true labels for the two states.
			/// </summary>
			private static readonly FieldDef mALERT = new FieldDef(160, 1);

			[SortedProperty(26)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: Logic LOW detected on the ALERT pin", true, "1b: Logic HIGH detected on the ALERT pin" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool ALERT_PIN
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					// Compares against zero, not against one, so any nonzero raw value reads as
					// true. For a 1-bit field the raw value is only ever 0 or 1.
					return getField(mALERT) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					// Stores 1 for true and 0 for false in bit 160. Every boolean setter in this
					// class follows this same pattern.
					setField(mALERT, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 161. Its sense is the reverse of the pin bit above: per the labels, 1 means the
			/// device is not pulling ALERT low. An unchecked box is therefore the driven-low state.
			/// </summary>
			private static readonly FieldDef mALERTdrive = new FieldDef(161, 1);

			[SortedProperty(27)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: The ALERT pin IS being driven low by this device", true, "1b: The ALERT pin is NOT being driven low by this device" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool ALERT_DRIVE
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mALERTdrive) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mALERTdrive, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 162, laid out like ALERT_PIN.
			/// </summary>
			private static readonly FieldDef mPWRCRIT = new FieldDef(162, 1);

			[SortedProperty(28)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: Logic LOW detected on the PWRCRIT pin", true, "1b: Logic HIGH detected on the PWRCRIT pin" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool PWRCRIT_PIN
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mPWRCRIT) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mPWRCRIT, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 163, with the same inverted sense as ALERT_DRIVE: 1 means the device is not
			/// driving PWRCRIT low.
			/// </summary>
			private static readonly FieldDef mPWRCRITdrive = new FieldDef(163, 1);

			[SortedProperty(29)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: The PWRCRIT pin IS being driven low by this device", true, "1b: The PWRCRIT pin is NOT being driven low by this device" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool PWRCRIT_DRIVE
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mPWRCRITdrive) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mPWRCRITdrive, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bits 164 to 167. A 4-bit field holds 0 to 15, so the value read always fits the byte
			/// property, and the byte cast in the getter loses nothing.
			/// </summary>
			private static readonly FieldDef mASEL = new FieldDef(167, 4);

			[SortedProperty(30)]
			public Byte ASEL
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (byte)getField(mASEL);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mASEL, value);
				}
			}

			/// <summary>
			/// Bits 168 to 179 are one-bit communication faults whose labels name
			/// STATUS_CML_PMBUS_FAULT as the clearing command. This one is bit 168. Each flag in
			/// the group is a checkbox whose 0 label is OK.
			/// </summary>
			private static readonly FieldDef mSmbusTimeout = new FieldDef(168, 1);

			[SortedProperty(31)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: SMBus timeout (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool SMBUS_TIMEOUT
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mSmbusTimeout) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mSmbusTimeout, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 169.
			/// </summary>
			private static readonly FieldDef mUnsupportedRead = new FieldDef(169, 1);

			[SortedProperty(32)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Read of a write-only command (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool UNSUPPORTED_READ
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mUnsupportedRead) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mUnsupportedRead, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 170.
			/// </summary>
			private static readonly FieldDef mReadTooMuch = new FieldDef(170, 1);

			[SortedProperty(33)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Read too many bytes (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool READ_TOO_MUCH
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mReadTooMuch) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mReadTooMuch, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 171.
			/// </summary>
			private static readonly FieldDef mPecRequested = new FieldDef(171, 1);

			[SortedProperty(34)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: PEC requested (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool PEC_REQUESTED
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mPecRequested) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mPecRequested, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 172.
			/// </summary>
			private static readonly FieldDef mMissingPec = new FieldDef(172, 1);

			[SortedProperty(35)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Missing PEC (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool MISSING_PEC
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mMissingPec) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mMissingPec, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 173.
			/// </summary>
			private static readonly FieldDef mProtocolError = new FieldDef(173, 1);

			[SortedProperty(36)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Low-level protocol error (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool PROTOCOL_ERROR
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mProtocolError) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mProtocolError, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 174.
			/// </summary>
			private static readonly FieldDef mInterruptedCmd = new FieldDef(174, 1);

			[SortedProperty(37)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Interrupted command (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool INTERRUPTED_CMD
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mInterruptedCmd) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mInterruptedCmd, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 175, the top of the 8-bit span that starts at bit 168.
			/// </summary>
			private static readonly FieldDef mIllegalRead = new FieldDef(175, 1);

			[SortedProperty(38)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Illegal read bit (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool ILLEGAL_READ
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mIllegalRead) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mIllegalRead, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 176.
			/// </summary>
			private static readonly FieldDef mLookupError = new FieldDef(176, 1);

			[SortedProperty(39)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Command lookup error (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool LOOKUP_ERROR
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mLookupError) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mLookupError, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 177.
			/// </summary>
			private static readonly FieldDef mPmbusError = new FieldDef(177, 1);

			[SortedProperty(40)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: PMBus protocol error (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool PMBUS_ERROR
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mPmbusError) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mPmbusError, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 178.
			/// </summary>
			private static readonly FieldDef mLookupFailed = new FieldDef(178, 1);

			[SortedProperty(41)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Command lookup failed (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool LOOKUP_FAILED
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mLookupFailed) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mLookupFailed, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 179, the last flag of this group. Bits 180 to 183 belong to mReserved2.
			/// </summary>
			private static readonly FieldDef mInternalTimeout = new FieldDef(179, 1);

			[SortedProperty(42)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Internal timeout (cleared by STATUS_CML_PMBUS_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool INTERNAL_TIMEOUT
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mInternalTimeout) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mInternalTimeout, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bits 184 to 190 are the group whose labels name STATUS_CML_CMD_FAULT as the clearing
			/// command. This one is bit 184. The sort keys for this group start at 50, and those
			/// keys only set the order of rows in the grid.
			/// </summary>
			private static readonly FieldDef mWriteProtected = new FieldDef(184, 1);

			[SortedProperty(50)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Write of a write protected command (cleared by STATUS_CML_CMD_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool WRTIE_PROTECTED
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mWriteProtected) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mWriteProtected, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 185.
			/// </summary>
			private static readonly FieldDef mNotWritable = new FieldDef(185, 1);

			[SortedProperty(51)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Command not writable (cleared by STATUS_CML_CMD_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool NOT_WRITABLE
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mNotWritable) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mNotWritable, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 186.
			/// </summary>
			private static readonly FieldDef mCmdPage = new FieldDef(186, 1);

			[SortedProperty(52)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Command not supported on page (cleared by STATUS_CML_CMD_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool CMD_PAGE
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mCmdPage) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mCmdPage, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 187.
			/// </summary>
			private static readonly FieldDef mInvalidCmd = new FieldDef(187, 1);

			[SortedProperty(53)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Invalid command (cleared by STATUS_CML_CMD_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool INVALID_COMMAND
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mInvalidCmd) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mInvalidCmd, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 188.
			/// </summary>
			private static readonly FieldDef mInvalidZone = new FieldDef(188, 1);

			[SortedProperty(54)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Invalid zone command (cleared by STATUS_CML_CMD_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool INVALID_ZONE
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mInvalidZone) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mInvalidZone, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 189.
			/// </summary>
			private static readonly FieldDef mInvalidPagePlus = new FieldDef(189, 1);

			[SortedProperty(55)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Invalid PAGE_PLUS command (cleared by STATUS_CML_CMD_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool INVALID_PAGEPLUS
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mInvalidPagePlus) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mInvalidPagePlus, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 190, the last flag of this group. Bit 191 belongs to mReserved3.
			/// </summary>
			private static readonly FieldDef mReadNotSupported = new FieldDef(190, 1);

			[SortedProperty(56)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Read of a write-only command (cleared by STATUS_CML_CMD_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool READ_NOT_SUPPORTED
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mReadNotSupported) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mReadNotSupported, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bits 192 to 198 are the group whose labels name STATUS_CML_DATA_FAULT as the
			/// clearing command. This one is bit 192, and the group's sort keys start at 60.
			/// </summary>
			private static readonly FieldDef mWriteTooMuch = new FieldDef(192, 1);

			[SortedProperty(60)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Too much write data (cleared by STATUS_CML_DATA_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool WRITE_TOO_MUCH
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mWriteTooMuch) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mWriteTooMuch, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 193.
			/// </summary>
			private static readonly FieldDef mByteCount = new FieldDef(193, 1);

			[SortedProperty(61)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Byte count too large (cleared by STATUS_CML_DATA_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool BYTE_COUNT
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mByteCount) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mByteCount, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 194.
			/// </summary>
			private static readonly FieldDef mInvalidPage = new FieldDef(194, 1);

			[SortedProperty(62)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Invalid page value provided (cleared by STATUS_CML_DATA_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool INVALID_PAGE
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mInvalidPage) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mInvalidPage, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 195.
			/// </summary>
			private static readonly FieldDef mInvalidStatus = new FieldDef(195, 1);

			[SortedProperty(63)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: Invalid status byte provided (cleared by STATUS_CML_DATA_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool INVALID_STATUS
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mInvalidStatus) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mInvalidStatus, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 196.
			/// </summary>
			private static readonly FieldDef mNanError = new FieldDef(196, 1);

			[SortedProperty(64)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: NaN error (cleared by STATUS_CML_DATA_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool NAN_ERROR
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mNanError) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mNanError, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 197.
			/// </summary>
			private static readonly FieldDef mWriteError = new FieldDef(197, 1);

			[SortedProperty(65)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: AHB write error (cleared by STATUS_CML_DATA_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool AHB_WRITE_ERROR
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mWriteError) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mWriteError, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Bit 198. Bit 199 belongs to mReserved4, the top bit of the 200-bit block.
			/// </summary>
			private static readonly FieldDef mReadError = new FieldDef(198, 1);

			[SortedProperty(66)]
			[PropertyValueDisplayedAs(true, new object[] { false, "0b: OK", true, "1b: AHB read error (cleared by STATUS_CML_DATA_FAULT)" })]
			[PropertyLook(typeof(PropertyCheckboxLook))]
			[PropertyFeel("checkbox")]
			public bool AHB_READ_ERROR
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return getField(mReadError) != 0;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					setField(mReadError, (byte)(value ? 1 : 0));
				}
			}

			/// <summary>
			/// Covers bits 180 to 183, the gap between INTERNAL_TIMEOUT at 179 and WRTIE_PROTECTED
			/// at 184. With the two definitions below, it makes every bit from 0 to 199 belong to
			/// some FieldDef.
			/// </summary>
			private static readonly FieldDef mReserved2 = new FieldDef(183, 4);
			/// <summary>
			/// Covers bit 191, between the command-fault group and the data-fault group.
			/// </summary>
			private static readonly FieldDef mReserved3 = new FieldDef(191, 1);
			/// <summary>
			/// Covers bit 199, the highest bit of the block.
			/// </summary>
			private static readonly FieldDef mReserved4 = new FieldDef(199, 1);
			/// <summary>
			/// Fixed to MFR_TELEMETRY_ALL_DRAVELIO in the constructor. It is used to create the
			/// default value when no data is supplied.
			/// </summary>
			private CltPmbusCommand mCommand;

			/// <summary>
			/// The base constructor runs first with the given page and data. The defaults branch
			/// runs only when setDefaults is true and _dataValue is still null afterwards, so a
			/// value already present is never replaced.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false)
				: base(devicePage, dv)
			{
				// Assigned before the defaults check because that branch calls CreateValue on
				// mCommand.
				mCommand = CltPmbusCommand.MFR_TELEMETRY_ALL_DRAVELIO;
				if (setDefaults && _dataValue == null)
				{
					// The blank value comes from the command itself, so its size and layout match
					// MFR_TELEMETRY_ALL_DRAVELIO and not some other command.
					_dataValue = this.mCommand.CreateValue(null);
				}
			}
		}
	}
}
