/*
 * Shows a 16-bit telemetry word as a voltage of 2.048 V / 65536 per count times
 * HS_K2DrnsScaleFactor. The factor is read from the pair's working modes on every conversion, so
 * changing it changes the shown value without rewriting the register.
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
	public class Obderen4284DrnsTelemetryRegModel : RegisterModelBase {
		public Obderen4284DrnsTelemetryRegModel(string regName, FieldValuePair fvp)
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
		protected float LSB_SIZE => _vref / (1 << 16);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ushort? ParseFrom(string strVal) {
			try {
				double tempVoltage = NumUtil.ParseNum(strVal);
				return voltsToBits(tempVoltage);
			} catch (Exception) {
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected double bitsToVolts(ushort wordVal) {
			// The factor multiplies the raw reading: with a factor of 2, 16000 counts read 16000 ×
			// 0.00003125 × 2 = 1.0 V.
			return Math.Round(wordVal * LSB_SIZE * _fvp.WorkingModes.HS_K2DrnsScaleFactor, 9);
		}

		private static FieldDef[] calcFields() {
			_fieldDefs = new FieldDef[] { _fieldAll };
			return _fieldDefs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ushort voltsToBits(double value) {
			// Dividing out the factor first lets the clamp and the count conversion work in
			// unscaled volts.
			double dVin = value / _fvp.WorkingModes.HS_K2DrnsScaleFactor;
			double dMin = bitsToVolts(0) / _fvp.WorkingModes.HS_K2DrnsScaleFactor;
			// Bounds are the unscaled 0 V and about 2.04797 V, since bitsToVolts applies the
			// factor and this line removes it again.
			double dMax = bitsToVolts((1 << 16) - 1) / _fvp.WorkingModes.HS_K2DrnsScaleFactor;
			double dClamp = Math.Min(dMax, dVin);
			dClamp = Math.Max(dMin, dClamp);
			// With a factor of 2, setting 1.0 V gives 0.5 / 0.00003125 = 16000 counts, the inverse
			// of the reading in bitsToVolts.
			return (ushort)Math.Round(dClamp / LSB_SIZE);
		}

		static Obderen4284DrnsTelemetryRegModel() {
			_fieldAll = new FieldDef(15, 16);
		}
	}
}
