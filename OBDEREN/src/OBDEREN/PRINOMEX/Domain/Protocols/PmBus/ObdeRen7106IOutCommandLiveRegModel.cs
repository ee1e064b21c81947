/*
 * Models one PMBus register that holds a 7-bit signed DAC code, shown in a property grid as a
 * current in μA. Reads turn the code into μA through codeToMicroAmps, and typed text goes back
 * through ParseFrom and microAmpsToCode. Both directions scale by configGain, which depends on the
 * range held in _ioutRange. The static constructor builds the field layout, and calcFields hands
 * it to the base constructor.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Numerics;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class ObdeRen7106IOutCommandLiveRegModel : RegisterModelByteBase
    {
        public ObdeRen7106IOutCommandLiveRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Static Vars

        private static FieldDef[] _fieldDefs;
        private static FieldDef fieldIoutValue;

        #endregion

        #region Static Methods

        static ObdeRen7106IOutCommandLiveRegModel()
        {
            // The register's only field; codeToMicroAmps treats its value as seven bits, with bit
            // 6 as the sign.
            fieldIoutValue = new FieldDef(6, 7);
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new[] { fieldIoutValue };

            return _fieldDefs;
        }

        #endregion

        private I7106IOutRange _ioutRange;
        #region Public Properties

        [SortedProperty(2)]
        [DisplayName("IDAC Value (uA)")]
        public float IoutValue { get { return codeToMicroAmps((sbyte)fieldIoutValue.GetValue(dataValue)); } }

        [SortedProperty(3)]
        [DisplayName("iout_dac_code")]
        public string IOutDacCode { get { return string.Format("0x{0:X}", fieldIoutValue.GetValue(dataValue)); } }

        #endregion

        public override string ValueString { get { return string.Format("{0} μA", IoutValue); } }

        /// <summary>
        /// Codes per μA for the current range: 4 for LowRange, 1 for Nominal, 0.25 for HighRange;
        /// any other range throws NotImplementedException.
        /// </summary>
        private float configGain
        {
            get
            {
                float gain = 1;

                switch (_ioutRange.Range)
                {
                    case e7106IOutRange.LowRange:
                        gain = (float)3 + 1;
                        break;

                    case e7106IOutRange.Nominal:
                        gain = (float)0 + 1;
                        break;
                    case e7106IOutRange.HighRange:
                        gain = (float)1 / (3 + 1);
                        break;
                    default:
                        throw new NotImplementedException("unknown _ioutRange.Range");

                }

                return gain;
            }
        }


        #region Public Methods

        /// <summary>
        /// Returns null when the text does not parse as a float; a negative code is widened
        /// unchecked, so -1 becomes 0xFFFF.
        /// </summary>
        public override ushort? ParseFrom(string strVal)
        {
            ushort? ret = null;
            float floatVal = 0;
            if (float.TryParse(strVal, out floatVal))
            {
                sbyte bs = microAmpsToCode(floatVal);
                ret = (ushort)bs;
            }

            return ret;
        }

        /// <summary>
        /// Rounds μA times the gain, then clamps to the 7-bit signed range -64..63. In HighRange,
        /// 10 μA gives 2.5, which Math.Round takes to the even value 2; in Nominal, 100 μA clamps
        /// to 63.
        /// </summary>
        public sbyte microAmpsToCode(float microAmps)
        {
            double val = Math.Round((microAmps - 0) * configGain);

            if (val > 0)
            {
                val = Math.Min(63, val);
            }
            else
            {
                val = Math.Max(-64, val);
            }

            return (sbyte)val;
        }

        /// <summary>
        /// Copies bit 6 into bit 7 before dividing by the gain. For example, 0x7F becomes -1 and
        /// reads -0.25 μA in LowRange, while 0x3F reads 15.75 μA.
        /// </summary>
        public float codeToMicroAmps(sbyte code)
        {
            sbyte convertMe = (sbyte)(code & 0x7F); // clear sign bit for conversion

            if ((convertMe & 0x40) != 0) // double check sign bit value
            {
                convertMe = (sbyte)(convertMe | 0x80);
            }

            return (float)(convertMe / configGain + 0);
        }


        public override string ToString()
        {
            return string.Format("{0} \"{1}\"", dataValue.RawUShortVal, ValueString);
        }
        #endregion Methods


        /// <summary>
        /// Size of one code step: 0.25 μA in LowRange, 1 in Nominal, 4 in HighRange.
        /// </summary>
        private float getResolutionInMicroAmps()
        {
            return (1f / configGain);
        }
    }
}
