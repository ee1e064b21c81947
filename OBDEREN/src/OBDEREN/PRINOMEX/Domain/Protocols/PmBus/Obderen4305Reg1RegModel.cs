/*
 * Models register 1 as a byte with two checkbox properties for bits 7 and 6. Static FieldDefs are
 * set up in the static constructor, and calcFields gathers them for the base constructor. Each
 * property then reads and writes the base's dataValue through its FieldDef. Unlike register 0,
 * this model overrides VerificationMask and does not mark its properties with PropertyDisable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverterAttribute(typeof(HexFieldsByteRegConverter))]
    public class Obderen4305Reg1RegModel : RegisterModelBase
    {
        public Obderen4305Reg1RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        public override List<string> ExtraLtProdFields
        {
            get
            {
                return new List<string>(
                    new string[] { Const.REG_NOT_VERIFIABLE }
                    );
            }
        }

        /// <summary>
        /// 0xf0 is binary 1111 0000, selecting bits 7 through 4. Both modelled fields, at bits 7
        /// and 6, fall inside it.
        /// </summary>
        public override UInt64 VerificationMask
        {
            get
            {
                return 0xf0;
            }
        }


        // # Register 1: Configuration Parameters
        //*************************************************************************
        // | Bit    | Name                          | Default | Type |
        // | 7      | upstream_accelerators_enable  |         | R/WC |
        // | 6      | downstream_accelertors_enable |         | R/WC |
        // *************************************************************************
        private static FieldDef[] _fieldDefs;

        private static FieldDef fieldUpstreamAcceleratorsEnabled;//7
        [SortedProperty(1)]
        [PropertyValueDisplayedAs("(1'b 1) Upstream accelerators active", "(1'b 0) Upstream accelerators NOT active")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool upstream_accelerators_enable
        {
            // Reads bit 7 of dataValue as a bool. The setter writes the checkbox state back into
            // that bit.
            get { return fieldUpstreamAcceleratorsEnabled.GetValueAsBool(dataValue); }
            set { fieldUpstreamAcceleratorsEnabled.SetValueAsBool(dataValue, value); }
        }

        private static FieldDef fieldDownstreamAcceleratorsEnabled;//6
        [PropertyValueDisplayedAs("(1'b 1) Downstream accelerators active", "(1'b 0) Downstream accelerators NOT active")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        public bool downstream_accelertors_enable
        {
            // Same pattern for bit 6. The property keeps the table's spelling,
            // downstream_accelertors_enable, as its grid name.
            get { return fieldDownstreamAcceleratorsEnabled.GetValueAsBool(dataValue); }
            set { fieldDownstreamAcceleratorsEnabled.SetValueAsBool(dataValue, value); }
        }

        public override string ValueString
        {
            get
            {
                return $"{UShortVal:X2}h";
            }
        }


        /// <summary>
        /// Lists the two FieldDefs high bit first. Both are already set, because C# runs the static
        /// constructor before the instance constructor that calls this method.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldUpstreamAcceleratorsEnabled,
                fieldDownstreamAcceleratorsEnabled
            };
            return _fieldDefs;
        }

        /// <summary>
        /// Both fields are one bit wide, and bits 5 through 0 are not modelled.
        /// </summary>
        static Obderen4305Reg1RegModel()
        {
            fieldUpstreamAcceleratorsEnabled = new FieldDef(7, 1);
            fieldDownstreamAcceleratorsEnabled = new FieldDef(6, 1);

        }

    }

}
