using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Parent class for a number of individual classes that need to do conversions
	/// using forms like:
	///      VIN = (1/m) * (VIN_reg_value * 10^-RIN - bIN)
	///
	/// The trick is to reference the same formula except with different m, R, and b
	/// coefficients depending on the device type and the register.
	/// </summary>
	public abstract class RegModelDatasheetDirectBase : RegisterModelDirectBase
	{
		/// <summary>
		/// Datasheet M for the formula: VIN = (1/m) * (dataword * 10^-RIN - bIN).
		/// Calc the m for the formula the PMBus spec defines, using values found in the datasheet
		/// </summary>
		protected abstract double datasheet_M { get; }

		/// <summary>
		/// Datasheet R for the formula: VIN = (1/m) * (dataword * 10^-RIN - bIN).
		/// </summary>
		protected abstract int datasheet_R { get; }

		/// <summary>
		/// Plug in right b in VIN equation: VIN = (1/m) * (dataword * 10^-RIN - bIN).
		/// </summary>
		protected abstract double datasheet_B { get; }

		public RegModelDatasheetDirectBase(FieldValuePair fvp) : base(fvp)
		{ }

		protected override bool twosComps
		{
			get { return true; }
		}

		/// <summary>
		/// R is sealed at 0 because the datasheet R is already folded into m.
		/// </summary>
		protected sealed override int r
		{
			get { return 0; }
		}

		protected sealed override float m
		{
			// Folds the datasheet form into the base DIRECT form with R fixed at 0: m = 1 / (M *
			// 10^R). For M = 2, R = -1 this gives 1 / 0.2 = 5. An M of 0 yields m = 0 rather than
			// dividing by zero.
			get { return (float)((datasheet_M == 0) ? 0 : 1 / (datasheet_M * Math.Pow(10, datasheet_R))); }
		}

		protected sealed override float b
		{
			// b = -B / M, so the datasheet offset is carried in the base formula's units. For B =
			// 3, M = 2 this gives -1.5. A zero M or B yields 0.
			get { return (float)((datasheet_M == 0 || datasheet_B == 0) ? 0 : -1 * datasheet_B / datasheet_M); }
		}
	}
}
