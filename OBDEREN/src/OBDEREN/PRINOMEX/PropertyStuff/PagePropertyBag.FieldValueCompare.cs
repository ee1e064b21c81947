/*
 * Turns both sides of a comparison between a reference field and a second raw PMBus value into
 * display text, so the two can be shown side by side. ExpectedValue and ActualValue take the same
 * branch on the reference's data type, and both interpret values with the reference's command and
 * working modes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4282IlimAdjustRegModel;
using Linear.Common.Interfaces;

#pragma warning disable IDE0130
namespace OBDEREN.PRINOMEX.PropertyStuff {
#pragma warning restore IDE0130
	/// <summary>
	/// The 'hub' of a page.
	/// </summary>
	public partial class PagePropertyBag : PropertyBag, FieldValuePair.IWorkingModes, Linear.Common.Interfaces.IVoutExponent, Linear.Common.Interfaces.IChipInfo, Linear.Common.Interfaces.ICommandPlusCapability, FieldValuePair.IIOutInfo {
		#region Nested Classes
		public partial class FieldValueCompare : IFieldValueCompare {

			public string ExpectedValue {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					// For the two linear float formats, the text comes from DataValueWithUnits,
					// which includes units.
					if (Reference.DataType == PmBusDataValue.eDataType.LinearFloat16
						|| Reference.DataType == PmBusDataValue.eDataType.LinearFloat5_11) {
						return string.Format ( "{0}", Reference.DataValueWithUnits );
					}
					// Any other data type is converted for display using the reference's own
					// command and working modes.
					return "" + Reference.CurrentValue.ConvertToUIType(Reference.PmbusCommand, Reference.WorkingModes, true).ToString() + "";
				}
			}

			public string ActualHexValue {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					// Prefixes the hex text with 0x and applies no conversion.
					return "0x" + OtherValue.HexValueString;
				}
			}

			public string ActualValue {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					if (Reference.DataType == PmBusDataValue.eDataType.LinearFloat16
						|| Reference.DataType == PmBusDataValue.eDataType.LinearFloat5_11) {
						_ = OtherValue.WorkingModes;
						// The copy receives OtherValue as its current value, so the actual value
						// is formatted by the same units logic as the expected one.
						// Reference.CurrentValue itself is not reassigned.
						FieldValuePair cp = Reference.Copy ();
						cp.CurrentValue = OtherValue;
						return string.Format ("{0}", cp.DataValueWithUnits );
					}
					// The raw value is interpreted with the reference's command and modes, not its
					// own, so both sides convert the same way.
					return "" + OtherValue.ConvertToUIType(Reference.PmbusCommand, Reference.WorkingModes, true).ToString() + "";
				}
			}

			public FieldValuePair Reference {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _reference; }
			}

			public PmBusDataValue OtherValue {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return _otherValue; }
			}
		}
		#endregion Nested Classes
	}
}
