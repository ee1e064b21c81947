/*
 * Exposes the bit fields of one PMBus data word as typed, editable properties for a property grid.
 * Each property reads and writes its slice of the word through getField and setField inherited
 * from WordDataValueBase, using a static FieldDef that describes the slice. Three disabled
 * RESERVED checkbox properties sit over the same one-bit slices as three of the named properties.
 * The static AdditionalAttributes method hides those checkboxes and supplies labels for the valley
 * current limit that depend on the manufacturer type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using Linear.Common.Interfaces;
using Linear;

using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltPwmModeLt717xDataValue : WordDataValueBase, ISerializable
    {
        /// <summary>
        /// The page and raw PmBus value go unchanged to the base constructor; this class adds no
        /// instance state of its own, since every field it declares is a static FieldDef.
        /// </summary>
        public CltPwmModeLt717xDataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv)
        {
        }

        /// <summary>
        /// The field is five bits wide, so the validator range 0 to 31 covers every value it can
        /// hold; the getter returns the raw number rather than an eEA_GM member.
        /// </summary>
        [SortedProperty(1), PropertyFeel("updown")]
        [PropertyValidator(typeof(PropertyValidatorMinMax), 0, 31)]
        public int EA_GM
        {
            get  { return getField(_eaGm); }
            // The byte cast truncates in unchecked code, so 300 would be written as 44; the
            // validator keeps grid input within 0 to 31.
            set  { setField(_eaGm, (byte) value);  }
        }
        private static readonly FieldDef _eaGm = new FieldDef(15, 5);

        public enum eEA_GM
        {
            GM_37P5  = 0,
            GM_75P0  = 1,
            GM_112P5  = 2,
            GM_150P0  = 3,
            GM_187P5  = 4,
            GM_225P0  = 5,
            GM_262P5  = 6,
            GM_300P0  = 7,
        };


        /// <summary>
        /// The member names carry one variant's thresholds, but AdditionalAttributes relabels them
        /// per device, so treat the members only as codes 0 to 3 of the two-bit field. For example,
        /// CL_21P0_N12P0 is 2 and is shown as "0x2 (60mV/R +20mV/R)" for Lt7172.
        /// </summary>
        public enum eCurrentLimit
        {
            CL_12P0_N7P0 ,
            CL_16P0_N10P0  ,
            CL_21P0_N12P0 ,
            CL_26P0_N15P0 ,
        }

        /// <summary>
        /// This property has no PropertyValueDisplayedAs of its own; its button labels come from
        /// AdditionalAttributes, which adds none for manufacturer types its switches do not name.
        /// </summary>
        [SortedProperty(2),
            PropertyFeel("radiobutton"),
            PropertyLook(typeof(PropertyRadioButtonLook))]
        public eCurrentLimit VALLEY_CURRENT_LIMIT
        {
            // A two-bit slice yields 0 to 3, which maps one-to-one onto the four eCurrentLimit
            // members.
            get { return (eCurrentLimit)getField(_currentLimit); }
            set { setField(_currentLimit, (byte)value); }
        }

        private static readonly FieldDef _currentLimit = new FieldDef(10, 2);

        /// <summary>
        /// Member order is the code written into the three-bit slice: PF_40 is 0 and PF_320 is 7,
        /// matching the labels below.
        /// </summary>
        public enum eInternalCompC
        {
            PF_40, PF_80, PF_120, PF_160, PF_200, PF_240, PF_280, PF_320
        }

        [SortedProperty(3),
        PropertyFeel("radiobutton"),
        PropertyLook(typeof(PropertyRadioButtonLook)),
        PropertyValueDisplayedAs(true /* buttonNames */,
            eInternalCompC.PF_40, "0x0 (40 pF)",
            eInternalCompC.PF_80, "0x1 (80 pF)",
            eInternalCompC.PF_120, "0x2 (120 pF)",
            eInternalCompC.PF_160, "0x3 (160 pF)",
            eInternalCompC.PF_200, "0x4 (200 pF)",
            eInternalCompC.PF_240, "0x5 (240 pF)",
            eInternalCompC.PF_280, "0x6 (280 pF)",
            eInternalCompC.PF_320, "0x7 (320 pF)")]
        public eInternalCompC INTERNAL_COMP_C_VALUE
        {
            // Any value the three-bit slice can hold, 0 to 7, is a defined member of the enum.
            get { return (eInternalCompC)getField(_internalCompC); }
            set { setField(_internalCompC, (byte)value); }
        }

        private static readonly FieldDef _internalCompC = new FieldDef(8, 3);


        /// <summary>
        /// As with eInternalCompC, each member's position is the code written to the word, so
        /// reordering the members changes what gets written.
        /// </summary>
        public enum eInternalCompR
        {
            R_5 ,
            R_7 ,
            R_10 ,
            R_14 ,
            R_20 ,
            R_29 ,
            R_42 ,
            R_60 ,
        }

        [SortedProperty(4),
        PropertyFeel("radiobutton"),
        PropertyLook(typeof(PropertyRadioButtonLook)),
        PropertyValueDisplayedAs(true /* buttonNames */,
            eInternalCompR.R_5, "0x0 (5 kOhm)",
            eInternalCompR.R_7, "0x1 (7 kOhm)",
            eInternalCompR.R_10, "0x2 (10 kOhm)",
            eInternalCompR.R_14, "0x3 (14 kOhm)",
            eInternalCompR.R_20, "0x4 (20 kOhm)",
            eInternalCompR.R_29, "0x5 (29 kOhm)",
            eInternalCompR.R_42, "0x6 (42 kOhm)",
            eInternalCompR.R_60, "0x7 (60 kOhm)")]
        public eInternalCompR INTERNAL_COMP_R_VALUE
        {
            get { return (eInternalCompR)getField(_internalCompR); }
            set { setField(_internalCompR, (byte)value); }
        }

        private static readonly FieldDef _internalCompR = new FieldDef(5, 3);


        /// <summary>
        /// Values 0 and 1 fill the one-bit slice described by FieldDef(2, 1).
        /// </summary>
        public enum eUseFCDuringToffFall
        {
            NoFCDuringToffFall,
            UseFCDuringToffFall
        };

        /// <summary>
        /// This is a disabled checkbox view of the same bit as
        /// USE_FORCE_CONTINUOUS_DURING_TOFF_FALL, and both use SortedProperty(5);
        /// AdditionalAttributes hides it for every manufacturer type it lists.
        /// </summary>
        [SortedProperty(5),
                PropertyDisable,
                PropertyFeel("checkbox"),
                PropertyLook(typeof(PropertyCheckboxLook)),
                PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
        public bool RESERVED2
        {
            // Any nonzero slice reads as true, which for a one-bit field means exactly the value
            // 1.
            get { return getField(_useForceContinuousDuringToffFall) != 0; }
            // It writes 1 or 0, the same codes as UseFCDuringToffFall and NoFCDuringToffFall, so
            // setting either property changes what the other reads.
            set { setField(_useForceContinuousDuringToffFall, (byte)(value ? 1 : 0)); }
        }

        [SortedProperty(5),
        PropertyFeel("radiobutton"),
        PropertyLook(typeof(PropertyRadioButtonLook)),
        PropertyValueDisplayedAs(true /* buttonNames */,
             eUseFCDuringToffFall.NoFCDuringToffFall,"0x00 (Do NOT use Force Continuous during TOFF_FALL)",
             eUseFCDuringToffFall.UseFCDuringToffFall, "0x01 (Use Force Continuous during TOFF_FALL)")]
        public eUseFCDuringToffFall USE_FORCE_CONTINUOUS_DURING_TOFF_FALL
        {
            get { return (eUseFCDuringToffFall)getField(_useForceContinuousDuringToffFall); }
            set { setField(_useForceContinuousDuringToffFall, (byte)value); }
        }
        /// <summary>
        /// RESERVED2 and USE_FORCE_CONTINUOUS_DURING_TOFF_FALL share this one-bit slice.
        /// </summary>
        private static readonly FieldDef _useForceContinuousDuringToffFall = new FieldDef(2, 1);

        public enum eInternalCompensation
        {
            InternalCompensationNotUsed,
            InternalCompensationConnectedToITH,
        }
        /// <summary>
        /// This property shares the FieldDef(1, 1) bit and sort order 6 with the RESERVED1
        /// checkbox.
        /// </summary>
        [SortedProperty(6),
        PropertyFeel("radiobutton"),
        PropertyLook(typeof(PropertyRadioButtonLook)),
        PropertyValueDisplayedAs(true /* buttonNames */,
            eInternalCompensation.InternalCompensationNotUsed, "0x0 (Do NOT use the internal compensation network when ITH is connected to an external compensation network)",
            eInternalCompensation.InternalCompensationConnectedToITH, "0x1 (Internal compensation network connected to ITH when ITH is connected to an external compensation network)")]
        public eInternalCompensation USE_ITH_WHEN_CONNECTED_TO_EXTERNAL_COMP
        {
            get { return (eInternalCompensation)getField(_useIthWhenConnectedToExternalComp); }
            set { setField(_useIthWhenConnectedToExternalComp, (byte)value); }
        }

        private static readonly FieldDef _useIthWhenConnectedToExternalComp = new FieldDef(1, 1);

        /// <summary>
        /// This uses the same pairing as RESERVED2, here over the ITH compensation bit, so true
        /// corresponds to InternalCompensationConnectedToITH.
        /// </summary>
        [SortedProperty(6),
                PropertyDisable,
                PropertyFeel("checkbox"),
                PropertyLook(typeof(PropertyCheckboxLook)),
                PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
        public bool RESERVED1
        {
            get { return getField(_useIthWhenConnectedToExternalComp) != 0; }
            set { setField(_useIthWhenConnectedToExternalComp, (byte)(value ? 1 : 0)); }
        }


        public enum ePwmMode
        {
            Fored_Continuous,
            Pulse_Skip
        };

        /// <summary>
        /// Code 0 selects the forced-continuous label and code 1 the pulse-skip label; RESERVED0
        /// views the same bit as a boolean, where true corresponds to Pulse_Skip.
        /// </summary>
        [SortedProperty(7),
        PropertyFeel("radiobutton"),
        PropertyLook(typeof(PropertyRadioButtonLook)),
        PropertyValueDisplayedAs(true /* buttonNames */,
                ePwmMode.Fored_Continuous, "0x00 (Forced Continouous Mode)",
                ePwmMode.Pulse_Skip, "0x01 (Pulse-Skip Mode)")]
        public ePwmMode PWM_MODE
        {
            get { return (ePwmMode)getField(_enablePulseSkip); }
            set { setField(_enablePulseSkip, (byte)value); }
        }
        private static readonly FieldDef _enablePulseSkip = new FieldDef(0, 1);


        /// <summary>
        /// This is a hidden, disabled alias of the PWM_MODE bit; writing true here has the same
        /// effect as setting PWM_MODE to Pulse_Skip.
        /// </summary>
        [SortedProperty(7),
                PropertyDisable,
                PropertyFeel("checkbox"),
                PropertyLook(typeof(PropertyCheckboxLook)),
                PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
        public bool RESERVED0
        {
            get { return getField(_enablePulseSkip) != 0; }
            set { setField(_enablePulseSkip, (byte)(value ? 1 : 0)); }
        }





        #region ISerializable Members

        /// <summary>
        /// This function is called during serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        /// 
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion

        /// <summary>
        /// The list holds a single item, so the join adds no separators and the result is the text
        /// RESERVED alone; no field values appear in it.
        /// </summary>
        public override string ToString()
        {
            List<string> properties = new List<string>();

   
            properties.Add("RESERVED");
            return String.Join("\r\n", properties.ToArray());
        }


        /// <summary>
        /// Return list of additional attributes for this prop which make things easier to
        /// manage. For instance, include the actual mfr type with each property. This way it's
        ///  easy to limit properties to a particular mfr type, while making it easy for other
        ///  mfrs to pick up the same property definitions.
        /// </summary>
        /// <returns></returns>
        public static new List<Attribute> AdditionalAttributes(eMfrType mfrType)
        {
            // A new list is built on each call; callers get an empty list for manufacturer types
            // that neither switch names.
            List<Attribute> atts = new List<Attribute>();
            // Both case groups add the same three hide attributes, so every listed type (Lt7170,
            // Lt7170_1, Lt7172, Lt7171, Lt7171_1, Lt7173) hides all the RESERVED checkboxes.
            switch (mfrType) {
                case eMfrType.Lt7170:
                case eMfrType.Lt7170_1:
                case eMfrType.Lt7172:
                    atts.Add(new PropertyHideAttribute("RESERVED1"));
                    atts.Add(new PropertyHideAttribute("RESERVED2"));
                    atts.Add(new PropertyHideAttribute("RESERVED0"));
                    
                    break;
                case eMfrType.Lt7171:
                case eMfrType.Lt7171_1:
                case eMfrType.Lt7173:
                    atts.Add(new PropertyHideAttribute("RESERVED1"));
                    atts.Add(new PropertyHideAttribute("RESERVED2"));
                    atts.Add(new PropertyHideAttribute("RESERVED0"));
                    break;
            }

            // This second pass picks one label set for VALLEY_CURRENT_LIMIT; it covers the same
            // six types as the first switch, split into three groups.
            switch (mfrType) {
                case eMfrType.Lt7171_1:
                case eMfrType.Lt7170_1:
                    // The _1 variants use labels whose numbers match the eCurrentLimit member
                    // names; for example, CL_16P0_N10P0 is shown as 16.0mV/R +10.0mV/R.
                    atts.Add(new PropertyValueDisplayedAsAttribute("VALLEY_CURRENT_LIMIT", true /* buttonNames */,
                        eCurrentLimit.CL_12P0_N7P0, "0x0 (12.0mV/R +7.0mV/R)",
                        eCurrentLimit.CL_16P0_N10P0, "0x1 (16.0mV/R +10.0mV/R)",
                        eCurrentLimit.CL_21P0_N12P0, "0x2 (21.0mV/R +12.0mV/R)",
                        eCurrentLimit.CL_26P0_N15P0, "0x3 (26.0mV/R +15.0mV/R)"
                        ));
                    break;

                case eMfrType.Lt7172:
                    // Lt7172 shows larger thresholds for the same codes; for example, code 0x3
                    // reads 70mV/R +30mV/R instead of 26.0mV/R +15.0mV/R.
                    atts.Add(new PropertyValueDisplayedAsAttribute("VALLEY_CURRENT_LIMIT", true /* buttonNames */,
                        eCurrentLimit.CL_12P0_N7P0, "0x0 (40mV/R +10mV/R)",
                        eCurrentLimit.CL_16P0_N10P0, "0x1 (50mV/R +15mV/R)",
                        eCurrentLimit.CL_21P0_N12P0, "0x2 (60mV/R +20mV/R)",
                        eCurrentLimit.CL_26P0_N15P0, "0x3 (70mV/R +30mV/R)"
                        ));
                    break;

                case eMfrType.Lt7171:
                case eMfrType.Lt7173:
                case eMfrType.Lt7170:
                    // These three types show a single threshold per code, rising from 5mV/R at 0x0
                    // to 14mV/R at 0x3.
                    atts.Add(new PropertyValueDisplayedAsAttribute("VALLEY_CURRENT_LIMIT", true /* buttonNames */,
                        eCurrentLimit.CL_12P0_N7P0, "0x0 (5mV/R)",
                        eCurrentLimit.CL_16P0_N10P0, "0x1 (7mV/R)",
                        eCurrentLimit.CL_21P0_N12P0, "0x2 (10mV/R)",
                        eCurrentLimit.CL_26P0_N15P0, "0x3 (14mV/R)"
                        ));

                    break;
            }

            return atts;
        }
    }
}
