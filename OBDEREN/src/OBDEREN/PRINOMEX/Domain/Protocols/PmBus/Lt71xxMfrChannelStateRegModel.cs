/*
 * Models two PMBus manufacturer registers for display and editing in a property grid. The
 * channel-state model adds nothing to its hex-byte base and leaves its display to its type
 * converter. The fault-propagate model splits a 16-bit register value into one-bit fields, each
 * read and written as a bool property over the inherited dataValue through a shared static
 * FieldDefLong. Its static field list is built while the constructor runs and is handed to the
 * base constructor. EnableProperty and ShowProperty answer per-property queries keyed by type name
 * plus property name: they grey out reserved bits and hide the two bit-12 views.
 */
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    //====================================================================
    [TypeConverter(typeof(Lt71xxMfrChannelStateConverter))]
    public class Lt71xxMfrChannelStateRegModel : HexByteRegModel
    {
        /// <summary>
        /// Passes the field/value pair to the hex-byte base unchanged; all display rules come from
        /// Lt71xxMfrChannelStateConverter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] // prevent inlining to stop jitter before cctor exits
        public Lt71xxMfrChannelStateRegModel( FieldValuePair fvp ) : base( fvp ) { }
    }
    //====================================================================

    // MFR_FAULT_PROPAGATE
    //
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Lt71xxMfrFaultPropagateRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null pair gives the base a null register name instead of dereferencing PmbusCommand;
        /// otherwise the command's Name is used. buildFieldDefinitions runs as an argument to the
        /// base constructor, after the static constructor has set up the field definitions declared
        /// below.
        /// </summary>
        public Lt71xxMfrFaultPropagateRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, buildFieldDefinitions())
        {
        }

        // fields
        //
        private static FieldDefLong _voutEnableWhileNotDecayed = new FieldDefLong(15, 1);

        /// <summary>
        /// Bit 14 definition. Both SHORT_CMD_CYCLE and the disabled RESERVED14 property read and
        /// write it, so a change made through either one shows up in the other.
        /// </summary>
        private static FieldDefLong _shortCmdCycle = new FieldDefLong(14, 1);
        
        private static FieldDefLong _tonMaxFault = new FieldDefLong(13, 1);

        /// <summary>
        /// Bit 12 definition, shared in the same way by VOUT_BELOW_UV_FAST_PGOOD and RESERVED12.
        /// The overrides below both disable and hide these two properties.
        /// </summary>
        private static FieldDefLong _voutBelowUvFastPgood = new FieldDefLong(12, 1);


        /// <summary>
        /// Reserved bits 11 to 8, 6, 5 and 3 each get their own definition. They show as disabled
        /// checkboxes and keep a slot in the field list.
        /// </summary>
        private static FieldDefLong _reserved11 = new FieldDefLong(11, 1);

        private static FieldDefLong _reserved10 = new FieldDefLong(10, 1);

        private static FieldDefLong _reserved9 = new FieldDefLong(9, 1);

        private static FieldDefLong _reserved8 = new FieldDefLong(8, 1);

        private static FieldDefLong _internalOtFault = new FieldDefLong(7, 1);

        private static FieldDefLong _reserved6 = new FieldDefLong(6, 1);
        private static FieldDefLong _reserved5 = new FieldDefLong(5, 1);
        private static FieldDefLong _vinOvFault = new FieldDefLong(4, 1);
        private static FieldDefLong _reserved3 = new FieldDefLong(3, 1);
        private static FieldDefLong _ioutOcFault = new FieldDefLong(2, 1);

        private static FieldDefLong _voutUvFault = new FieldDefLong(1, 1);

        /// <summary>
        /// Bit 0 is the last field; the definitions from bit 15 down to bit 0 cover a 16-bit word
        /// with no gaps.
        /// </summary>
        private static FieldDefLong _voutOvFault = new FieldDefLong(0, 1);


        //************************************************************
        // classMembers
        private static FieldDefLong[] _fieldDefinitions;
        //
        // internal properties
        //
        #region RegBitProperties        
        #region MfrFaultPropagateBits

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low when VOUT would be enabled but VOUT has not decayed below 12.5% of VOUT_COMMAND (up to 6ms delay)", "(0x0) Does Not Affect on FAULT*B")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1)]
        public bool VOUT_ENABLE_WHILE_NOT_DECAYED
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _voutEnableWhileNotDecayed.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _voutEnableWhileNotDecayed.SetValueAsBool(dataValue, value); }

        } // V O U T  E N A B L E  W H I L E  N O T  D E C A Y E D 

        /// <summary>
        /// The SortedProperty values rise as the bit number falls. RESERVED14 reuses order 2 and
        /// RESERVED12 reuses order 4, so each sits with the named property for the same bit.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low if commanded off then on before the output has sequenced off. Re-asserts high 120ms after sequence off.",
            "(0x0) Does Not Affect on FAULT*B")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        public bool SHORT_CMD_CYCLE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _shortCmdCycle.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _shortCmdCycle.SetValueAsBool(dataValue, value); }

        } // S H O R T  C M D  C Y C L E 

        /// <summary>
        /// A disabled second view of bit 14 through _shortCmdCycle. It stays visible because
        /// ShowProperty does not exclude it.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        [PropertyDisable]
        public bool RESERVED14
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _shortCmdCycle.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _shortCmdCycle.SetValueAsBool(dataValue, value); }

        } // R E S E R V E D 

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault",
             "(0x0) Does Not Affect on FAULT*B")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(3)]
        public bool TON_MAX_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tonMaxFault.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _tonMaxFault.SetValueAsBool(dataValue, value); }

        } // T O N  M A X  F A U L T 

        /// <summary>
        /// Disabled here by PropertyDisable and again by EnableProperty, and hidden completely by
        /// ShowProperty.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) PGOODB Behavior -- Asserts FAULT*B low when VOUT below UV (up to 250us delay)", "(0x0) Does Not Affect on FAULT*B")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [SortedProperty(4)]
        public bool VOUT_BELOW_UV_FAST_PGOOD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _voutBelowUvFastPgood.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _voutBelowUvFastPgood.SetValueAsBool(dataValue, value); }

        } // V O U T  B E L O W  U V  F A S T  P G O O D 

        /// <summary>
        /// Uses the same bit-12 definition as VOUT_BELOW_UV_FAST_PGOOD and is hidden and disabled
        /// in the same way.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [SortedProperty(4)]
        public bool RESERVED12
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _voutBelowUvFastPgood.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _voutBelowUvFastPgood.SetValueAsBool(dataValue, value); }

        } // R E S E R V E D 

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [SortedProperty(5)]
        public bool RESERVED11
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _reserved11.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _reserved11.SetValueAsBool(dataValue, value); }

        } // R E S E R V E D 

        [PropertyFeel("checkbox")]
        [SortedProperty(6)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool RESERVED10
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _reserved10.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _reserved10.SetValueAsBool(dataValue, value); }

        } // R E S E R V E D 

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        [PropertyDisable]
        public bool RESERVED9
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _reserved9.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _reserved9.SetValueAsBool(dataValue, value); }

        } // R E S E R V E D 

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        [PropertyDisable]
        public bool RESERVED8
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _reserved8.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _reserved8.SetValueAsBool(dataValue, value); }

        } // R E S E R V E D 

        /// <summary>
        /// Only bits 15, 14, 13, 7, 4, 2, 1 and 0 stay editable. Bit 7 and bit 4 are the only
        /// editable bits between 12 and 3.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault (up to 24ms delay)", "(0x0) Does Not Affect on FAULT*B")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(9)]
        public bool INTERNAL_OT_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _internalOtFault.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _internalOtFault.SetValueAsBool(dataValue, value); }

        } // I N T E R N A L  O T  F A U L T 

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(10)]
        [PropertyDisable]
        public bool RESERVED6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _reserved6.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _reserved6.SetValueAsBool(dataValue, value); }

        } // R E S E R V E D 

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(11)]
        [PropertyDisable]
        public bool RESERVED5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _reserved5.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _reserved5.SetValueAsBool(dataValue, value); }

        } // R E S E R V E D 

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault (up to 24ms delay)", "(0x0) Does Not Affect on FAULT*B")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(12)]
        public bool VIN_OV_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _vinOvFault.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _vinOvFault.SetValueAsBool(dataValue, value); }

        } // V I N  O V  F A U L T 

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(13)]
        [PropertyDisable]
        public bool RESERVED3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _reserved3.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _reserved3.SetValueAsBool(dataValue, value); }

        } // R E S E R V E D 

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault", "(0x0) Does Not Affect on FAULT*B")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(14)]
        public bool IOUT_OC_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ioutOcFault.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ioutOcFault.SetValueAsBool(dataValue, value); }

        } // I O U T  O C  F A U L T 

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault",
             "(0x0) Does Not Affect on FAULT*B")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(15)]
        public bool VOUT_UV_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _voutUvFault.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _voutUvFault.SetValueAsBool(dataValue, value); }

        } // V O U T  U V  F A U L T 

        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(0x1) Asserts FAULT*B low on fault", "(0x0) Does Not Affect on FAULT*B")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(16)]
        public bool VOUT_OV_FAULT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _voutOvFault.GetValueAsBool(dataValue); }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _voutOvFault.SetValueAsBool(dataValue, value); }

        } // V O U T  O V  F A U L T 


        #endregion MfrFaultPropagateBits
        #endregion RegBitProperties

        /// <summary>
        /// The summary text is the constant "?" whatever bits are set in dataValue.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "?"; }
        } // VALUE_STRING

        /// <summary>
        /// The grid asks about each property with a key made of the full type name, one space, then
        /// the property name. Matching is exact and case-sensitive, so if the type or a property is
        /// renamed these cases stop matching and the property becomes enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EnableProperty(string propertyName)
        {
             switch (propertyName)
             {
 
                 // Ten keys return false: the bit-12 pair, RESERVED14, and reserved bits 11 to 8,
                 // 6, 5 and 3. These are exactly the properties marked PropertyDisable above, so
                 // both mechanisms agree.
                 case "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel VOUT_BELOW_UV_FAST_PGOOD":
                 case "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel RESERVED12":
                 case "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel RESERVED11":
                 case "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel RESERVED10":
                 case "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel RESERVED9":
                 case "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel RESERVED8":
                 case "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel RESERVED6":
                 case "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel RESERVED5":
                 case "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel RESERVED3":
                 case "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel RESERVED14":
                     {
                         return false;                    
                     }
                 // Any other key returns true, including names from other types. For example
                 // "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel
                 // VIN_OV_FAULT" lands here and stays editable.
                 default:
                 {
                     return true;
                 }
             } // S W I T C H
        }

        /// <summary>
        /// Hides only the two bit-12 properties. Every other key is shown, including RESERVED14 and
        /// names this type does not declare.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ShowProperty(string propertyName)
        {
            // Both comparisons must be unequal for true, so a key equal to either bit-12 string
            // gives false.
            return ((propertyName != "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel VOUT_BELOW_UV_FAST_PGOOD")
                && (propertyName != "OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Lt71xxMfrFaultPropagateRegModel RESERVED12")) == true;
        }


        /*
         * Static methods
         * 
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDefLong[] buildFieldDefinitions()
        {
            // Sixteen entries, one per bit from 15 down to 0. RESERVED14 and RESERVED12 add no
            // entry because they reuse the bit-14 and bit-12 definitions. Each construction
            // assigns a new array to the static _fieldDefinitions, but the array holds the same
            // shared definition objects every time.
            _fieldDefinitions = new FieldDefLong[]{ _voutEnableWhileNotDecayed,
                                                    _shortCmdCycle, _tonMaxFault, 
                                                    _voutBelowUvFastPgood, _reserved11, 
                                                    _reserved10, _reserved9, _reserved8,
                                                    _internalOtFault,_reserved6,
                                                    _reserved5, _vinOvFault, 
                                                    _reserved3,_ioutOcFault, 
                                                    _voutUvFault,_voutOvFault,  };

            // The same array is both stored in the static field and returned to the base
            // constructor.
            return _fieldDefinitions;

        } // B U I L D  F I E L D  D E F I N  I T I O N S

    }
}
