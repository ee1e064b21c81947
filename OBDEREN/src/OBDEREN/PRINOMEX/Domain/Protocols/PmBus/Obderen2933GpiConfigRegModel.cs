/*
 * Models one 16-bit register that holds the configuration of two inputs, GPI1 and GPI2, and shows
 * it in a property grid. For each input there is a 3-bit assignment code, a 1-bit CLEAR_HISTORY
 * flag and a 3-bit GPIO mapping; bits 15 and 7 are reserved. The assignment setters keep the other
 * two fields consistent: they clear the mapping and the flag when the new code does not allow
 * them. ValueString builds a one-line summary from the same helpers.
 */
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[System.ComponentModel.TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen2933GpiConfigRegModel : RegisterModelBase
	{
		/// <summary>
		/// A null fvp gives a null name instead of being dereferenced. The cast on null selects the
		/// base constructor that takes a FieldDef[].
		/// </summary>
		public Obderen2933GpiConfigRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
		{
		}

		/// <summary>
		/// Values 0..7 match the eight 3-bit codes. The second AUXC positive and negative codes are
		/// hidden from the grid's list, but a register can still hold them, so the helpers below
		/// handle both codes of each pair.
		/// </summary>
		public enum eGpiAssignmentAndPolarity
		{
			[PropertyValueDisplayedAs("(3'b 000) Manual Reset (MR, active low, 15uA pull-up)")]
			MR_ActiveLow = 0,
			[PropertyValueDisplayedAs("(3'b 001) Reserved)")] Reserved,
			[PropertyValueDisplayedAs("(3'b 010) Margin (active low, 15uA pull-up.  OV/UV inhibited.)")] Margin_ActiveLow,
			[PropertyValueDisplayedAs("(3'b 011) UV Disable (active low, 15uA pull-up.  UV inhibited)")] UVDis_ActiveLow,
			[PropertyValueDisplayedAs("(3'b 100) AUXC, positive input on GPI")] AuxCPositiveInput1,
			[PropertyValueDisplayedAs("(3'b 101) AUXC, positive input on GPI"), PropertyHide] AuxCPositiveInput2,
			[PropertyValueDisplayedAs("(3'b 110) AUXC, negative input on GPI")] AuxCNegativeInput1,
			[PropertyValueDisplayedAs("(3'b 111) AUXC, negative input on GPI"), PropertyHide] AuxCNegativeInput2
		}

		/// <summary>
		/// The values occupy the three low bits, so they fit the 3-bit mapping fields. Any
		/// combination may be set, and 0 means no GPIO.
		/// </summary>
		[Flags]
		public enum eGpioMap
		{
			Gpio1 = 1,
			Gpio2 = 2,
			Gpio3 = 4
		}

		static FieldDef[] _fieldDefs;
		static FieldDef fieldReserved15, fieldGpi2MRResponse, fieldGpi2AssignmentAndPolarity, fieldGpi2Mapping;
		static FieldDef fieldGpi1Mapping, fieldReserved7, fieldGpi1MRResponse, fieldGpi1AssignmentAndPolarity;

		/// <summary>
		/// Compared with the Description texts, the first argument matches a field's top bit and
		/// the second its width; for example, (5,3) goes with b[5:3] and (13,3) with b[13:11].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static Obderen2933GpiConfigRegModel()
		{
			fieldReserved15 = new FieldDef(15, 1);
			fieldGpi2MRResponse = new FieldDef(14, 1);
			fieldGpi2AssignmentAndPolarity = new FieldDef(13, 3);
			fieldGpi2Mapping = new FieldDef(10, 3);
			fieldGpi1Mapping = new FieldDef(2, 3);
			fieldReserved7 = new FieldDef(7, 1);
			fieldGpi1MRResponse = new FieldDef(6, 1);
			fieldGpi1AssignmentAndPolarity = new FieldDef(5, 3);
			_fieldDefs = new FieldDef[] { fieldReserved15, fieldGpi2MRResponse,fieldGpi2AssignmentAndPolarity ,
                fieldGpi2Mapping,fieldReserved7, fieldGpi1MRResponse,
                fieldGpi1AssignmentAndPolarity, fieldGpi1Mapping };
		}


		/// <summary>
		/// 0x7F7F has bits 15 and 7 at zero, which are the positions of the two reserved fields.
		/// </summary>
		public override ulong VerificationMask
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return 0b_0111_1111_0111_1111; }
		}


		/// <summary>
		/// An empty, disabled row. Its sort key 10 places it ahead of the GPI1 rows keyed 11 to 13,
		/// so its display name heads that group.
		/// </summary>
		[SortedProperty(10)]
		[DisplayName("GPI1 Configuration")]
		[PropertyDisable]
		[PropertyHeightMultiplier(1)]
		public string SEP2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return string.Empty; }
		}

		[Description("b[6] 'GPI1 MR response': If the input is MR configured, 1= CLEAR_HISTORY response. Factory default 00.")]
		[PropertyValueDisplayedAs("(1'b 1) Enable CLEAR_HISTORY response when GPI1 is configured as MR",
								  "(1'b 0) Disable CLEAR_HISTORY response for GPI1")]
		[SortedProperty(12)]
		[DisplayName("gpi1_mr_response"), PropertyLook(typeof(PropertyCheckboxLook)), PropertyFeel("checkbox")]
		public bool Gpi1MRResponse
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return fieldGpi1MRResponse.GetValueAsBool(dataValue); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { fieldGpi1MRResponse.SetValueAsBool(dataValue, value); }
		}

		[Description("b[5:3] 'GPI1 Assignment and polarity': 000=MR (active low), 001=WD (active low, factory default), 010=MARGIN (active low), 011=UVDIS (active low), 100&101=AUXC, \r\npositive input on GPI, 110&111=AUXC, negative input on GPI")]
		[SortedProperty(11)]
		[DisplayName("gpi1_config")]
		public eGpiAssignmentAndPolarity Gpi1AssignmentAndPolarity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return fieldGpi1AssignmentAndPolarity.GetValueAsEnum<eGpiAssignmentAndPolarity>(dataValue); }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The new code must be written first, because Gpi1CanMaptoGpio reads it back from
				// the register. Then Margin, UV Disable and Reserved clear the mapping, and every
				// code except MR clears the MR response.
				fieldGpi1AssignmentAndPolarity.SetValueAsEnum<eGpiAssignmentAndPolarity>(dataValue, value);
				if (!Gpi1CanMaptoGpio)
					Gpi1Mapping = 0;
				if (!gpiCanClearHistory(value))
					Gpi1MRResponse = false;
			}
		}


		[SortedProperty(13)]
		[DisplayName("gpi1_mapping")]
		[Description("b[7] 'Map GPIO1 Input to GPIO3': If b[7]=1, map GPIO1 input to GPIO3")]
		[PropertyValueDisplayedAs(true, eGpioMap.Gpio1, "GPI1 -> GPIO1",
									  eGpioMap.Gpio2, "GPI1 -> GPIO2",
									  eGpioMap.Gpio3, "GPI1 -> GPIO3")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		public eGpioMap Gpi1Mapping
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return fieldGpi1Mapping.GetValueAsEnum<eGpioMap>(dataValue); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { fieldGpi1Mapping.SetValueAsEnum<eGpioMap>(dataValue, value); }
		}


		/// <summary>
		/// Heads the GPI2 rows, which have sort keys 21 to 23, in the same way that SEP2 heads the
		/// GPI1 rows.
		/// </summary>
		[SortedProperty(20)]
		[DisplayName("GPI2 Configuration")]
		[PropertyDisable]
		[PropertyHeightMultiplier(1)]
		public string SEP1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return string.Empty; }
		}


		[Description("b[13:11] 'GPI2 Assignment and polarity': 000=MR (active low), 001=WD (active low, factory default), 010=MARGIN (active low), 011=UVDIS (active low), 100&101=AUXC, \r\npositive input on GPI, 110&111=AUXC, negative input on GPI")]
		[SortedProperty(21)]
		[DisplayName("gpi2_config")]
		public eGpiAssignmentAndPolarity Gpi2AssignmentAndPolarity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return fieldGpi2AssignmentAndPolarity.GetValueAsEnum<eGpiAssignmentAndPolarity>(dataValue); }

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Same order and rules as the GPI1 setter, applied to the GPI2 fields.
				fieldGpi2AssignmentAndPolarity.SetValueAsEnum<eGpiAssignmentAndPolarity>(dataValue, value);
				if (!Gpi2CanMaptoGpio)
					Gpi2Mapping = 0;
				if (!gpiCanClearHistory(value))
					Gpi2MRResponse = false;
			}
		}

		[Description("b[14] 'GPI2 MR response': If the input is MR configured, 1= CLEAR_HISTORY response. Factory default 00.")]
		[PropertyValueDisplayedAs("(1'b 1) Enable CLEAR_HISTORY response when GPI2 is configured as MR",
								  "(1'b 0) Disable CLEAR_HISTORY response for GPI2")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(22)]
		[DisplayName("gpi2_mr_response"), PropertyFeel("checkbox")]
		public bool Gpi2MRResponse
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return fieldGpi2MRResponse.GetValueAsBool(dataValue); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { fieldGpi2MRResponse.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(23)]
		[DisplayName("gpi2_mapping")]
		[Description("b[7] 'Map GPIO1 Input to GPIO3': If b[7]=1, map GPIO1 input to GPIO3")]
		[PropertyValueDisplayedAs(true, eGpioMap.Gpio1, "GPI2 -> GPIO1",
									  eGpioMap.Gpio2, "GPI2 -> GPIO2",
									  eGpioMap.Gpio3, "GPI2 -> GPIO3")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		public eGpioMap Gpi2Mapping
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return fieldGpi2Mapping.GetValueAsEnum<eGpioMap>(dataValue); }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { fieldGpi2Mapping.SetValueAsEnum<eGpioMap>(dataValue, value); }
		}

		/// <summary>
		/// Hidden from the grid. The setter and ValueString use it to decide whether the mapping
		/// bits count.
		/// </summary>
		[Browsable(false)]
		public bool Gpi2CanMaptoGpio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return canMapToGpio(Gpi2AssignmentAndPolarity); }
		}

		[Browsable(false)]
		public bool Gpi1CanMaptoGpio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return canMapToGpio(Gpi1AssignmentAndPolarity); }
		}

		public override string ValueString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string str_gpi1_calc = gpiTypeStringBrief(Gpi1AssignmentAndPolarity);
				if (Gpi1AssignmentAndPolarity == eGpiAssignmentAndPolarity.MR_ActiveLow && Gpi1MRResponse)
					str_gpi1_calc += " (CH)";

				string str_gpi2_calc = gpiTypeStringBrief(Gpi2AssignmentAndPolarity);
				if (Gpi2AssignmentAndPolarity == eGpiAssignmentAndPolarity.MR_ActiveLow && Gpi2MRResponse)
					str_gpi2_calc += " (CH)";

				string str_gpi1mrg = "Nothing";
				string str_gpi2mrg = "Nothing";

				List<string> outGPIOstrs = new List<string>();

				// Mapping bits under a code that cannot map are reported as "Nothing" even when
				// they are set.
				if (Gpi1Mapping != 0 && Gpi1CanMaptoGpio)
				{
					str_gpi1mrg = "MARGIN to ";
					if ((Gpi1Mapping & eGpioMap.Gpio1) != 0)
						outGPIOstrs.Add("GPIO1");
					if ((Gpi1Mapping & eGpioMap.Gpio2) != 0)
						outGPIOstrs.Add("GPIO2");
					if ((Gpi1Mapping & eGpioMap.Gpio3) != 0)
						outGPIOstrs.Add("GPIO3");
					str_gpi1mrg += string.Format("({0})", string.Join(", ", outGPIOstrs.ToArray()));
				}
				// The list is shared between the two inputs. Without this clear, GPI1's GPIO names
				// would also show up in GPI2's list.
				outGPIOstrs.Clear();

				if (Gpi2Mapping != 0 && Gpi2CanMaptoGpio)
				{
					str_gpi2mrg = "MARGIN to ";
					if ((Gpi2Mapping & eGpioMap.Gpio1) != 0)
						outGPIOstrs.Add("GPIO1");
					if ((Gpi2Mapping & eGpioMap.Gpio2) != 0)
						outGPIOstrs.Add("GPIO2");
					if ((Gpi2Mapping & eGpioMap.Gpio3) != 0)
						outGPIOstrs.Add("GPIO3");
					str_gpi2mrg += string.Format("({0})", string.Join(", ", outGPIOstrs.ToArray()));
				}


				// The format puts both type strings first and both mapping strings after, so the
				// argument indexes appear out of order on purpose.
				return string.Format("GPI1: {0}.   GPI2: {2}.  GPIO: GPI1-->{1}   GPI2-->{3}", str_gpi1_calc, str_gpi1mrg, str_gpi2_calc, str_gpi2mrg);
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected bool gpiCanClearHistory(eGpiAssignmentAndPolarity val)
		{
			// Only the MR code allows a CLEAR_HISTORY response.
			switch (val)
			{
				case eGpiAssignmentAndPolarity.MR_ActiveLow: return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string gpiTypeStringBrief(eGpiAssignmentAndPolarity val)
		{
			// All eight 3-bit codes have a case, and Reserved gives an empty string. The default
			// throws only for a number outside 0..7.
			switch (val)
			{
				case eGpiAssignmentAndPolarity.MR_ActiveLow: return "MR(AL)";
				case eGpiAssignmentAndPolarity.Margin_ActiveLow: return "MRG(AL)";
				case eGpiAssignmentAndPolarity.UVDis_ActiveLow: return "UVD(AL)";
				case eGpiAssignmentAndPolarity.AuxCPositiveInput1: case eGpiAssignmentAndPolarity.AuxCPositiveInput2: return "AUXC(Pos)";
				case eGpiAssignmentAndPolarity.AuxCNegativeInput1: case eGpiAssignmentAndPolarity.AuxCNegativeInput2: return "AUXC(Neg)";
				case eGpiAssignmentAndPolarity.Reserved: return string.Empty;
				default: throw new ArgumentOutOfRangeException("Unexpected err--gpiTypeString");
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool canMapToGpio(eGpiAssignmentAndPolarity val)
		{
			// True for MR and the four AUXC codes; false for Reserved, Margin and UV Disable.
			switch (val)
			{
				case eGpiAssignmentAndPolarity.MR_ActiveLow: return true;
				case eGpiAssignmentAndPolarity.AuxCNegativeInput1: case eGpiAssignmentAndPolarity.AuxCNegativeInput2: case eGpiAssignmentAndPolarity.AuxCPositiveInput1: case eGpiAssignmentAndPolarity.AuxCPositiveInput2: return true;
			}
			return false;
		}
	}
}
