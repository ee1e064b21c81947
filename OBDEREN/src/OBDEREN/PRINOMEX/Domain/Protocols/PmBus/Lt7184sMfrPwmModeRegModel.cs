/*
 * Models the LT7184S variant of the MFR PWM mode register for a property grid. It adds a one-bit
 * double-switching-speed flag at position 15 to the fields inherited from the LT718x and LT71xx
 * bases. The static constructor creates that field definition before any instance exists, so the
 * array that buildFieldDefinitions hands to the base during construction holds a live entry. The
 * overriding properties only forward to the base implementation and exist to attach chip-specific
 * display labels and SortedProperty positions. Those positions run 1 to 8 in the same order as the
 * field definition array.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Lt7184sMfrPwmModeRegModel : Lt718xMfrPwmModeRegModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Lt7184sMfrPwmModeRegModel(FieldValuePair fvp)
            : base(fvp, buildFieldDefinitions())
        {
        }

        /// <summary>
        /// Single field definition at position 15 with width 1. It is static and shared by every
        /// instance, and each instance applies it to its own dataValue.
        /// </summary>
        private static FieldDefLong _doubleSwitchingSpeed;

        /// <summary>
        /// Checkbox editing: a set bit shows the 0x1 label and a clear bit shows the 0x0 label.
        /// SortedProperty(1) puts it first, matching its first slot in the definition array.
        /// </summary>
        [PropertyValueDisplayedAs("0x1 (Double the Switching Speed)", "0x0 (Normal Switching Speed)"), PropertyFeel("checkbox"), PropertyLook(typeof(PropertyCheckboxLook)), SortedProperty(1)]
        public bool DOUBLE_SWITCHING_SPEED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _doubleSwitchingSpeed.GetValueAsBool(dataValue);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                _doubleSwitchingSpeed.SetValueAsBool(dataValue, value);
        }

        /// <summary>
        /// The override exists only for this attribute: GM0 through GM7 are paired with labels 0x0
        /// through 0x7, each showing the two LT7184S time values for that setting.
        /// </summary>
        [SortedProperty(2), PropertyValueDisplayedAs(true, new object[] { Lt718xMfrPwmModeRegModel.eEA_GM.GM0, "0x0 (150 uS / 600 uS)", Lt718xMfrPwmModeRegModel.eEA_GM.GM1, "0x1 (300 uS / 1.2 mS)", Lt718xMfrPwmModeRegModel.eEA_GM.GM2, "0x2 (450 uS / 1.8 mS)", Lt718xMfrPwmModeRegModel.eEA_GM.GM3, "0x3 (600 uS / 2.4 mS)", Lt718xMfrPwmModeRegModel.eEA_GM.GM4, "0x4 (750 uS / 3.0 mS)", Lt718xMfrPwmModeRegModel.eEA_GM.GM5, "0x5 (900 uS / 3.6 mS)", Lt718xMfrPwmModeRegModel.eEA_GM.GM6, "0x6 (1.05 mS / 4.2 mS)", Lt718xMfrPwmModeRegModel.eEA_GM.GM7, "0x7 (1.2 mS / 4.8 mS)" })]
        public override Lt718xMfrPwmModeRegModel.eEA_GM EA_GM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.EA_GM;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.EA_GM = value;
        }

        /// <summary>
        /// Same forwarding pattern, labelling the four valley current limit settings Limit0 to
        /// Limit3 with their positive and negative current values.
        /// </summary>
        [PropertyValueDisplayedAs(true, new object[] { Lt71xxMfrPwmModeRegModel.eValleyCurrentLimit.Limit0, "0x0 (+4.3 A / -2.8 A)", Lt71xxMfrPwmModeRegModel.eValleyCurrentLimit.Limit1, "0x1 (+6.3 A / -4.1 A)", Lt71xxMfrPwmModeRegModel.eValleyCurrentLimit.Limit2, "0x2 (+9.3 A / -6.2 A)", Lt71xxMfrPwmModeRegModel.eValleyCurrentLimit.Limit3, "0x3 (+12.5 A / -7.3 A)" }), SortedProperty(3)]
        public override Lt71xxMfrPwmModeRegModel.eValleyCurrentLimit VALLEY_CURRENT_LIMIT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.VALLEY_CURRENT_LIMIT;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.VALLEY_CURRENT_LIMIT = value;
        }

        /// <summary>
        /// Labels the eight internal compensation capacitor settings C0 to C7, from 90 pF to 160 pF
        /// in 10 pF steps.
        /// </summary>
        [PropertyValueDisplayedAs(true, new object[] { Lt71xxMfrPwmModeRegModel.eInternalCompC.C0, "0x0 (90 pF)", Lt71xxMfrPwmModeRegModel.eInternalCompC.C1, "0x1 (100 pF)", Lt71xxMfrPwmModeRegModel.eInternalCompC.C2, "0x2 (110 pF)", Lt71xxMfrPwmModeRegModel.eInternalCompC.C3, "0x3 (120 pF)", Lt71xxMfrPwmModeRegModel.eInternalCompC.C4, "0x4 (130 pF)", Lt71xxMfrPwmModeRegModel.eInternalCompC.C5, "0x5 (140 pF)", Lt71xxMfrPwmModeRegModel.eInternalCompC.C6, "0x6 (150 pF)", Lt71xxMfrPwmModeRegModel.eInternalCompC.C7, "0x7 (160 pF)" }), SortedProperty(4)]
        public override Lt71xxMfrPwmModeRegModel.eInternalCompC INTERNAL_COMP_C_VALUE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.INTERNAL_COMP_C_VALUE;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.INTERNAL_COMP_C_VALUE = value;
        }

        /// <summary>
        /// Labels the eight internal compensation resistor settings R0 to R7, from 5 kOhm to 60
        /// kOhm.
        /// </summary>
        [SortedProperty(5), PropertyValueDisplayedAs(true, new object[] { Lt71xxMfrPwmModeRegModel.eInternalCompR.R0, "0x0 (5 kOhm)", Lt71xxMfrPwmModeRegModel.eInternalCompR.R1, "0x1 (7 kOhm)", Lt71xxMfrPwmModeRegModel.eInternalCompR.R2, "0x2 (10 kOhm)", Lt71xxMfrPwmModeRegModel.eInternalCompR.R3, "0x3 (14 kOhm)", Lt71xxMfrPwmModeRegModel.eInternalCompR.R4, "0x4 (20 kOhm)", Lt71xxMfrPwmModeRegModel.eInternalCompR.R5, "0x5 (29 kOhm)", Lt71xxMfrPwmModeRegModel.eInternalCompR.R6, "0x6 (42 kOhm)", Lt71xxMfrPwmModeRegModel.eInternalCompR.R7, "0x7 (60 kOhm)" })]
        public override Lt71xxMfrPwmModeRegModel.eInternalCompR INTERNAL_COMP_R_VALUE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.INTERNAL_COMP_R_VALUE;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.INTERNAL_COMP_R_VALUE = value;
        }

        /// <summary>
        /// No display labels are given here, only sort position 6, so the grid shows whatever the
        /// base property provides.
        /// </summary>
        [SortedProperty(6)]
        public override Lt71xxMfrPwmModeRegModel.eUseForceContinuousDuringToffFall USE_FORCE_CONTINUOUS_DURING_TOFF_FALL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.USE_FORCE_CONTINUOUS_DURING_TOFF_FALL;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.USE_FORCE_CONTINUOUS_DURING_TOFF_FALL = value;
        }

        [SortedProperty(7)]
        public override Lt718xMfrPwmModeRegModel.eEnableLowVoutMode ENABLE_LOW_VOUT_MODE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.ENABLE_LOW_VOUT_MODE;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.ENABLE_LOW_VOUT_MODE = value;
        }

        /// <summary>
        /// PWM_MODE sorts last at position 8, matching its last slot in the definition array.
        /// </summary>
        [SortedProperty(8)]
        public override Lt71xxMfrPwmModeRegModel.ePwmMode PWM_MODE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                base.PWM_MODE;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                base.PWM_MODE = value;
        }

        /// <summary>
        /// Builds the field list in display order and stores it in the static _fieldDefinitions
        /// declared on Lt71xxMfrPwmModeRegModel, then returns that same array. Because that field
        /// lives on the base class, every construction of this model replaces what it holds. Only
        /// the first slot is specific to this chip; the other seven are inherited static
        /// definitions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDefLong[] buildFieldDefinitions()
        {
            Lt71xxMfrPwmModeRegModel._fieldDefinitions = new FieldDefLong[] { _doubleSwitchingSpeed, Lt718xMfrPwmModeRegModel._eaGm, Lt71xxMfrPwmModeRegModel._valleyCurrentLimit, Lt71xxMfrPwmModeRegModel._internalCompC, Lt71xxMfrPwmModeRegModel._internalCompR, Lt71xxMfrPwmModeRegModel._useForceContinuousDuringToffFall, Lt718xMfrPwmModeRegModel._enableLowVoutMode, Lt71xxMfrPwmModeRegModel._pwmMode };
            return Lt71xxMfrPwmModeRegModel._fieldDefinitions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Lt7184sMfrPwmModeRegModel()
        {
            // Position 15, width 1.
            _doubleSwitchingSpeed = new FieldDefLong(15, 1);
        }
    }
}
