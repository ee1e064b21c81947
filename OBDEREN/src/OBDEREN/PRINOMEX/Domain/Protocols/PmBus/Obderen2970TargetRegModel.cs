/*
 * Models a 16-bit servo register with an enable flag in the top bit and a Direct-format target in
 * the low 15 bits. Target decodes with the fixed Vout coefficient set, then applies a scale and
 * offset from WorkingModes for channel 0 A or channel 1 A; the setter reverses that before
 * encoding. The channel choice is repeated in scaleFactor, offsetFactor and unitName, and
 * ValueString joins the scaled target, its unit and the enable state.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Model for 2970 commands which contain a target and enable
    /// </summary>
	[System.ComponentModel.TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen2970TargetRegModel : RegisterModelBase
	{
		public Obderen2970TargetRegModel(string regName, FieldValuePair fvp)
		    : base(regName, fvp, calcFields())
		{
		}

		#region destinations
		[PropertyValueDisplayedAs("(0x1) Enable", "(0x0) Disable")]
        [Description("")]
        [PropertyFeel("checkbox")]
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool enable {
			get {
				// Reads the single bit defined in the static constructor, bit 15.
				return _fieldEnable.GetValueAsBool(dataValue);
			}
			set {
                _fieldEnable.SetValueAsBool(dataValue, value);
            }
		}

        [Description("Target Value")]
        [SortedProperty(2)]
        public float Target {
            get {
                // The decoded value is mapped as direct × scale + offset, so with scale 1 and
                // offset 0 the Direct value is shown unchanged. Reading this for a command the
                // lookups don't know throws InvalidOperationException.
                float target = (float)(CltDirectModeConverter.DirectConvertToFloat(
                                            dataValue.WordValue.EntireWord,
                                            coefs.M,
                                            coefs.B,
                                            coefs.R,
                                            coefs.TwosComp,
                                            coefs.ValueMask) * scaleFactor + offsetFactor);
                return target;
			}
            set {
                // Inverse of the getter: subtract the offset, divide by the scale, then encode;
                // with scale 2 and offset 0.5, entering 2.9 encodes 1.2. Only _fieldTarget is set;
                // _fieldEnable is not touched here.
                ushort obderen2874Val = CltDirectModeConverter.DirectConvertFromFloat((float)(((value - offsetFactor)/ scaleFactor)),
                                    coefs.M,
                                    coefs.B,
                                    coefs.R,
                                    coefs.TwosComp,
                                    coefs.ValueMask);
                _fieldTarget.SetValue(this.dataValue, obderen2874Val);
            }
        }
        #endregion


        public override string ValueString
		{
			get
			{
				// Produces text shaped like "1.2 <unit>∇, Enabled", with the ∇ appearing only when
				// scaled is true.
				return $"{Target} {unitName}{(scaled ? "∇" : "")}, {(enable ? "Enabled" : "Disabled")}";
			}
		}

        private CltPmbusCommand.DirectCoefficients coefs
        {
            get
            {
                // Unlike in the limit model, the coefficients don't come from the command, so
                // every servo command handled here shares them.
                return CltPmbusCommand.Coefficients.Obderen2970.Vout;

            }
        }

        private double scaleFactor
        {
            get
            {
                // The 2970 channel 0 A servo and the VOUT1 servo command both use the channel 0 A
                // factors, while the channel 1 A servo and VOUT2 use the channel 1 A factors.
                if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_A_SERVO_OBDEREN2970) || //for 2970
                    _fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT1_SERVO_LTM4708)) //for 4708
                {
                    return _fvp.WorkingModes.Obderen2970_Ch0AScaleFactor;
                }
                if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_A_SERVO_OBDEREN2970) ||
                    _fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT2_SERVO_LTM4708))
                {
                    return _fvp.WorkingModes.Obderen2970_Ch1AScaleFactor;
                }
                // There is no fallback: any other command throws, which also makes Target,
                // ValueString and scaled throw for it.
                throw new InvalidOperationException();
            }
        }

        private double offsetFactor
        {
            get
            {
                if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_A_SERVO_OBDEREN2970) || //for 2970
                    _fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT1_SERVO_LTM4708)) //for 4708
                {
                    return _fvp.WorkingModes.Obderen2970_Ch0AOffsetFactor;
                }
                if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_A_SERVO_OBDEREN2970) ||
                    _fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT2_SERVO_LTM4708))
                {
                    return _fvp.WorkingModes.Obderen2970_Ch1AOffsetFactor;
                }
                // Uses the same two groups as scaleFactor and throws the same exception for
                // anything else.
                throw new InvalidOperationException();
            }
        }

		private string unitName
		{
			get
			{
                // "DEFAULT" permits CONST_AS_DEFAULT feature to work as intended.
                // Currently, the "Voltage" default is not used for housekeeping channels, since they
                // _always_ have a unit specified when used with the CONST_AS_DEFAULT feature.
                // If we one day support mixed voltage/current ranges, then
                // maybe we'll want to specify a default when specifying "VOLTAGE".
                if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_A_SERVO_OBDEREN2970) || //for 2970
                    _fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT1_SERVO_LTM4708)) //for 4708
                {
                    return _fvp.WorkingModes.Obderen2970_Ch0AUnitName;
                }
                if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_A_SERVO_OBDEREN2970) ||
                    _fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT2_SERVO_LTM4708))
                {
                    return _fvp.WorkingModes.Obderen2970_Ch1AUnitName;
                }
                // Unlike the limit model, there is no "DEFAULT" fallback here; an unknown command
                // throws.
                throw new InvalidOperationException();
            }
        }

        private bool scaled
		{
			// Because the three lookups have no fallback, this property never returns for commands
			// outside the two servo pairs.
			get { return scaleFactor != 1 || offsetFactor != 0 || unitName != "DEFAULT"; }
		}

		#region static

        private static FieldDef[] _fieldDefs;
		static FieldDef[] calcFields()
		{
			_fieldDefs = new FieldDef[]
			{
				_fieldEnable, _fieldTarget
			};
			return _fieldDefs;
		}

		static FieldDef _fieldEnable;
		static FieldDef _fieldTarget; //Direct Mode (Section 7.4.1)

		static Obderen2970TargetRegModel()
		{
			// Bit 15 is one bit wide, and the target fills bits 14..0 below it.
			_fieldEnable = new FieldDef(15, 1);

			_fieldTarget = new FieldDef(14, 15);
		}
		#endregion
	}
}
