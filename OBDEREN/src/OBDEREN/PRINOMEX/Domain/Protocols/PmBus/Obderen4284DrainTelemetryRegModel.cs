/*
 * Shows a 16-bit telemetry word as a voltage: the whole word is one field, and each count is worth
 * 2.048 V / 65536. Edits and parsed text are turned back into a clamped, rounded count.
 */
using System;
using System.ComponentModel;
using System.Numerics;
using System.Runtime.CompilerServices;

using OBDEREN.PRINOMEX.PropertyStuff;

using Linear.Common.Utilities;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen4284DrainTelemetryRegModel : RegisterModelBase {
		public Obderen4284DrainTelemetryRegModel(string regName, FieldValuePair fvp)
		    : base(regName, fvp, calcFields())
		{
		}

		private static FieldDef[] _fieldDefs;
		private static FieldDef _fieldAll;

		private float _vref = 2.048f;

		[SortedProperty(3)]
		[DisplayName("Value in Volts (V)")]
		[TypeConverter(typeof(SciVoltageConverter3))]
		public double ValueInVolts {
			get {
				ushort all = _fieldAll.GetValue(dataValue);
				return bitsToVolts(all);
			}
			set {
				ushort bits = voltsToBits(value);
				_fieldAll.SetValue(dataValue, bits);
			}
		}

		public override string ValueString {
			get { return $"{NumUtil.FormatNum(ValueInVolts, 3, " ", false)}V"; }
		}

		protected float VREF => _vref;
		/// <summary>
		/// One count is 2.048 / 65536 = 0.00003125 V, so full scale, 65535 counts, reads about
		/// 2.04797 V.
		/// </summary>
		protected float LSB_SIZE => _vref / (1 << 16);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ushort? ParseFrom(string strVal) {
			try {
				double tempVoltage = NumUtil.ParseNum(strVal);
				// Parsed text goes through the same clamping as the property setter, so
				// out-of-range input is pinned to 0 or 65535 rather than rejected.
				return voltsToBits(tempVoltage);
			} catch (Exception) {
				// Any exception while parsing yields null instead of a register value.
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double bitsToVolts(ushort wordVal) {
			return Math.Round(wordVal * LSB_SIZE, 9);
		}

		private static FieldDef[] calcFields() {
			_fieldDefs = new FieldDef[] { _fieldAll };
			return _fieldDefs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ushort voltsToBits(double value) {
			double dMin = bitsToVolts(0);
			double dMax = bitsToVolts((1 << 16) - 1);
			double dClamp = Math.Min(dMax, value);
			dClamp = Math.Max(dMin, dClamp);
			// Example: 1.0 V gives 1.0 / 0.00003125 = 32000 counts, while 3 V is first clamped to
			// full scale and gives 65535.
			return (ushort)Math.Round(dClamp / LSB_SIZE);
		}

		static Obderen4284DrainTelemetryRegModel() {
			_fieldAll = new FieldDef(15, 16);
		}
	}
}
