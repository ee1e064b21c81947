/*
 * Sets how the Lt7182s PWM mode register fields are presented without changing how they are
 * stored. Each of the seven overridden properties forwards get and set unchanged to
 * Lt718xMfrPwmModeRegModel, so a value written through this class reads back exactly as the base
 * class keeps it. The overrides exist only to carry display attributes. The SortedProperty ranks 1
 * through 7 put EA_GM first and PWM_MODE last.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;


using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// HexFieldsRegConverter is the attached type converter, the same one the channel config and
    /// fault propagate register models use.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Lt7182sMfrPwmModeRegModel : Lt718xMfrPwmModeRegModel
    {
        /// <summary>
        /// Takes the same FieldValuePair as the base and declares no state of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lt7182sMfrPwmModeRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        /// <summary>
        /// PropertyValueDisplayedAs pairs each eEA_GM value, GM0 through GM7, with a label that
        /// starts with its hex code; for example, GM3 appears as the text beginning "0x3".
        /// </summary>
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(true,
            eEA_GM.GM0, "0x0 (37.5 uS / 150 uS)",
            eEA_GM.GM1, "0x1 (75 uS / 300 uS)",
            eEA_GM.GM2, "0x2 (112.5 uS / 450 uS)",
            eEA_GM.GM3, "0x3 (150 uS / 600 uS)",
            eEA_GM.GM4, "0x4 (187.5 uS / 750 uS)",
            eEA_GM.GM5, "0x5 (225 uS / 900 uS)",
            eEA_GM.GM6, "0x6 (262.5 uS / 1.05 mS)",
            eEA_GM.GM7, "0x7 (300 uS / 1.2 mS)")]
        public override eEA_GM EA_GM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.EA_GM;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value goes straight to the base setter with no check here, so whatever the
                // base setter does with an out-of-range value also applies through this class.
                base.EA_GM = value;
            }
        }


        /// <summary>
        /// Only four valley current limit codes, Limit0 to Limit3, get labels, and each label
        /// starts with that code's hex value.
        /// </summary>
        [SortedProperty(2)]
        [PropertyValueDisplayedAs(true,
            eValleyCurrentLimit.Limit0,
            "0x0 (+3.00 A / -2.30 A)",
            eValleyCurrentLimit.Limit1, "0x1 (+4.50 A / -3.40 A)",
            eValleyCurrentLimit.Limit2, "0x2 (+6.50 A / -4.00 A)",
            eValleyCurrentLimit.Limit3, "0x3 (+8.50 A / -4.25 A)")]
        public override eValleyCurrentLimit VALLEY_CURRENT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.VALLEY_CURRENT_LIMIT;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.VALLEY_CURRENT_LIMIT = value;
            }
        }


        /// <summary>
        /// The eight eInternalCompC values C0 to C7 are labelled in order with hex codes 0x0 to
        /// 0x7.
        /// </summary>
        [PropertyValueDisplayedAs(true,
            eInternalCompC.C0, "0x0 (10 pF)",
            eInternalCompC.C1, "0x1 (20 pF)",
            eInternalCompC.C2, "0x2 (30 pF)",
            eInternalCompC.C3, "0x3 (40 pF)",
            eInternalCompC.C4, "0x4 (50 pF)",
            eInternalCompC.C5, "0x5 (60 pF)",
            eInternalCompC.C6, "0x6 (70 pF)",
            eInternalCompC.C7, "0x7 (80 pF)")]
        [SortedProperty(3)]
        public override eInternalCompC INTERNAL_COMP_C_VALUE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.INTERNAL_COMP_C_VALUE;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.INTERNAL_COMP_C_VALUE = value;
            }
        }
        /// <summary>
        /// Labels for eInternalCompR follow the same pattern, with R0 to R7 mapping to hex codes
        /// 0x0 to 0x7.
        /// </summary>
        [PropertyValueDisplayedAs(true,
            eInternalCompR.R0, "0x0 (5 kOhm)",
            eInternalCompR.R1, "0x1 (10 kOhm)",
            eInternalCompR.R2, "0x2 (20 kOhm)",
            eInternalCompR.R3, "0x3 (40 kOhm)",
            eInternalCompR.R4, "0x4 (60 kOhm)",
            eInternalCompR.R5, "0x5 (80 kOhm)",
            eInternalCompR.R6, "0x6 (100 kOhm)",
            eInternalCompR.R7, "0x7 (120 kOhm)")]
        [SortedProperty(4)]
        public override eInternalCompR INTERNAL_COMP_R_VALUE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.INTERNAL_COMP_R_VALUE;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.INTERNAL_COMP_R_VALUE = value;
            }
        }

        /// <summary>
        /// This field and the two after it carry no PropertyValueDisplayedAs labels of their own
        /// here; only their sort rank is set.
        /// </summary>
        [SortedProperty(5)]
        public override eUseForceContinuousDuringToffFall USE_FORCE_CONTINUOUS_DURING_TOFF_FALL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.USE_FORCE_CONTINUOUS_DURING_TOFF_FALL;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.USE_FORCE_CONTINUOUS_DURING_TOFF_FALL = value;
            }
        }

        [SortedProperty(6)]
        public override eEnableLowVoutMode ENABLE_LOW_VOUT_MODE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ENABLE_LOW_VOUT_MODE;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ENABLE_LOW_VOUT_MODE = value;
            }
        }

        [SortedProperty(7)]
        public override ePwmMode PWM_MODE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.PWM_MODE;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.PWM_MODE = value;
            }
        }
    }
}
