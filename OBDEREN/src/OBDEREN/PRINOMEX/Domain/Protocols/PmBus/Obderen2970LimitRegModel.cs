/*
 * Models a 16-bit over- or undervoltage limit word whose low 15 bits hold a Direct-format target
 * and whose top bit is reserved. Target decodes the word with the coefficients of the command in
 * Fvp, then applies a per-channel scale and offset from WorkingModes; the setter undoes those
 * steps before encoding. scaleFactor, offsetFactor and unitName each pick the channel the same
 * way, pairing a channel's OV and UV commands, and ValueString combines them with the decoded
 * target.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[System.ComponentModel.TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen2970LimitRegModel : RegisterModelBase
	{
		public Obderen2970LimitRegModel(string regName, FieldValuePair fvp)
		    : base(regName, fvp, calcFields())
		{
		}

        #region destinations
        [Description("RESERVED")]
        [SortedProperty(1)]
        public string RESERVED15 { get { 
            // Shows the first digit of the four-digit hex form of the whole word, which covers
            // bits 15..12; raw 0x8ABC gives "0x8".
            return "0x" + dataValue.RawUShortVal.ToString("X4").Substring(0,1); } }

        [SortedProperty(2)]
        [Description("Target Value")]
        public float Target
        {
            get
            {
                var directCoefs = Fvp.PmbusCommand.DirectCoefs;
                // The entire word and the command's ValueMask go to the converter, and its result
                // is mapped as direct × scale + offset, so direct 1.2 with scale 2 and offset 0.5
                // reads 2.9.
                var val = CltDirectModeConverter.DirectConvertToFloat(dataValue.WordValue.EntireWord, directCoefs.M,
                    directCoefs.B, directCoefs.R, directCoefs.TwosComp, directCoefs.ValueMask) * scaleFactor + offsetFactor;
                return (float)val;
            }
            set
            {
                var directCoefs = Fvp.PmbusCommand.DirectCoefs;
                // Undoes the getter's mapping before encoding: with scale 2 and offset 0.5,
                // entering 2.9 encodes 1.2. Only _fieldTarget is set here, not _fieldReserved.
                var obderen2874Val = CltDirectModeConverter.DirectConvertFromFloat(
                    (float)((value - offsetFactor) / scaleFactor),
                    directCoefs.M, directCoefs.B, directCoefs.R, directCoefs.TwosComp, directCoefs.ValueMask);
                _fieldTarget.SetValue(this.dataValue, obderen2874Val);
            }
        }

		public override string ValueString
		{
			// The ∇ marks a value shown with a channel scale, offset or unit name taken from
			// WorkingModes.
			get { return $"{Target} {unitName}{(scaled?"∇":"")}";  }
		}
		#endregion

		private double scaleFactor
		{
			get
			{
				double scaleFactor = 1;
				// The OV and UV limits of the same channel share one scale factor; any command
				// outside these eight keeps 1, so Target then shows the unscaled Direct value.
				if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_A_OV_OBDEREN2970)
				    || _fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_A_UV_OBDEREN2970))
				{
					scaleFactor = _fvp.WorkingModes.Obderen2970_Ch0AScaleFactor;
				}
				else if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_B_OV_OBDEREN2970)
				         || _fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_B_UV_OBDEREN2970))
				{
					scaleFactor = _fvp.WorkingModes.Obderen2970_Ch0BScaleFactor;
				}
				else if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_A_OV_OBDEREN2970)
				         || _fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_A_UV_OBDEREN2970))
				{
					scaleFactor = _fvp.WorkingModes.Obderen2970_Ch1AScaleFactor;
				}
				else if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_B_OV_OBDEREN2970)
				         || _fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_B_UV_OBDEREN2970))
				{
					scaleFactor = _fvp.WorkingModes.Obderen2970_Ch1BScaleFactor;
				}

				return scaleFactor;
			}
		}

		private double offsetFactor
		{
			get
			{
				// Uses the same channel choice as scaleFactor; commands outside the eight get an
				// offset of 0.
				double offsetFactor = 0;
				if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_A_OV_OBDEREN2970)
				    || _fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_A_UV_OBDEREN2970))
				{
					offsetFactor = _fvp.WorkingModes.Obderen2970_Ch0AOffsetFactor;
				}
				else if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_B_OV_OBDEREN2970) ||
				         _fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_B_UV_OBDEREN2970))
				{
					offsetFactor = _fvp.WorkingModes.Obderen2970_Ch0BOffsetFactor;
				}
				else if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_A_OV_OBDEREN2970)
				         || _fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_A_UV_OBDEREN2970))
				{
					offsetFactor = _fvp.WorkingModes.Obderen2970_Ch1AOffsetFactor;
				}
				else if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_B_OV_OBDEREN2970) ||
				         _fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_B_UV_OBDEREN2970))
				{
					offsetFactor = _fvp.WorkingModes.Obderen2970_Ch1BOffsetFactor;
				}

				return offsetFactor;
			}

		}

		private string unitName
		{
			get
			{
                // DEFAULT permits CONST_AS_DEFAULT feature to work as intended.
                // Currently, the "Voltage" default is not used for housekeeping channels, since they
                // _always_ have a unit specified when used with the CONST_AS_DEFAULT feature.
                // If we one day support mixed voltage/current ranges, then
                // maybe we'll want to specify a default when specifying "VOLTAGE".
                string unitName = "DEFAULT";
				// Commands outside the eight keep "DEFAULT", which scaled treats as no unit
				// override.
				if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_A_OV_OBDEREN2970)
				    || _fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_A_UV_OBDEREN2970))
				{
					unitName = _fvp.WorkingModes.Obderen2970_Ch0AUnitName;
				}
				else if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_B_OV_OBDEREN2970) ||
				         _fvp.PmbusCommand.Equals(CltPmbusCommand.CH0_B_UV_OBDEREN2970))
				{
					unitName = _fvp.WorkingModes.Obderen2970_Ch0BUnitName;
				}
				else if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_A_OV_OBDEREN2970)
				         || _fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_A_UV_OBDEREN2970))
				{
					unitName = _fvp.WorkingModes.Obderen2970_Ch1AUnitName;
				}
				else if (_fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_B_OV_OBDEREN2970) ||
				         _fvp.PmbusCommand.Equals(CltPmbusCommand.CH1_B_UV_OBDEREN2970))
				{
					unitName = _fvp.WorkingModes.Obderen2970_Ch1BUnitName;
				}

				return unitName;
			}
		}

		private bool scaled
		{
			// All three lookups are evaluated here, so changing any one of a channel's
			// WorkingModes entries is enough to add the ∇ marker.
			get { return scaleFactor != 1 || offsetFactor != 0 || unitName != "DEFAULT"; }
		}


        #region static

        private static FieldDef[] _fieldDefs;
		static FieldDef[] calcFields()
		{
			_fieldDefs = new FieldDef[]
			{
				_fieldReserved, _fieldTarget
			};
			return _fieldDefs;
		}

		static FieldDef _fieldReserved;
		static FieldDef _fieldTarget; //Direct Mode (Section 7.4.1)

		static Obderen2970LimitRegModel()
		{
            // Bit 15 is one bit wide; the target below it spans 15 bits starting at bit 14,
            // covering bits 14..0.
            _fieldReserved = new FieldDef(15, 1);

            _fieldTarget = new FieldDef(14, 15);
        }
        #endregion

    }
}
