using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    //==================================================================


    [TypeConverter(typeof(RegModelEnumFlagsConverter<MfrPadsLt7182S.eMfrPads>))]
    public class Lt718xMfrPadsRegModel : EnumFlagsRegModelBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)] // prevent inlining to stop jitter before cctor exits
        public Lt718xMfrPadsRegModel(FieldValuePair fvp) : base(fvp) { }
    }
    //==================================================================


    [TypeConverter(typeof(RegModelEnumFlagsConverter<MfrPinConfigStatusLt718x.eMfrPinConfigStatus>))]
    public class Lt718xMfrPinConfigStatusRegModel : EnumFlagsRegModelBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)] // prevent inlining to stop jitter before cctor exits
        public Lt718xMfrPinConfigStatusRegModel(FieldValuePair fvp) : base(fvp) { }
    }
    //==================================================================

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Lt718xMfrPwmModeRegModel : Lt71xxMfrPwmModeRegModel
    {
        /// <summary>
        /// EA_GM takes 3 bits starting at bit 13, so bits 13 to 15; its eight enum values 0 to 7
        /// fill those bits exactly.
        /// </summary>
        protected static FieldDefLong _eaGm = new FieldDefLong(13, 3);

        /// <summary>
        /// Low-Vout mode is a single bit at position 1; the enum holds only 0 and 1, so it maps
        /// straight onto the bit.
        /// </summary>
        protected static FieldDefLong _enableLowVoutMode = new FieldDefLong(1, 1);

        /// <summary>
        /// Protected, so this model is built only through a derived class or the base class chain,
        /// which passes in the field definition array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] // prevent inlining to stop jitter before cctor exits
        protected Lt718xMfrPwmModeRegModel(FieldValuePair fvp, FieldDefLong[] fieldDefinitions) : base(fvp,  fieldDefinitions) {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Lt718xMfrPwmModeRegModel(FieldValuePair fvp) : this(fvp, buildFieldDefinitions()) {}

    
        /*
         *  This override adds bitfield and synthesized property EA_GM, EnableLowVoutMode.
         */
        [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(PropertyRadioButtonLook))]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, new object[] { eEnableLowVoutMode.Disable_LowVoutMode, "0x00 (Do NOT enable low-Vout mode)", eEnableLowVoutMode.Enable_LowVoutMode, "0x01 (Enable low-Vout mode)" })]
        public virtual eEnableLowVoutMode ENABLE_LOW_VOUT_MODE
        {
            // The getter reads the one bit as an enum; a cleared bit reads as Disable_LowVoutMode.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _enableLowVoutMode.GetValueAsEnum<eEnableLowVoutMode>(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _enableLowVoutMode.SetValueAsEnum<eEnableLowVoutMode>(dataValue, value); }

        } // E N A B L E  L O W  V O U T  M O D E 

        [VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(PropertyRadioButtonLook))]
        public virtual eEA_GM EA_GM
        {
            // Three bits can only hold 0 to 7, so the value read back always matches a named GM
            // member.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _eaGm.GetValueAsEnum<eEA_GM>(dataValue); }

            // A value outside 0 to 7 cast to eEA_GM does not fit in the 3-bit field; what gets
            // written then depends on how SetValueAsEnum masks it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _eaGm.SetValueAsEnum<eEA_GM>(dataValue, value); }

        } // E A  G M 


        // Enums
        //
        public enum eEnableLowVoutMode : int 
        {
            Disable_LowVoutMode = 0x0, // 0x00 Do NOT enable low-Vout mode
            Enable_LowVoutMode = 0x1   // 0x01 Enable low-Vout mode
        }
        //This is a 3-bit binary-coded adjustment to the error amplifier transconductance (GM).

        public enum eEA_GM : int // ADDED FOR LT718X
        {
            GM0 = 0,
            GM1 = 1,
            GM2 = 2,
            GM3 = 3,
            GM4 = 4,
            GM5 = 5,
            GM6 = 6,
            GM7 = 7,
        }
        // Static Methods
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDefLong[] buildFieldDefinitions()
        {
            // Field order here runs from the high bits down, EA_GM at bit 13 first and the PWM
            // mode field last; the inherited fields sit between them in the order listed.
            _fieldDefinitions = new FieldDefLong[]
            {
                _eaGm,
                _valleyCurrentLimit,
                _internalCompC,
                _internalCompR,
                _useForceContinuousDuringToffFall,
                _enableLowVoutMode,
                _pwmMode
            };

            // The array is stored in the static field and also returned, so the caller and later
            // readers see the same instance.
            return _fieldDefinitions;
        }

    }
}
