/*
 * Exposes the bit fields of a 16-bit configuration word as seven enum-typed properties for display
 * and editing in a VisualHint SmartPropertyGrid. Each getter passes its static FieldDef to the
 * inherited getField and casts the result to its enum. Each setter casts the enum back to a byte
 * and hands it to setField with the same FieldDef. All state therefore lives in the word the base
 * class holds, and the properties share no fields of their own. The attributes set the grid order
 * (SortedProperty 1 to 7), a radio-button editor, and the label shown for each enum member.
 */
using System;
using System.Collections.Generic;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltPwmModeLt7182SDataValue : WordDataValueBase, System.Runtime.Serialization.ISerializable
    {

        #region public enums
        /// <summary>
        /// Members are declared in field-value order, so each ordinal (0 to 7) is the raw value of
        /// the three-bit field. The eight members fill that field exactly. Reordering or inserting
        /// members would change which bits the setter writes.
        /// </summary>
        public enum eEA_GM
        {
            GM_37P5_150P0,
            GM_75P0_300P0,
            GM_112P5_450P0,
            GM_150P0_600P0,
            GM_187P5_750P0,
            GM_225P0_900P0,
            GM_262P5_1050P0,
            GM_300P0_1200P0
        }

        /// <summary>
        /// Four members map to the two-bit field. Ordinals 0 to 3 are the raw values, matching the
        /// 0x0 to 0x3 labels on VALLEY_CURRENT_LIMIT.
        /// </summary>
        public enum eCurrentLimit
        {
            CL_3_N2p3,
            CL_4p5_N3p4,
            CL_6p5_N4p0,
            CL_8p5_N4p25
        }
        /// <summary>
        /// Ordinals 0 to 7 are the raw values of the three-bit field at bits 8 to 10. Member order
        /// must follow the 10 to 80 pF labels.
        /// </summary>
        public enum eInternalCompC
        {
            PF_10,
            PF_20,
            PF_30,
            PF_40,
            PF_50,
            PF_60,
            PF_70,
            PF_80
        }
        /// <summary>
        /// Ordinals 0 to 7 are the raw values of the three-bit field at bits 5 to 7. Member order
        /// must follow the 5 to 120 kOhm labels.
        /// </summary>
        public enum eInternalCompR
        {
            R_5,
            R_10,
            R_20,
            R_40,
            R_60,
            R_80,
            R_100,
            R_120
        }
        /// <summary>
        /// One-bit flag: the first member is 0 and the second is 1.
        /// </summary>
        public enum eUseFCDuringToffFall
        {
            NoFCDuringToffFall,
            UseFCDuringToffFall
        }
        public enum eEnableLowVoutMode
        {
            Disable_LowVoutMode,
            Enable_LowVoutMode
        }
        /// <summary>
        /// Bit 0 value 0 is the first member and value 1 is Pulse_Skip. This matches the field
        /// definition named for enabling pulse skip.
        /// </summary>
        public enum ePwmMode
        {
            Fored_Continuous,
            Pulse_Skip
        };
        #endregion

        #region private constant field ddefs
        /// <summary>
        /// Each definition gives a start bit and a width matching its region header, for example 13
        /// and 3 for bits 13 to 15. Bits 3 and 4 are not covered by any definition here, so no
        /// property of this class reads or writes them. The definitions are static and shared by
        /// every instance.
        /// </summary>
        private static readonly FieldDef mEaGm = new FieldDef(13, 3);
        private static readonly FieldDef mCurrentLimit = new FieldDef(11, 2);
        private static readonly FieldDef mInternalCompC = new FieldDef(8, 3);
        private static readonly FieldDef mInternalCompR = new FieldDef(5, 3);
        private static readonly FieldDef mUseForceContinuousDuringToffFall = new FieldDef(2, 1);
        private static readonly FieldDef mEnableLowVoutMode = new FieldDef(1, 1);
        private static readonly FieldDef mEnablePulseSkip = new FieldDef(0, 1);
        #endregion

        #region constructors
        //-------------------------------------------------------------------------------
        //  Method:  Constructor
        //-------------------------------------------------------------------------------
        public CltPwmModeLt7182SDataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv)
        {
        }

        #endregion


        #region  BIT#13:#15 -------------------------------------
        /// <summary>
        /// The PropertyValueDisplayedAs list pairs each enum member with the label the grid shows
        /// for it. The look and feel attributes both select radio buttons, and SortedProperty(1)
        /// puts this entry first.
        /// </summary>
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true,
            CltPwmModeLt7182SDataValue.eEA_GM.GM_37P5_150P0, "0x0 (37.5 uS / 150 uS)",
            CltPwmModeLt7182SDataValue.eEA_GM.GM_75P0_300P0, "0x1 (75 uS / 300 uS)",
            CltPwmModeLt7182SDataValue.eEA_GM.GM_112P5_450P0, "0x2 (112.5 uS / 450 uS)",
            CltPwmModeLt7182SDataValue.eEA_GM.GM_150P0_600P0, "0x3 (150 uS / 600 uS)",
            CltPwmModeLt7182SDataValue.eEA_GM.GM_187P5_750P0, "0x4 (187.5 uS / 750 uS)",
            CltPwmModeLt7182SDataValue.eEA_GM.GM_225P0_900P0, "0x5 (225 uS / 900 uS)",
            CltPwmModeLt7182SDataValue.eEA_GM.GM_262P5_1050P0, "0x6 (262.5 uS / 1.05 mS)",
            CltPwmModeLt7182SDataValue.eEA_GM.GM_300P0_1200P0, "0x7 (300 uS / 1.2 mS)")]
        [PropertyFeelAttribute("radiobutton")]
        public eEA_GM EA_GM
        {
            // The three-bit field can only hold 0 to 7, so every value read casts to a named
            // member.
            get { return (eEA_GM)this.getField(mEaGm); }
            set
            {
                // The ordinal is what gets stored. For example, GM_112P5_450P0 is handed to
                // setField as 2.
                this.setField(mEaGm, (byte)value);
            }
        }
        #endregion

        #region BIT #11:#12  -------------------------------
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true,
            CltPwmModeLt7182SDataValue.eCurrentLimit.CL_3_N2p3, "0x0 (+3.0 A / -2.3 A)",
            CltPwmModeLt7182SDataValue.eCurrentLimit.CL_4p5_N3p4, "0x1 (+4.5 A / -3.4 A)",
            CltPwmModeLt7182SDataValue.eCurrentLimit.CL_6p5_N4p0, "0x2 (+6.5 A / -4.0 A)",
            CltPwmModeLt7182SDataValue.eCurrentLimit.CL_8p5_N4p25, "0x3 (+8.5 A / -4.25 A)")]
        [PropertyFeelAttribute("radiobutton")]
        public eCurrentLimit VALLEY_CURRENT_LIMIT
        {
            // The two-bit field yields 0 to 3, each of which has a named member in eCurrentLimit.
            get { return (eCurrentLimit)this.getField(mCurrentLimit); }
            set
            {
                // For example, CL_6p5_N4p0 is written as field value 2.
                this.setField(mCurrentLimit, (byte)value);
            }
        }
        #endregion

        #region BIT #8:#10 -------------------------------
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true,
            CltPwmModeLt7182SDataValue.eInternalCompC.PF_10, "0x0 (10 pF)",
            CltPwmModeLt7182SDataValue.eInternalCompC.PF_20, "0x1 (20 pF)",
            CltPwmModeLt7182SDataValue.eInternalCompC.PF_30, "0x2 (30 pF)",
            CltPwmModeLt7182SDataValue.eInternalCompC.PF_40, "0x3 (40 pF)",
            CltPwmModeLt7182SDataValue.eInternalCompC.PF_50, "0x4 (50 pF)",
            CltPwmModeLt7182SDataValue.eInternalCompC.PF_60, "0x5 (60 pF)",
            CltPwmModeLt7182SDataValue.eInternalCompC.PF_70, "0x6 (70 pF)",
            CltPwmModeLt7182SDataValue.eInternalCompC.PF_80, "0x7 (80 pF)")]
        [PropertyFeelAttribute("radiobutton")]
        public eInternalCompC INTERNAL_COMP_C_VALUE
        {
            get { return (eInternalCompC)this.getField(mInternalCompC); }
            set
            {
                // For example, PF_40 is written as field value 3.
                this.setField(mInternalCompC, (byte)value);
            }
        }
        #endregion

        #region BIT #5:#7---------------------------------------
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true,
            CltPwmModeLt7182SDataValue.eInternalCompR.R_5, "0x0 (5 kOhm)",
            CltPwmModeLt7182SDataValue.eInternalCompR.R_10, "0x1 (10 kOhm)",
            CltPwmModeLt7182SDataValue.eInternalCompR.R_20, "0x2 (20 kOhm)",
            CltPwmModeLt7182SDataValue.eInternalCompR.R_40, "0x3 (40 kOhm)",
            CltPwmModeLt7182SDataValue.eInternalCompR.R_60, "0x4 (60 kOhm)",
            CltPwmModeLt7182SDataValue.eInternalCompR.R_80, "0x5 (80 kOhm)",
            CltPwmModeLt7182SDataValue.eInternalCompR.R_100, "0x6 (100 kOhm)",
            CltPwmModeLt7182SDataValue.eInternalCompR.R_120, "0x7 (120 kOhm)")]
        [PropertyFeelAttribute("radiobutton")]
        public eInternalCompR INTERNAL_COMP_R_VALUE
        {
            get { return (eInternalCompR)this.getField(mInternalCompR); }
            set
            {
                // For example, R_60 is written as field value 4.
                this.setField(mInternalCompR, (byte)value);
            }
        }
        #endregion

        #region BIT #2------------------------------------------
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true,
            CltPwmModeLt7182SDataValue.eUseFCDuringToffFall.NoFCDuringToffFall, "0x00 (Do NOT use Force Continuous during TOFF_FALL)",
            CltPwmModeLt7182SDataValue.eUseFCDuringToffFall.UseFCDuringToffFall, "0x01 (Use Force Continuous during TOFF_FALL)")]
        [PropertyFeelAttribute("radiobutton")]
        public eUseFCDuringToffFall USE_FORCE_CONTINUOUS_DURING_TOFF_FALL
        {
            // A one-bit field gives 0 or 1, read as NoFCDuringToffFall or UseFCDuringToffFall.
            get { return (eUseFCDuringToffFall)this.getField(mUseForceContinuousDuringToffFall); }
            set
            {
                this.setField(mUseForceContinuousDuringToffFall, (byte)value);
            }
        }
        #endregion

        #region BIT #1-------------------------------------------
        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true,
            CltPwmModeLt7182SDataValue.eEnableLowVoutMode.Disable_LowVoutMode, "0x00 (Do NOT enable low-Vout mode)",
            CltPwmModeLt7182SDataValue.eEnableLowVoutMode.Enable_LowVoutMode, "0x01 (Enable low-Vout mode)")]
        [PropertyFeelAttribute("radiobutton")]
        public eEnableLowVoutMode ENABLE_LOW_VOUT_MODE
        {
            // Bit 1 at 1 reads as Enable_LowVoutMode and at 0 as Disable_LowVoutMode.
            get { return (eEnableLowVoutMode)this.getField(mEnableLowVoutMode); }
            set 
            {
                this.setField(mEnableLowVoutMode, (byte)value);
            }
        }
        #endregion

        #region BIT #0 -------------------------------
        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true,
            CltPwmModeLt7182SDataValue.ePwmMode.Fored_Continuous, "0x00 (Forced Continouous Mode)",
            CltPwmModeLt7182SDataValue.ePwmMode.Pulse_Skip, "0x01 (Pulse-Skip Mode)")]
        [PropertyFeelAttribute("radiobutton")]
        public ePwmMode PWM_MODE
        {
            get { return (ePwmMode)this.getField(mEnablePulseSkip); }
            set
            {
                // Pulse_Skip writes 1 into bit 0 and Fored_Continuous writes 0.
                this.setField(mEnablePulseSkip, (byte)value);
            }
        }
        #endregion
        
        //-------------------------------------------------------------------------------
        //  Method:   ToString()
        //-------------------------------------------------------------------------------
        public override string ToString()
        {
            List<string> rep = new List<string>();

            rep.Add("... To Fill...");
           

            //  Now convert to a simple carriage-return data representation
            return (string.Join(Environment.NewLine, rep.ToArray()));
        }



    }
}
