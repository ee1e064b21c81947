/*
 * Decodes the one-byte VOUT_MODE register into scale, format and exponent fields for a property
 * grid, shown read-only. Static FieldDefs locate each field in the byte, and the properties read
 * and write through them. ValueString joins the decoded fields into one summary line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class VoutModeRegModel : RegisterModelByteBase
    {
        /// <summary>
        /// The register name is the PMBus command's name, or null when fvp is null; no field list
        /// is passed to the base.
        /// </summary>
        public VoutModeRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        /// <summary>
        /// These are shared by all instances and set once by the static constructor; only the data
        /// byte differs per instance.
        /// </summary>
        private static FieldDef _scale, _format, _exponent;
        private static FieldDef[] _fieldDefinitions;
        private string _valueString;

        /// <summary>
        /// The display strings begin with the raw bit value, so the grid shows both the code and
        /// its meaning.
        /// </summary>
        public enum eScale
        {
            [PropertyValueDisplayedAs("0b: Absolute")]
            Absolute = 0,
            [PropertyValueDisplayedAs("1b: Relative")]
            Relative = 1
        }

        public enum eFormat
        {
            [PropertyValueDisplayedAs("00b: Linear")]
            Linear = 0,
            [PropertyValueDisplayedAs("01b: VID")]
            VID = 1,
            [PropertyValueDisplayedAs("10b: Direct")]
            Direct = 2,
            [PropertyValueDisplayedAs("11b: IEEE Half Precision Floating Point")]
            IEEE_HalfFloat = 3
        }

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(1)]
        public eScale scale { get => _scale.GetValueAsEnum<eScale>(dataValue); set => _scale.SetValueAsEnum(dataValue, value); }

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(2)]
        public eFormat format { get => _format.GetValueAsEnum<eFormat>(dataValue); set => _format.SetValueAsEnum(dataValue, value); }

        /// <summary>
        /// Read from the low five bits as a signed value; VID format reinterprets those bits in
        /// ValueString.
        /// </summary>
        [SortedProperty(3)]
        public sbyte exponent { get => _exponent.GetValueAsSignedByte(dataValue); set => _exponent.SetValueAsSignedByte(dataValue, value); }

        public override string ValueString
        {
            get
            {
                List<string> parts = new List<string>();
                parts.Add(this.scale.ToString());
                // Scale always comes first. Example: absolute, linear, exponent -9 gives
                // "Absolute, Linear, N = -9".
                switch (this.format)
                {
                    case eFormat.Linear:
                        parts.Add(this.format.ToString());
                        parts.Add($"N = {this.exponent}");
                        break;
                    case eFormat.VID:
                        parts.Add(this.format.ToString());
                        // Masking with 0x1F keeps just the five field bits as a value from 0 to
                        // 31.
                        parts.Add($"N = {this.exponent & 0x1F}");
                        break;
                    case eFormat.Direct:
                        parts.Add(this.format.ToString());
                        break; //no additional fields
                    case eFormat.IEEE_HalfFloat:
                        // The format name is replaced, e.g. "Relative, no exponent".
                        parts.Add("no exponent");                        
                        break;
                }

                return String.Join(", ", parts);
            }
        }

        /// <summary>
        /// Used to disable editing of the register fields
        /// </summary>
        public override bool EnableProperty(string propertyName)
        {
            // Returns false for every property name, so scale, format and exponent are all
            // read-only in the grid.
            return false;
        }

        #region Build Field Definitions
        private static FieldDef[] buildFieldDefinitions()
        {
            // Order is scale, format, exponent; the static constructor has already filled these
            // fields before any static member runs.
            _fieldDefinitions = new FieldDef[]{_scale,_format,_exponent};
            return _fieldDefinitions;
        }

        //VOUT_MODE
        //bit 7 = scale = {0: absolute scale, 1: relative scale}
        //bits 6:5 = format = {00b: linear, 01b: VID, 10b: direct, 11b: IEEE half-precision float}
        //bits 0:4 meaning depends on format
        static VoutModeRegModel()
        {
            // FieldDef takes the highest bit and the width: (7,1) is bit 7, (6,2) is bits 6:5, and
            // (4,5) is bits 4:0.
            _scale = new FieldDef((byte)7, 1);
            _format = new FieldDef((byte)6, 2);
            _exponent = new FieldDef((byte)4, 5);
        }
        #endregion
    }
}
