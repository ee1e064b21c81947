/*
 * Presents one 16-bit register as two GPI input configurations, so that a property grid can edit
 * it and a one-line summary can describe it. Each property reads or writes its bit field in the
 * inherited dataValue through a static FieldDef. Changing an input's assignment also clears that
 * input's GPIO mapping and MR response when the new assignment cannot use them. ValueString and
 * the CanMaptoGpio properties run the raw bits through the same helpers, so a stale mapping left
 * in loaded data is still shown as N/A.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof (HexFieldsRegConverter))]
    public class Obderen2936GpiConfigRegModel : RegisterModelBase
    {
        /// <summary>
        /// Passes the command name, or null when fvp is null, together with a null FieldDef array,
        /// to the base constructor.
        /// </summary>
        public Obderen2936GpiConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
        {
        }

        #region Types

        /// <summary>
        /// Values 0 to 7 cover every pattern of a 3-bit field. Values 5 and 7 carry PropertyHide,
        /// so the grid does not offer them, but a register read from hardware can still hold them
        /// and the switches below handle both.
        /// </summary>
        public enum eGpiAssignmentAndPolarity
        {
            [PropertyValueDisplayedAs("(3'b 000) Manual Reset (MR, active low, 15uA pull-up)")] MR_ActiveLow = 0,
            [PropertyValueDisplayedAs("(3'b 001) Reserved)")] Reserved = 1,
            [PropertyValueDisplayedAs("(3'b 010) Margin (active low, 15uA pull-up.  OV/UV inhibited.)")] Margin_ActiveLow = 2,
            [PropertyValueDisplayedAs("(3'b 011) UV Disable (active low, 15uA pull-up.  UV inhibited)")] UVDis_ActiveLow = 3,
            [PropertyValueDisplayedAs("(3'b 100) Write Protect (active low)")] WriteProtect = 4,
            [PropertyValueDisplayedAs("(3'b 101) AUXC, positive input on GPI")] [PropertyHide] AuxCPositiveInput2 = 5,
            [PropertyValueDisplayedAs("(3'b 110) AUXC, negative input on GPI")] AuxCNegativeInput1 = 6,
            [PropertyValueDisplayedAs("(3'b 111) AUXC, negative input on GPI")] [PropertyHide] AuxCNegativeInput2 = 7,
        }

        /// <summary>
        /// Each bit of a 3-bit mapping field is one GPIO target. The field can hold any
        /// combination, and 0 means no mapping.
        /// </summary>
        [Flags]
        public enum eGpioMap
        {
            Gpio1 = (1 << 0),
            Gpio2 = (1 << 1),
            Gpio3 = (1 << 2)
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Built by the static constructor from the static FieldDef fields below.
        /// </summary>
        private static readonly FieldDef[] _fieldDefs;

        /// <summary>
        /// Going by the Description ranges (b[13:11] for (13,3), b[14] for (14,1)), the first
        /// argument is the field's top bit and the second is its width. Bits 15 and 7 are the two
        /// one-bit reserved fields.
        /// </summary>
        private static FieldDef fieldReserved15 = new FieldDef(15, 1);
        private static FieldDef fieldGpi2MRResponse = new FieldDef(14, 1);
        private static FieldDef fieldGpi2AssignmentAndPolarity = new FieldDef(13, 3);
        private static FieldDef fieldGpi2Mapping = new FieldDef(10, 3);
        private static FieldDef fieldGpi1Mapping = new FieldDef(2, 3);
        private static FieldDef fieldReserved7 = new FieldDef(7, 1);
        private static FieldDef fieldGpi1MRResponse = new FieldDef(6, 1);
        private static FieldDef fieldGpi1AssignmentAndPolarity = new FieldDef(5, 3);

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen2936GpiConfigRegModel()
        {
            // Static field initializers run before the static constructor body, so every FieldDef
            // placed in this array is already built.
            _fieldDefs = new[]
            {
                fieldReserved15,
                fieldGpi2MRResponse,
                fieldGpi2AssignmentAndPolarity,
                fieldGpi2Mapping,
                fieldReserved7,
                fieldGpi1MRResponse,
                fieldGpi1AssignmentAndPolarity,
                fieldGpi1Mapping,
            };
        }

        /// <summary>
        /// Sums every bit from 0 to 14 except bit 7, which is 0x7F7F. Bits 15 and 7, the reserved
        /// fields, are left out of verification.
        /// </summary>
        public override ulong VerificationMask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (1UL << 14) + (1UL << 13) + (1UL << 12) + (1UL << 11) + (1UL << 10) + (1UL << 9) + (1UL << 8) + (1UL << 6) + (1UL << 5) + (1UL << 4) + (1UL << 3) + (1UL << 2) + (1UL << 1) + (1UL << 0); }
        }

        /// <summary>
        /// An empty, disabled string property. With SortedProperty 10 it works as a heading above
        /// the GPI1 properties, which are sorted 11 to 13.
        /// </summary>
        [PropertyDisable]
        [DisplayName("GPI1 Configuration")]
        [PropertyHeightMultiplier(1)]
        [SortedProperty(10)]
        public string SEP2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Empty; }
        }

        [PropertyFeel("checkbox")]
        [DisplayName("gpi1_mr_response")]
        [Description("b[6] 'GPI1 MR response': If the input is MR configured, 1= CLEAR_HISTORY response. Factory default 00.")]
        [PropertyValueDisplayedAs(
            "(1'b 1) Enable CLEAR_HISTORY response when GPI1 is configured as MR",
            "(1'b 0) Disable CLEAR_HISTORY response for GPI1"
        )]
        [SortedProperty(12)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool Gpi1MRResponse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldGpi1MRResponse.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldGpi1MRResponse.SetValueAsBool(dataValue, value); }
        }


        [SortedProperty(11)]
        [DisplayName("gpi1_config")]
        [Description("b[5:3] 'GPI1 Assignment and polarity': 000=MR (active low), 001=WD (active low, factory default), 010=MARGIN (active low), 011=UVDIS (active low), 100&101=AUXC, \r\npositive input on GPI, 110&111=AUXC, negative input on GPI")]
        public eGpiAssignmentAndPolarity Gpi1AssignmentAndPolarity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldGpi1AssignmentAndPolarity.GetValueAsEnum<eGpiAssignmentAndPolarity>(dataValue); }
            // The assignment is written first because Gpi1CanMaptoGpio reads it back from
            // dataValue. Example: changing from MR to WriteProtect clears the mapping bits and the
            // MR response bit.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                fieldGpi1AssignmentAndPolarity.SetValueAsEnum(dataValue, value);
                if (!Gpi1CanMaptoGpio)
                {
                    // Writing through the Gpi1Mapping property, not the field, keeps every change
                    // to those bits in one place.
                    Gpi1Mapping = 0;
                }
                // The MR response only has meaning for MR inputs, so any other assignment forces
                // it to false.
                if (!gpiCanClearHistory(value))
                {
                    Gpi1MRResponse = false;
                }
            }
        }

        [DisplayName("gpi1_mapping")]
        [Description("b[7] 'Map GPIO1 Input to GPIO3': If b[7]=1, map GPIO1 input to GPIO3")]
        [PropertyValueDisplayedAs(true,
            eGpioMap.Gpio1, "GPI1 -> GPIO1",
            eGpioMap.Gpio2, "GPI1 -> GPIO2",
            eGpioMap.Gpio3, "GPI1 -> GPIO3")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(13)]
        public eGpioMap Gpi1Mapping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldGpi1Mapping.GetValueAsEnum<eGpioMap>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldGpi1Mapping.SetValueAsEnum(dataValue, value); }
        }


        /// <summary>
        /// The matching heading for GPI2, placed before its properties, which are sorted 21 to 23.
        /// </summary>
        [PropertyDisable]
        [PropertyHeightMultiplier(1)]
        [DisplayName("GPI2 Configuration")]
        [SortedProperty(20)]
        public string SEP1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Empty; }
        }

        [DisplayName("gpi2_config")]
        [Description("b[13:11] 'GPI2 Assignment and polarity': 000=MR (active low), 001=WD (active low, factory default), 010=MARGIN (active low), 011=UVDIS (active low), 100&101=AUXC, \r\npositive input on GPI, 110&111=AUXC, negative input on GPI")]
        [SortedProperty(21)]
        public eGpiAssignmentAndPolarity Gpi2AssignmentAndPolarity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldGpi2AssignmentAndPolarity.GetValueAsEnum<eGpiAssignmentAndPolarity>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Follows the same order and clean-up as the GPI1 setter, applied to the GPI2
                // fields.
                fieldGpi2AssignmentAndPolarity.SetValueAsEnum(dataValue, value);
                if (!Gpi2CanMaptoGpio)
                {
                    Gpi2Mapping = 0;
                }
                if (!gpiCanClearHistory(value))
                {
                    Gpi2MRResponse = false;
                }
            }
        }

        [SortedProperty(22)]
        [DisplayName("gpi2_mr_response")]
        [Description("b[14] 'GPI2 MR response': If the input is MR configured, 1= CLEAR_HISTORY response. Factory default 00.")]
        [PropertyValueDisplayedAs(
            "(1'b 1) Enable CLEAR_HISTORY response when GPI2 is configured as MR",
            "(1'b 0) Disable CLEAR_HISTORY response for GPI2"
        )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool Gpi2MRResponse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldGpi2MRResponse.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldGpi2MRResponse.SetValueAsBool(dataValue, value); }
        }

        [DisplayName("gpi2_mapping")]
        [Description("b[7] 'Map GPIO1 Input to GPIO3': If b[7]=1, map GPIO1 input to GPIO3")]
        [PropertyValueDisplayedAs(true, 
            eGpioMap.Gpio1, "GPI2 -> GPIO1",
            eGpioMap.Gpio2, "GPI2 -> GPIO2",
            eGpioMap.Gpio3, "GPI2 -> GPIO3")]        
        [PropertyFeel("checkbox")]
        [SortedProperty(23)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public eGpioMap Gpi2Mapping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldGpi2Mapping.GetValueAsEnum<eGpioMap>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldGpi2Mapping.SetValueAsEnum(dataValue, value); }
        }

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // GPI1
                string gpi1HwType = gpiTypeStringBrief(Gpi1AssignmentAndPolarity);
                // The Clear History tag is added only while the input is MR. A response bit left
                // set under another assignment is not reported.
                if (Gpi1AssignmentAndPolarity == eGpiAssignmentAndPolarity.MR_ActiveLow && Gpi1MRResponse) gpi1HwType += " [Clear History]";

                // GPI2
                string gpi2HwType = gpiTypeStringBrief(Gpi2AssignmentAndPolarity);
                if (Gpi2AssignmentAndPolarity == eGpiAssignmentAndPolarity.MR_ActiveLow && Gpi2MRResponse) gpi2HwType += " [Clear History]";

                // GPIO mapping
                string gpi1Mapping = "N/A"; 
                string gpi2Mapping = "N/A";
                // One list is shared by both inputs, so it must be cleared between them.
                List<string> gpios = new List<string>();
                if (Gpi1Mapping != 0 && Gpi1CanMaptoGpio)
                {
                    gpi1Mapping = "GP";
                    if ((Gpi1Mapping & eGpioMap.Gpio1) != 0) gpios.Add("1");
                    if ((Gpi1Mapping & eGpioMap.Gpio2) != 0) gpios.Add("2");
                    if ((Gpi1Mapping & eGpioMap.Gpio3) != 0) gpios.Add("3");
                    // "GP" plus "IO#1,3" gives "GPIO#1,3". Example: GPI1 as MR with response on,
                    // mapped to Gpio1|Gpio3, and GPI2 as WriteProtect give "GPI1(MR [Clear
                    // History]/GPIO#1,3), GPI2(WP/N/A)".
                    gpi1Mapping += string.Format("IO#{0}", string.Join(",", gpios.ToArray()));
                }
                // Without this, GPI2's list would also hold GPI1's GPIO numbers.
                gpios.Clear();
                if (Gpi2Mapping != 0 && Gpi2CanMaptoGpio)
                {
                    gpi2Mapping = "GP";
                    if ((Gpi2Mapping & eGpioMap.Gpio1) != 0) gpios.Add("1");
                    if ((Gpi2Mapping & eGpioMap.Gpio2) != 0) gpios.Add("2");
                    if ((Gpi2Mapping & eGpioMap.Gpio3) != 0) gpios.Add("3");
                    gpi2Mapping += string.Format("IO#{0}", string.Join(",", gpios.ToArray()));
                }

                return
                    string.Format
                        ("GPI1({0}/{1}), GPI2({2}/{3})",
                            gpi1HwType,
                            gpi1Mapping,
                            gpi2HwType,
                            gpi2Mapping
                        );
            }
        }

        /// <summary>
        /// Hidden from the grid. It is read by the GPI2 setter and by ValueString to decide whether
        /// the mapping bits apply.
        /// </summary>
        [Browsable(false)]
        public bool Gpi2CanMaptoGpio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return canMapToGpio(Gpi2AssignmentAndPolarity); }
        }

        [Browsable(false)]
        public bool Gpi1CanMaptoGpio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return canMapToGpio(Gpi1AssignmentAndPolarity); }
        }

        #endregion

        #region Protected

        /// <summary>
        /// True only for MR_ActiveLow. The setters use it to decide whether the MR response bit may
        /// stay set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool gpiCanClearHistory(eGpiAssignmentAndPolarity val)
        {
            return (val == eGpiAssignmentAndPolarity.MR_ActiveLow);
        }

        /// <summary>
        /// Gives the short name used in ValueString. Reserved gives an empty string, so the summary
        /// reads "GPI1(/N/A)". Both negative AUXC values share one name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string gpiTypeStringBrief(eGpiAssignmentAndPolarity val)
        {
            switch (val)
            {
                case eGpiAssignmentAndPolarity.MR_ActiveLow:
                    return "MR";
                case eGpiAssignmentAndPolarity.Margin_ActiveLow:
                    return "MARGIN";
                case eGpiAssignmentAndPolarity.UVDis_ActiveLow:
                    return "UV_DIS";
                case eGpiAssignmentAndPolarity.WriteProtect:
                    return "WP";
                case eGpiAssignmentAndPolarity.AuxCPositiveInput2:
                    return "AUXC_POS_GPI";
                case eGpiAssignmentAndPolarity.AuxCNegativeInput1:
                    return "AUXC_NEG_GPI";
                case eGpiAssignmentAndPolarity.AuxCNegativeInput2:
                    return "AUXC_NEG_GPI";
                case eGpiAssignmentAndPolarity.Reserved:
                    return string.Empty;
                // Reached only by a value outside 0 to 7, which a 3-bit field read would not
                // normally produce. The exception then comes out of the ValueString getter.
                default:
                    throw new ArgumentOutOfRangeException("gpi assignment 'line polarity");
            }
        }

        /// <summary>
        /// Mapping is allowed for MR and for the three AUXC values, including the two that
        /// PropertyHide keeps out of the grid. Reserved, Margin, UV Disable and Write Protect
        /// return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool canMapToGpio(eGpiAssignmentAndPolarity val)
        {
            switch (val)
            {
                case eGpiAssignmentAndPolarity.MR_ActiveLow:
                case eGpiAssignmentAndPolarity.AuxCNegativeInput1:
                case eGpiAssignmentAndPolarity.AuxCNegativeInput2:
                case eGpiAssignmentAndPolarity.AuxCPositiveInput2:
                    return true;
            }
            return false;
        }

        #endregion
    }
}
