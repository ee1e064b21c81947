/*
 * Models register 2 as a byte holding two checkbox bits and a two-bit timeout setting that the
 * grid shows as a list. The eTimeoutMode enum maps each raw timeout code to a named member with
 * its own display text. FieldDefs are created in the static constructor and handed to the base
 * through calcFields. The properties then read and write dataValue through them. VerificationMask
 * selects exactly the bits the table lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverterAttribute(typeof(HexFieldsByteRegConverter))]
    public class Obderen4305Reg2RegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp yields a null name. A non-null fvp must have a non-null PmbusCommand, or the
        /// name lookup throws.
        /// </summary>
        public Obderen4305Reg2RegModel(FieldValuePair fvp)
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
        /// 0x27 is binary 0010 0111. It selects bit 5 (0x20), bit 2 (0x04) and bits 1 and 0 (0x03),
        /// the bits the table gives for connection_requirement, mass_write_enable and timeout_mode.
        /// </summary>
        public override UInt64 VerificationMask
        {
            get
            {
                return 0x27;
            }
        }


        // # Register 2: Configuration Parameters
        //*************************************************************************
        // | Bit    | Name                          | Default | Type |
        // | 5      | connection_requirement        |         | R/WC |
        // | 2      | mass_write_enable             |         | R/WC |
        // | 0+1    | timeout_mode                            | R/WC |
        // *************************************************************************
        private static FieldDef[] _fieldDefs;

        private static FieldDef fieldConnectionRequirement;//5
        /// <summary>
        /// The true text means connect regardless of the downstream bus state. The false text means
        /// the downstream buses must be high first.
        /// </summary>
        [PropertyValueDisplayedAs("(1'b 1) connect regardless of downstream bus state", "(1'b 0) Downstream buses must be high to connect")]
        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool connection_requirement
        {
            get { return fieldConnectionRequirement.GetValueAsBool(dataValue); }
            set { fieldConnectionRequirement.SetValueAsBool(dataValue, value); }
        }

        private static FieldDef fieldMassWriteEnable;//2
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) enable mass write (default)", "(1'b 0) disable mass write")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(6)]
        public bool mass_write_enable
        {
            get { return fieldMassWriteEnable.GetValueAsBool(dataValue); }
            set { fieldMassWriteEnable.SetValueAsBool(dataValue, value); }
        }


        /// <summary>
        /// Two bits wide, so it holds codes 0 through 3, one for each eTimeoutMode member.
        /// </summary>
        private static FieldDef fieldTimeoutMode;//1,2
        [SortedProperty(7)]
        [PropertyFeel("list")]
        public eTimeoutMode timeout_mode
        {
            // GetValueAsEnum turns the raw two-bit code into an eTimeoutMode; for example, code 2
            // gives TimeoutAfter15Ms. The setter stores the member's code back into dataValue.
            get { return fieldTimeoutMode.GetValueAsEnum<eTimeoutMode>(dataValue); }
            set { fieldTimeoutMode.SetValueAsEnum<eTimeoutMode>(dataValue, value); }
        }

        /// <summary>
        /// The numeric values are the raw field codes, so renumbering a member changes what is read
        /// from and written to the register. Each display string begins with its code in binary.
        /// </summary>
        public enum eTimeoutMode
        {
            [PropertyValueDisplayedAs("(2'b 00) Timeout Disabled (default)")]
            TimeoutDisabled = 0,
            [PropertyValueDisplayedAs("(2'b 01) Timeout After 30ms")]
            TimeoutAfter30Ms = 1,
            [PropertyValueDisplayedAs("(2'b 10) Timeout After 15ms")]
            TimeoutAfter15Ms = 2,
            [PropertyValueDisplayedAs("(2'b 11) Timeout After 7.5ms")]
            TimeoutAfter7p5Ms = 3,
        }


        public override string ValueString
        {
            get
            {
                // Formats the value as at least two hex digits followed by "h". For example, 0x27
                // gives "27h".
                return $"{UShortVal:X2}h";
            }
        }


        /// <summary>
        /// Lists the three FieldDefs from bit 5 downward, matching the table order.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
                fieldConnectionRequirement,
                fieldMassWriteEnable,
                fieldTimeoutMode
            };
            return _fieldDefs;
        }

        /// <summary>
        /// FieldDef(1, 2) is the only field in these models wider than one bit. The single-bit
        /// fields use their table bit number as the first argument.
        /// </summary>
        static Obderen4305Reg2RegModel()
        {
            fieldConnectionRequirement = new FieldDef(5, 1);
            fieldMassWriteEnable = new FieldDef(2, 1);
            fieldTimeoutMode = new FieldDef(1, 2);
        }

    }

}
