/*
 * Models a 40-bit alarm log register as forty named boolean flags shown in a property grid. A
 * static constructor builds one single-bit field definition per flag, with first arguments running
 * from 39 down to 0. Each instance hands those definitions to the base class, in that order,
 * through calcFields during construction. Every flag property reads or writes its own bit of the
 * inherited dataValue through its definition. ValueString summarises the register by reflecting
 * over the public boolean properties and naming those that are true, and VerificationMask is sized
 * to cover all 40 flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;




namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The attached type converter controls how the register value is shown and edited as one entry
    /// in the grid, while the forty boolean properties below expose its individual flags. The base
    /// class supplies dataValue, createFullMask and the constructor that accepts the name, pair and
    /// field definitions.
    /// </summary>
    [TypeConverter(typeof(HexFields5ByteRegConverter))]
    public class Obderen4284AdcAlarmLogRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp yields a null command name, but fvp itself is still passed on unchanged, so
        /// any further null handling is up to the base. calcFields is evaluated as a
        /// base-constructor argument. This works only because the static constructor has already
        /// assigned every definition before any instance constructor runs. Otherwise the array
        /// would carry null entries to the base.
        /// </summary>
        public Obderen4284AdcAlarmLogRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Holds the array last built by calcFields. Because it is static, all instances share this
        /// one field. Each new instance replaces it with a fresh array that holds the same forty
        /// definition objects.
        /// </summary>
        private static FieldDefLong[] _FieldDefLongs;
        /// <summary>
        /// The runtime runs this once, before the first instance is created or a static member is
        /// used. That ordering guarantees the definitions exist when the instance constructor calls
        /// calcFields. Each definition gets a distinct first argument from 39 down to 0 and a
        /// second argument of 1. This gives forty single-bit fields, matching the 40 passed to
        /// createFullMask and the forty boolean properties.
        /// </summary>
        static Obderen4284AdcAlarmLogRegModel()
        {
            // Highest of the forty: the definition built with 39 backs ENB_CHANGED. That flag is
            // also SortedProperty 1 and the first entry in calcFields.
            fieldEnbChangedAlarm = new FieldDefLong(39, 1);
            fieldEEpromWrittenAlarm = new FieldDefLong(38, 1);
            fieldSenseHighAlarm = new FieldDefLong(37, 1);
            fieldSenseLowAlarm = new FieldDefLong(36, 1);
            fieldRtnsHighAlarm = new FieldDefLong(35, 1);
            fieldRtnsLowAlarm = new FieldDefLong(34, 1);
            fieldPowerHighAlarm = new FieldDefLong(33, 1);
            fieldPowerLowAlarm = new FieldDefLong(32, 1);
            fieldAdin1HighAlarm = new FieldDefLong(31, 1);
            fieldAdin1LowAlarm = new FieldDefLong(30, 1);
            fieldAdin2HighAlarm = new FieldDefLong(29, 1);
            fieldAdin2LowAlarm = new FieldDefLong(28, 1);
            fieldAdin3HighAlarm = new FieldDefLong(27, 1);
            fieldAdin3LowAlarm = new FieldDefLong(26, 1);
            fieldAdin4HighAlarm = new FieldDefLong(25, 1);
            fieldAdin4LowAlarm = new FieldDefLong(24, 1);
            fieldAdio1HighAlarm = new FieldDefLong(23, 1);
            fieldAdio1LowAlarm = new FieldDefLong(22, 1);
            fieldAdio2HighAlarm = new FieldDefLong(21, 1);
            fieldAdio2LowAlarm = new FieldDefLong(20, 1);
            fieldAdio3HighAlarm = new FieldDefLong(19, 1);
            fieldAdio3LowAlarm = new FieldDefLong(18, 1);
            fieldAdio4HighAlarm = new FieldDefLong(17, 1);
            fieldAdio4LowAlarm = new FieldDefLong(16, 1);
            fieldDrnsHighAlarm = new FieldDefLong(15, 1);
            fieldDrnsLowAlarm = new FieldDefLong(14, 1);
            fieldDrainHighAlarm = new FieldDefLong(13, 1);
            fieldDrainLowAlarm = new FieldDefLong(12, 1);
            fieldSense1HighAlarm = new FieldDefLong(11, 1);
            fieldSense1LowAlarm = new FieldDefLong(10, 1);
            fieldSense2HighAlarm = new FieldDefLong(9, 1);
            fieldSense2LowAlarm = new FieldDefLong(8, 1);
            fieldAdin12HighAlarm = new FieldDefLong(7, 1);
            fieldAdin12LowAlarm = new FieldDefLong(6, 1);
            fieldAdin34HighAlarm = new FieldDefLong(5, 1);
            fieldAdin34LowAlarm = new FieldDefLong(4, 1);
            fieldAdio12HighAlarm = new FieldDefLong(3, 1);
            fieldAdio12LowAlarm = new FieldDefLong(2, 1);
            fieldAdio34HighAlarm = new FieldDefLong(1, 1);
            // Lowest: the definition built with 0 backs ADIO34_LOW_ALARM, which is SortedProperty
            // 40 and the last entry in calcFields. Across the whole class, SortedProperty n uses
            // the definition built with 40 − n. For example, SortedProperty 3 (SENSE_HIGH_ALARM)
            // uses 37.
            fieldAdio34LowAlarm = new FieldDefLong(0, 1);

        }
        /// <summary>
        /// These are shared by every instance and visible to subclasses. Within this class only the
        /// static constructor assigns them. Reassigning one elsewhere would change the layout seen
        /// by every existing and future instance, and would not update an array calcFields has
        /// already handed out.
        /// </summary>
        protected static FieldDefLong fieldEnbChangedAlarm;
        protected static FieldDefLong fieldEEpromWrittenAlarm;
        protected static FieldDefLong fieldSenseHighAlarm;
        protected static FieldDefLong fieldSenseLowAlarm;
        protected static FieldDefLong fieldRtnsHighAlarm;
        protected static FieldDefLong fieldRtnsLowAlarm;
        protected static FieldDefLong fieldPowerHighAlarm;
        protected static FieldDefLong fieldPowerLowAlarm;
        protected static FieldDefLong fieldAdin1HighAlarm;
        protected static FieldDefLong fieldAdin1LowAlarm;
        protected static FieldDefLong fieldAdin2HighAlarm;
        protected static FieldDefLong fieldAdin2LowAlarm;
        protected static FieldDefLong fieldAdin3HighAlarm;
        protected static FieldDefLong fieldAdin3LowAlarm;
        protected static FieldDefLong fieldAdin4HighAlarm;
        protected static FieldDefLong fieldAdin4LowAlarm;
        protected static FieldDefLong fieldAdio1HighAlarm;
        protected static FieldDefLong fieldAdio1LowAlarm;
        protected static FieldDefLong fieldAdio2HighAlarm;
        protected static FieldDefLong fieldAdio2LowAlarm;
        protected static FieldDefLong fieldAdio3HighAlarm;
        protected static FieldDefLong fieldAdio3LowAlarm;
        protected static FieldDefLong fieldAdio4HighAlarm;
        protected static FieldDefLong fieldAdio4LowAlarm;
        protected static FieldDefLong fieldDrnsHighAlarm;
        protected static FieldDefLong fieldDrnsLowAlarm;
        protected static FieldDefLong fieldDrainHighAlarm;
        protected static FieldDefLong fieldDrainLowAlarm;
        protected static FieldDefLong fieldSense1HighAlarm;
        protected static FieldDefLong fieldSense1LowAlarm;
        protected static FieldDefLong fieldSense2HighAlarm;
        protected static FieldDefLong fieldSense2LowAlarm;
        protected static FieldDefLong fieldAdin12HighAlarm;
        protected static FieldDefLong fieldAdin12LowAlarm;
        protected static FieldDefLong fieldAdin34HighAlarm;
        protected static FieldDefLong fieldAdin34LowAlarm;
        protected static FieldDefLong fieldAdio12HighAlarm;
        protected static FieldDefLong fieldAdio12LowAlarm;
        protected static FieldDefLong fieldAdio34HighAlarm;
        protected static FieldDefLong fieldAdio34LowAlarm;

        private ulong _verificationMask;

        /// <summary>
        /// The mask is computed anew on every read rather than stored. Its argument, 40, equals the
        /// number of field definitions. Adding or removing a flag therefore means changing this
        /// count along with the static constructor, the field list and calcFields.
        /// </summary>
        public override ulong VerificationMask
        {
            // The width is fixed, so the mask does not depend on dataValue or on which flags are
            // set.
            get => createFullMask(40);
        }
        /// <summary>
        /// Every flag property follows the same pattern. The getter asks its definition to read one
        /// bit of dataValue as a bool, and the setter writes a bool back through the same
        /// definition. SortedProperty fixes the row order in the grid. PropertyValueDisplayedAs
        /// gives the text for the set state first and the clear state second.
        /// </summary>
        [PropertyFeel("checkbox")]
        [SortedProperty(1)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) EN# Pin has changed state", "(1'b 0) EN# Unchanged" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean ENB_CHANGED
        {
            // Nothing is cached, so each read goes back to dataValue. A change made through the
            // base or by another property shows up on the next read.
            get
            {
                return fieldEnbChangedAlarm.GetValueAsBool(dataValue);
            }

            // The update itself is delegated to the definition, which is passed dataValue. How the
            // change is stored is decided by FieldDefLong and the base, not here.
            set
            {
                fieldEnbChangedAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// Uses the definition built with 38 and is second in grid order, directly after
        /// ENB_CHANGED.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) EEPROM was written and not caused by Fault Log", "(1'b 0) EEPROM has not been written" })]
        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        public Boolean EEPROM_WRITTEN
        {
            get
            {
                return fieldEEpromWrittenAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldEEpromWrittenAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// The SENSE pair uses 37 for high and 36 for low. For every measurement in this register,
        /// the high flag comes before the low flag, both in grid order and in the definitions.
        /// </summary>
        [PropertyFeel("checkbox")]
        [SortedProperty(3)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) (ADC+ - ADC-) ADC measurement has been > SENSE_MAX_TH", "(1'b 0) (ADC+ - ADC-) ADC measurement has NOT been > SENSE_MAX_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean SENSE_HIGH_ALARM
        {
            get
            {
                return fieldSenseHighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldSenseHighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// The low half of the SENSE pair. Its display text compares against the minimum threshold,
        /// where the high flag compares against the maximum.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) (ADC+ - ADC-) ADC measurement has been < SENSE_MIN_TH", "(1'b 0) (ADC+ - ADC-) ADC measurement has NOT been < SENSE_MIN_TH" })]
        [PropertyFeel("checkbox")]
        [SortedProperty(4)]
        public Boolean SENSE_LOW_ALARM
        {
            get
            {
                return fieldSenseLowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldSenseLowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// The RTNS pair uses 35 for high and 34 for low, SortedProperty 5 and 6.
        /// </summary>
        [PropertyFeel("checkbox")]
        [SortedProperty(5)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) RTNS ADC measurement has been > RTNS_MAX_TH", "(1'b 0) RTNS ADC measurement has NOT been > RTNS_MAX_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean RTNS_HIGH_ALARM
        {
            get
            {
                return fieldRtnsHighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldRtnsHighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) RTNS ADC measurement has been < RTNS_MIN_TH", "(1'b 0) RTNS ADC measurement has NOT been < RTNS_MIN_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(6)]
        public Boolean RTNS_LOW_ALARM
        {
            get
            {
                return fieldRtnsLowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldRtnsLowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// The POWER pair uses 33 for high and 32 for low, SortedProperty 7 and 8.
        /// </summary>
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) POWER ADC measurement has been > POWER_MAX_TH", "(1'b 0) POWER ADC measurement has NOT been > POWER_MAX_TH" })]
        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public Boolean POWER_HIGH_ALARM
        {
            get
            {
                return fieldPowerHighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldPowerHighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(8)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) POWER ADC measurement has been < POWER_MIN_TH", "(1'b 0) POWER ADC measurement has NOT been < POWER_MIN_TH" })]
        public Boolean POWER_LOW_ALARM
        {
            get
            {
                return fieldPowerLowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldPowerLowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// ADIN1 through ADIN4 take 31 down to 24, two definitions per input with high first. So
        /// ADIN1 uses 31 and 30, and ADIN4 uses 25 and 24.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(9)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN1 ADC measurement has been > ADIN1_MAX_TH", "(1'b 0) ADIN1 ADC measurement has NOT been > ADIN1_MAX_TH" })]
        public Boolean ADIN1_HIGH_ALARM
        {
            get
            {
                return fieldAdin1HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin1HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN1 ADC measurement has been < ADIN1_MIN_TH", "(1'b 0) ADIN1 ADC measurement has NOT been < ADIN1_MIN_TH" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(10)]
        public Boolean ADIN1_LOW_ALARM
        {
            get
            {
                return fieldAdin1LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin1LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN2 ADC measurement has been > ADIN2_MAX_TH", "(1'b 0) ADIN2 ADC measurement has NOT been > ADIN2_MAX_TH" })]
        [SortedProperty(11)]
        public Boolean ADIN2_HIGH_ALARM
        {
            get
            {
                return fieldAdin2HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin2HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN2 ADC measurement has been < ADIN2_MIN_TH", "(1'b 0) ADIN2 ADC measurement has NOT been < ADIN2_MIN_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(12)]
        public Boolean ADIN2_LOW_ALARM
        {
            get
            {
                return fieldAdin2LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin2LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyFeel("checkbox")]
        [SortedProperty(13)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN3 ADC measurement has been > ADIN3_MAX_TH", "(1'b 0) ADIN3 ADC measurement has NOT been > ADIN3_MAX_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean ADIN3_HIGH_ALARM
        {
            get
            {
                return fieldAdin3HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin3HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN3 ADC measurement has been < ADIN3_MIN_TH", "(1'b 0) ADIN3 ADC measurement has NOT been < ADIN3_MIN_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(14)]
        [PropertyFeel("checkbox")]
        public Boolean ADIN3_LOW_ALARM
        {
            get
            {
                return fieldAdin3LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin3LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// ADIN4 closes the single-input ADIN group at SortedProperty 15 and 16, which matches 40 −
        /// 15 = 25 and 40 − 16 = 24.
        /// </summary>
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN4 ADC measurement has been > ADIN4_MAX_TH", "(1'b 0) ADIN4 ADC measurement has NOT been > ADIN4_MAX_TH" })]
        [SortedProperty(15)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean ADIN4_HIGH_ALARM
        {
            get
            {
                return fieldAdin4HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin4HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN4 ADC measurement has been < ADIN4_MIN_TH", "(1'b 0) ADIN4 ADC measurement has NOT been < ADIN4_MIN_TH" })]
        [PropertyFeel("checkbox")]
        [SortedProperty(16)]
        public Boolean ADIN4_LOW_ALARM
        {
            get
            {
                return fieldAdin4LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin4LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// ADIO1 through ADIO4 take 23 down to 16 in the same high-then-low order. So ADIO1 uses 23
        /// and 22, and ADIO4 uses 17 and 16.
        /// </summary>
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO1 ADC measurement has been > ADIO1_MAX_TH", "(1'b 0) ADIO1 ADC measurement has NOT been > ADIO1_MAX_TH" })]
        [SortedProperty(17)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public Boolean ADIO1_HIGH_ALARM
        {
            get
            {
                return fieldAdio1HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio1HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(18)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO1 ADC measurement has been < ADIO1_MIN_TH", "(1'b 0) ADIO1 ADC measurement has NOT been < ADIO1_MIN_TH" })]
        public Boolean ADIO1_LOW_ALARM
        {
            get
            {
                return fieldAdio1LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio1LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO2 ADC measurement has been > ADIO2_MAX_TH", "(1'b 0) ADIO2 ADC measurement has NOT been > ADIO2_MAX_TH" })]
        [PropertyFeel("checkbox")]
        [SortedProperty(19)]
        public Boolean ADIO2_HIGH_ALARM
        {
            get
            {
                return fieldAdio2HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio2HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO2 ADC measurement has been < ADIO2_MIN_TH", "(1'b 0) ADIO2 ADC measurement has NOT been < ADIO2_MIN_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(20)]
        public Boolean ADIO2_LOW_ALARM
        {
            get
            {
                return fieldAdio2LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio2LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(21)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO3 ADC measurement has been > ADIO3_MAX_TH", "(1'b 0) ADIO3 ADC measurement has NOT been > ADIO3_MAX_TH" })]
        public Boolean ADIO3_HIGH_ALARM
        {
            get
            {
                return fieldAdio3HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio3HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO3 ADC measurement has been < ADIO3_MIN_TH", "(1'b 0) ADIO3 ADC measurement has NOT been < ADIO3_MIN_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(22)]
        public Boolean ADIO3_LOW_ALARM
        {
            get
            {
                return fieldAdio3LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio3LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(23)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO4 ADC measurement has been > ADIO4_MAX_TH", "(1'b 0) ADIO4 ADC measurement has NOT been > ADIO4_MAX_TH" })]
        public Boolean ADIO4_HIGH_ALARM
        {
            get
            {
                return fieldAdio4HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio4HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(24)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO4 ADC measurement has been < ADIO4_MIN_TH", "(1'b 0) ADIO4 ADC measurement has NOT been < ADIO4_MIN_TH" })]
        public Boolean ADIO4_LOW_ALARM
        {
            get
            {
                return fieldAdio4LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio4LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// The DRNS pair uses 15 and 14, SortedProperty 25 and 26.
        /// </summary>
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) DRNS ADC measurement has been > DRNS_MAX_TH", "(1'b 0) DRNS ADC measurement has NOT been > DRNS_MAX_TH" })]
        [PropertyFeel("checkbox")]
        [SortedProperty(25)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean DRNS_HIGH_ALARM
        {
            get
            {
                return fieldDrnsHighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldDrnsHighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) DRNS ADC measurement has been < DRNS_MIN_TH", "(1'b 0) DRNS ADC measurement has NOT been < DRNS_MIN_TH" })]
        [SortedProperty(26)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean DRNS_LOW_ALARM
        {
            get
            {
                return fieldDrnsLowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldDrnsLowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// The DRAIN pair uses 13 and 12, SortedProperty 27 and 28.
        /// </summary>
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) DRAIN ADC measurement has been > DRAIN_MAX_TH", "(1'b 0) DRAIN ADC measurement has NOT been > DRAIN_MAX_TH" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(27)]
        public Boolean DRAIN_HIGH_ALARM
        {
            get
            {
                return fieldDrainHighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldDrainHighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) DRAIN ADC measurement has been < DRAIN_MIN_TH", "(1'b 0) DRAIN ADC measurement has NOT been < DRAIN_MIN_TH" })]
        [PropertyFeel("checkbox")]
        [SortedProperty(28)]
        public Boolean DRAIN_LOW_ALARM
        {
            get
            {
                return fieldDrainLowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldDrainLowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// SENSE1 uses 11 and 10. SENSE2 follows with 9 and 8.
        /// </summary>
        [PropertyFeel("checkbox")]
        [SortedProperty(29)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) SENSE1 ADC measurement has been > SENSE1_MAX_TH", "(1'b 0) SENSE1 ADC measurement has NOT been > SENSE1_MAX_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean SENSE1_HIGH_ALARM
        {
            get
            {
                return fieldSense1HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldSense1HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) SENSE1 ADC measurement has been < SENSE1_MIN_TH", "(1'b 0) SENSE1 ADC measurement has NOT been < SENSE1_MIN_TH" })]
        [SortedProperty(30)]
        public Boolean SENSE1_LOW_ALARM
        {
            get
            {
                return fieldSense1LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldSense1LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(31)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) SENSE2 ADC measurement has been > SENSE2_MAX_TH", "(1'b 0) SENSE2 ADC measurement has NOT been > SENSE2_MAX_TH" })]
        public Boolean SENSE2_HIGH_ALARM
        {
            get
            {
                return fieldSense2HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldSense2HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) SENSE2 ADC measurement has been < SENSE2_MIN_TH", "(1'b 0) SENSE2 ADC measurement has NOT been < SENSE2_MIN_TH" })]
        [SortedProperty(32)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean SENSE2_LOW_ALARM
        {
            get
            {
                return fieldSense2LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldSense2LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// The ADIN12 and ADIN34 pairs use 7 down to 4, SortedProperty 33 to 36.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(33)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN12 ADC measurement has been > ADIN12_MAX_TH", "(1'b 0) ADIN12 ADC measurement has NOT been > ADIN12_MAX_TH" })]
        public Boolean ADIN12_HIGH_ALARM
        {
            get
            {
                return fieldAdin12HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin12HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [SortedProperty(34)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN12 ADC measurement has been < ADIN12_MIN_TH", "(1'b 0) ADIN12 ADC measurement has NOT been < ADIN12_MIN_TH" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean ADIN12_LOW_ALARM
        {
            get
            {
                return fieldAdin12LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin12LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [SortedProperty(35)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN34 ADC measurement has been > ADIN34_MAX_TH", "(1'b 0) ADIN34 ADC measurement has NOT been > ADIN34_MAX_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public Boolean ADIN34_HIGH_ALARM
        {
            get
            {
                return fieldAdin34HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin34HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIN34 ADC measurement has been < ADIN34_MIN_TH", "(1'b 0) ADIN34 ADC measurement has NOT been < ADIN34_MIN_TH" })]
        [SortedProperty(36)]
        [PropertyFeel("checkbox")]
        public Boolean ADIN34_LOW_ALARM
        {
            get
            {
                return fieldAdin34LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdin34LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// The ADIO12 and ADIO34 pairs take the last four definitions, 3 down to 0. This makes 40
        /// the final SortedProperty value.
        /// </summary>
        [SortedProperty(37)]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO12 ADC measurement has been > ADIO12_MAX_TH", "(1'b 0) ADIO12 ADC measurement has NOT been > ADIO12_MAX_TH" })]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public Boolean ADIO12_HIGH_ALARM
        {
            get
            {
                return fieldAdio12HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio12HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [SortedProperty(38)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO12 ADC measurement has been < ADIO12_MIN_TH", "(1'b 0) ADIO12 ADC measurement has NOT been < ADIO12_MIN_TH" })]
        [PropertyFeel("checkbox")]
        public Boolean ADIO12_LOW_ALARM
        {
            get
            {
                return fieldAdio12LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio12LowAlarm.SetValueAsBool(dataValue, value);
            }

        }
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO34 ADC measurement has been > ADIO34_MAX_TH", "(1'b 0) ADIO34 ADC measurement has NOT been > ADIO34_MAX_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(39)]
        public Boolean ADIO34_HIGH_ALARM
        {
            get
            {
                return fieldAdio34HighAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio34HighAlarm.SetValueAsBool(dataValue, value);
            }

        }
        /// <summary>
        /// This is the last flag. A new flag would need its own definition, field, property with
        /// the next SortedProperty, a calcFields entry and a larger createFullMask count.
        /// </summary>
        [PropertyValueDisplayedAs(new string[] { "(1'b 1) ADIO34 ADC measurement has been < ADIO34_MIN_TH", "(1'b 0) ADIO34 ADC measurement has NOT been < ADIO34_MIN_TH" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(40)]
        [PropertyFeel("checkbox")]
        public Boolean ADIO34_LOW_ALARM
        {
            get
            {
                return fieldAdio34LowAlarm.GetValueAsBool(dataValue);
            }

            set
            {
                fieldAdio34LowAlarm.SetValueAsBool(dataValue, value);
            }

        }


        /// <summary>
        /// This is the summary text for the whole register, and it wraps the helper's output, which
        /// carries its own prefix. If only ENB_CHANGED and ADIO34_LOW_ALARM are set, it reads "All
        /// Alarm Status Bits that are True: ENABLED Bits: " followed by those two names, in the
        /// order reflection returns them. When no flag is set, it ends with the no-bits message
        /// instead.
        /// </summary>
        public override string ValueString
        {
            get { return $"All Alarm Status Bits that are True: {listBitFieldsThatAreTrue()}"; }

        }


        /// <summary>
        /// The list is built by reflection, not from the field definitions. It therefore picks up
        /// every public bool property of the runtime type, including any declared on the base class
        /// or a subclass. It reports property names rather than bit positions.
        /// </summary>
        public String listBitFieldsThatAreTrue()
        {
            List<String> lst = new System.Collections.Generic.List<string>();
            // With no arguments, GetProperties returns the public instance and static properties.
            // .NET does not guarantee declaration order, so the joined names may not follow
            // SortedProperty order.
            PropertyInfo[] pi = this.GetType().GetProperties();

            // Each true flag is read through its own getter. The summary therefore reflects the
            // current dataValue at the moment ValueString is read.
            foreach (PropertyInfo info in pi)
            {
                // The type test comes first, and && short-circuits. As a result, GetValue and the
                // bool cast are reached only for bool properties, never for the string or ulong
                // ones.
                if ((info.PropertyType == typeof(bool)) && ((bool)(info.GetValue(this, null))))
                {
                    lst.Add(info.Name);
                }
            }

            // An empty list returns a fixed sentence, instead of the "ENABLED Bits: " prefix with
            // nothing after it.
            if (lst.Count == 0) return "No ADC Status Bits are TRUE";
            // Example: with SENSE_HIGH_ALARM, DRAIN_LOW_ALARM and ADIO34_LOW_ALARM true, the
            // result is "ENABLED Bits: " followed by those three names separated by a comma and a
            // space.
            return "ENABLED Bits: " + String.Join(", ", lst.ToArray());
        }

        /// <summary>
        /// This is called from the constructor's base-initializer argument list, so it can use only
        /// static state. It depends on the static constructor having already filled every
        /// definition.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            // The order runs from the definition built with 39 down to the one built with 0. This
            // matches the static constructor and the SortedProperty order. The base receives the
            // definitions in this order, and what it does with that order is decided there.
            _FieldDefLongs = new FieldDefLong[]
            {
                fieldEnbChangedAlarm, fieldEEpromWrittenAlarm, fieldSenseHighAlarm, fieldSenseLowAlarm,
                fieldRtnsHighAlarm, fieldRtnsLowAlarm, fieldPowerHighAlarm, fieldPowerLowAlarm,
                fieldAdin1HighAlarm, fieldAdin1LowAlarm, fieldAdin2HighAlarm, fieldAdin2LowAlarm,
                fieldAdin3HighAlarm, fieldAdin3LowAlarm, fieldAdin4HighAlarm, fieldAdin4LowAlarm,
                fieldAdio1HighAlarm, fieldAdio1LowAlarm, fieldAdio2HighAlarm, fieldAdio2LowAlarm,
                fieldAdio3HighAlarm, fieldAdio3LowAlarm, fieldAdio4HighAlarm, fieldAdio4LowAlarm,
                fieldDrnsHighAlarm, fieldDrnsLowAlarm, fieldDrainHighAlarm, fieldDrainLowAlarm,
                fieldSense1HighAlarm, fieldSense1LowAlarm, fieldSense2HighAlarm, fieldSense2LowAlarm,
                fieldAdin12HighAlarm, fieldAdin12LowAlarm, fieldAdin34HighAlarm, fieldAdin34LowAlarm,
                fieldAdio12HighAlarm, fieldAdio12LowAlarm, fieldAdio34HighAlarm, fieldAdio34LowAlarm
            };
            // Returns the same array it just stored in the static field. The base and
            // _FieldDefLongs therefore refer to one array until the next instance is constructed
            // and replaces the static reference.
            return _FieldDefLongs;
        }
    }
}
