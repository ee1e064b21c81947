/*
 * Models an eight-bit register as eight one-bit flags that a property grid can show and edit. A
 * static constructor builds one FieldDef per bit. calcFields gathers these into the array passed
 * to the RegisterModelBase constructor. Each Boolean property then reads and writes its bit of the
 * inherited dataValue through its own FieldDef. The attributes on each property set checkbox
 * editing, the captions for the two states and the row order. The field definitions are static, so
 * every instance shares them.
 */
using VisualHint.SmartPropertyGrid;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The converter is attached to the class itself, so the component model uses
    /// HexFieldsRegConverter for every instance of this register.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937OnOffControlRegModel:RegisterModelBase
    {
        /// <summary>
        /// A null fvp is accepted: the register name passed to the base becomes null and fvp goes
        /// on as null. calcFields runs on every construction and rebuilds the shared _fieldDefs
        /// array before the base constructor receives it.
        /// </summary>
        public Obderen2937OnOffControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Shared by all instances and filled by calcFields rather than the static constructor, so
        /// it stays null until the first instance is built.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        
        /// <summary>
        /// One definition per bit. Going by the display names, the first FieldDef argument is the
        /// bit index and the second is the width in bits.
        /// </summary>
        private static FieldDef fieldStatusOnState;
        private static FieldDef fieldMarginOn;
        private static FieldDef fieldRequireDischarge;
        private static FieldDef fieldOnOffControl;
        private static FieldDef fieldRespectOnOffCommand;
        private static FieldDef fieldRespectOnPin;
        private static FieldDef fieldOnPinIsActiveLow;
        private static FieldDef fieldSequenceDownIsTimeBased;
        
        /// <summary>
        /// Runs before the first instance is created, so these fields are already set when the
        /// constructor's calcFields call places them in the array.
        /// </summary>
        static Obderen2937OnOffControlRegModel()
        {
            fieldStatusOnState = new FieldDef(7, 1);
            fieldMarginOn = new FieldDef(6, 1);
            fieldRequireDischarge = new FieldDef(5, 1);
            fieldOnOffControl = new FieldDef(4, 1);
            fieldRespectOnOffCommand = new FieldDef(3, 1);
            fieldRespectOnPin = new FieldDef(2, 1);
            fieldOnPinIsActiveLow = new FieldDef(1, 1);
            fieldSequenceDownIsTimeBased = new FieldDef(0, 1);
        }
         
        /// <summary>
        /// 0x7F is binary 0111_1111, so bits 0 to 6 are set and bit 7, the on_state bit, lies
        /// outside the mask.
        /// </summary>
        public override ulong VerificationMask 
		{
			get
			{
                return 0x7F;
			}
		}
		
        /// <summary>
        /// PropertyDisable shows on_state as a disabled checkbox, so the grid offers it for reading
        /// only; it sorts first with index 0.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Internal ON is high", "(1'b 0) Internal ON is low")]
        [PropertyDisable]
        [SortedProperty(0)]
        [DisplayName("on_state (b[7])")]
        public Boolean on_state
        {
            get { return fieldStatusOnState.GetValueAsBool(dataValue); }
            set { fieldStatusOnState.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) RSTB is allowed to pull high", "(1'b 0) RSTB operates normally")]
        [DisplayName("i2c_margin (b[6])")]
        [SortedProperty(1)]
        public Boolean i2c_margin
        {
            get { return fieldMarginOn.GetValueAsBool(dataValue); }
            set { fieldMarginOn.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Discharged supplies required to start sequence-up", "(1'b 0) Discharged supplies NOT required to start sequence-up")]
        [DisplayName("discharge_start (b[5])")]
        [SortedProperty(2)]
        public Boolean discharge_start
        {
            get { return fieldRequireDischarge.GetValueAsBool(dataValue); }
            set { fieldRequireDischarge.SetValueAsBool(dataValue, value); }
        }
        /// <summary>
        /// Per the captions on i2c_on_off_mask below, this bit is only listened to when bit 3 is
        /// set.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Sequence Up", "(1'b 0) Sequence Down")]
        [DisplayName("i2c_on_off (b[4])")]
        [SortedProperty(3)]
        public Boolean i2c_on_off
        {
            get { return fieldOnOffControl.GetValueAsBool(dataValue); }
            set { fieldOnOffControl.SetValueAsBool(dataValue, value); }
        }


        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Listen to i2c_on_off (b[4])", "(1'b 0) Ignore i2c_on_off (b[4])")]
        [DisplayName("i2c_on_off_mask (b[3])")]
        [SortedProperty(4)]
        public Boolean i2c_on_off_mask
        {
            get { return fieldRespectOnOffCommand.GetValueAsBool(dataValue); }
            set { fieldRespectOnOffCommand.SetValueAsBool(dataValue, value); }
        }
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Listen to ON input pin", "(1'b 0) Ignore ON input pin")]
        [DisplayName("on_input_mask (b[2])")]
        [SortedProperty(5)]
        public Boolean on_input_mask
        {
            get { return fieldRespectOnPin.GetValueAsBool(dataValue); }
            set { fieldRespectOnPin.SetValueAsBool(dataValue, value); }
        }
        
        /// <summary>
        /// Set means the ON pin at logic low starts sequence-up; clear means logic high does.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Sequence Up with ON pin at logic low", "(1'b 0) Sequence Up with ON pin at logic high")]
        [DisplayName("on_polarity (b[1])")]
        [SortedProperty(6)]
        public Boolean on_polarity
        {
            get { return fieldOnPinIsActiveLow.GetValueAsBool(dataValue); }
            set { fieldOnPinIsActiveLow.SetValueAsBool(dataValue, value); }
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) SPCLK advances when ch toff_max time has elapsed", "(1'b 0) SPCLK advances when supplies drop below their discharge threshold")]
        [DisplayName("seq_down_qual (b[0])")]
        [SortedProperty(7)]
        public Boolean seq_down_qual
        {
            get { return fieldSequenceDownIsTimeBased.GetValueAsBool(dataValue); }
            set { fieldSequenceDownIsTimeBased.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// Lists the fields from bit 7 down to bit 0, the same order as the property sort indexes.
        /// Each call makes a new array and stores it in the static, so all instances hold the array
        /// built last.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] {
                fieldStatusOnState,
                fieldMarginOn,
                fieldRequireDischarge,
                fieldOnOffControl,
                fieldRespectOnOffCommand,
                fieldRespectOnPin,
                fieldOnPinIsActiveLow,
                fieldSequenceDownIsTimeBased
            };
            return _fieldDefs;
        }
    }
}
