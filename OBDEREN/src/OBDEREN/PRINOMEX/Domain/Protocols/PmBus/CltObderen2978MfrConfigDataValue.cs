/*
 * Wraps the 16-bit word of a PMBus MFR_CONFIG value so a property grid can show and edit it bit by
 * bit. Each bool property maps one flag of eObderen2978MfrConfigBit onto mGetBit or mSetBit, which
 * test or change that flag in the held data value. dac_mode instead goes through a PmbusFieldDef
 * that reads and writes a two-bit field. Edits only change the held value until Write sends it to
 * the device page, and Read replaces the held value with one read from the page. PmbusFieldDef, at
 * the end, is a start-bit and width pair that hands the masking to CltNumberTransforms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

using Linear;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.PropertyStuff;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

   /// <summary>PMBus data value class for command MFR_CONFIG in device OBDEREN2978.</summary>
   [ Serializable ]
   public class CltObderen2978MfrConfigDataValue : PmbusDataValueWrapperBase, ISerializable
   {

      /// <summary>
      /// Member values up to 3 equal the raw two-bit field value (SsDac repeats 0), and each label
      /// starts with that value in hex.
      /// </summary>
      public enum eDacMode : int
      {
         /// <summary>
         /// The hex prefix in each label matches the number the dac_mode getter casts from the
         /// field, so a raw field value of 2 shows as DacManualHardConnect.
         /// </summary>
         [PropertyValueDisplayedAs( "0x0 (DAC Soft Connect)" )]
         DacSoftConnect = 0,
         [PropertyValueDisplayedAs( "0x1 (DAC Disconnected)" )]
         DacDisconnected = 1,
         [PropertyValueDisplayedAs( "0x2 (DAC Manual w/ Hard Connect)" )]
         DacManualHardConnect = 2,
         [PropertyValueDisplayedAs( "0x3 (DAC Manual w/ Soft Connect)" )]
         DacManualSoftConnect = 3,
         /// <summary>
         /// Not a field code: the working modes of a page without a DAC. Hidden from the choices.
         /// </summary>
         [PropertyValueDisplayedAs( "Not Supported" )]
         [PropertyHide]
         NotSupported = 4,
         /// <summary>
         /// Other names for DacSoftConnect, the mode in which MFR_DAC is not written or verified (as
         /// the project write and verify test mode 0). Hidden from the choices.
         /// </summary>
         [PropertyValueDisplayedAs( "0x0 (DAC Soft Connect)" )]
         [PropertyHide]
         SsDac = DacSoftConnect,
         /// <summary>
         /// SsDac and Off share the value 0 with DacSoftConnect, so a cast from a field value of 0
         /// cannot tell the three apart, and printing that value by name may give any of them.
         /// </summary>
         [PropertyValueDisplayedAs( "0x0 (DAC Soft Connect)" )]
         [PropertyHide]
         Off = DacSoftConnect,
      }

      /// <summary>
      /// Each member is a single bit of the MFR_CONFIG word, from bit 15 (0x8000) down to bit 0
      /// (0x0001), so members can be combined with | and tested with &amp;; the properties below
      /// pass one member at a time.
      /// </summary>
      [Flags]
      public enum eObderen2978MfrConfigBit : int
      {
         RESERVED15 = 0x8000,
         RESERVED14 = 0x4000,
         RESERVED13 = 0x2000,
         RESERVED12 = 0x1000,
         fast_servo_off = 0x0800,
         supervisor_resolution = 0x0400,
         adc_hires = 0x0200,
         controln_sel = 0x0100,
         servo_continuous = 0x0080,
         servo_on_warn = 0x0040,
         DacMode1 = 0x0020,
         DacMode0 = 0x0010,
         voen_wpu_en = 0x0008,
         wovn_wpd_en = 0x0004,
         dac_gain = 0x0002,
         dac_pol = 0x0001,
      }


      // Bit field definitions
      private static readonly PmbusFieldDef mDacMode = new PmbusFieldDef( 5 , 2 );

      /// <summary>
      /// The word every property reads and writes. Read swaps in a new object, so references
      /// obtained from PmbusDataValue before a Read still point to the old one.
      /// </summary>
      private PmBusDataValue mDataValue;
      /// <summary>
      /// Target of Write and Read; it stays null when the constructor gets no page, and then both
      /// calls throw NullReferenceException.
      /// </summary>
      private IPmbusDevicePage mDevicePage;

      /// <summary>
      /// Working modes are passed to dv only when a page is given, and dv must then be non-null
      /// because SetWorkingModes is called on it.
      /// </summary>
      public CltObderen2978MfrConfigDataValue( IDevicePage devicePage , PmBusDataValue dv )
      {
         mDevicePage = devicePage;
         mDataValue = dv;
         if ( devicePage != null )
            mDataValue.SetWorkingModes( devicePage.WorkingModes );
      }

      /// <summary>Serialization constructor.</summary>
      protected CltObderen2978MfrConfigDataValue( SerializationInfo info , StreamingContext context )
      {
      }

      /// <summary>
      /// Hidden from the grid; returns whichever object is held at the moment, which Read can
      /// replace.
      /// </summary>
      [ Browsable( false ) ]
      public PmBusDataValue PmbusDataValue => mDataValue;

      #region Individual Bit Properties

      /// <summary>
      /// Reserved bits are shown but disabled. The SortedProperty numbers list the bits from 15
      /// down to 0, with dac_mode at 11 standing for the hidden DacMode1 and DacMode0 bits.
      /// </summary>
      [ SortedProperty( 1 ) ]
      [ PropertyDisable ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1" , "0x0" } ) ]
      public bool RESERVED15
      {
         get => mGetBit( eObderen2978MfrConfigBit.RESERVED15 );
         set => mSetBit( eObderen2978MfrConfigBit.RESERVED15 , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 2 ) ]
      [ PropertyDisable ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1" , "0x0" } ) ]
      public bool RESERVED14
      {
         get => mGetBit( eObderen2978MfrConfigBit.RESERVED14 );
         set => mSetBit( eObderen2978MfrConfigBit.RESERVED14 , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 3 ) ]
      [ PropertyDisable ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1" , "0x0" } ) ]
      public bool RESERVED13
      {
         get => mGetBit( eObderen2978MfrConfigBit.RESERVED13 );
         set => mSetBit( eObderen2978MfrConfigBit.RESERVED13 , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 4 ) ]
      [ PropertyDisable ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1" , "0x0" } ) ]
      public bool RESERVED12
      {
         get => mGetBit( eObderen2978MfrConfigBit.RESERVED12 );
         set => mSetBit( eObderen2978MfrConfigBit.RESERVED12 , (byte) (value ? 1 : 0) );
      }

      /// <summary>
      /// Setting true calls mSetBit with 1, which ORs 0x0800 into the word, so 0x0010 becomes
      /// 0x0810. Setting false ANDs with the complement, which turns it back into 0x0010.
      /// </summary>
      [ SortedProperty( 5 ) ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1 (fast-servo disabled)" , "0x0 (fast-servo enabled)" } ) ]
      public bool fast_servo_off
      {
         get => mGetBit( eObderen2978MfrConfigBit.fast_servo_off );
         set => mSetBit( eObderen2978MfrConfigBit.fast_servo_off , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 6 ) ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1 (Supervisor is LO-RES)" , "0x0 (Supervisor is HI-RES)" } ) ]
      public bool supervisor_resolution
      {
         get => mGetBit( eObderen2978MfrConfigBit.supervisor_resolution );
         set => mSetBit( eObderen2978MfrConfigBit.supervisor_resolution , (byte) (value ? 1 : 0) );
      }

      /// <summary>
      /// This is the only single-bit property given the radio-button feel and look instead of the
      /// checkbox pair.
      /// </summary>
      [ SortedProperty( 7 ) ]
      [ PropertyFeel( "radiobutton" ) ]
      [ PropertyLook( typeof( PropertyRadioButtonLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1 (ADC is HI-RES -- Current Monitoring ONLY)" , "0x0 (ADC is LO-RES -- Voltage Monitoring and Supervision)" } ) ]
      public bool adc_hires
      {
         get => mGetBit( eObderen2978MfrConfigBit.adc_hires );
         set => mSetBit( eObderen2978MfrConfigBit.adc_hires , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 8 ) ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1 (Control1 is Selected)" , "0x0 (Control0 is Selected)" } ) ]
      public bool controln_sel
      {
         get => mGetBit( eObderen2978MfrConfigBit.controln_sel );
         set => mSetBit( eObderen2978MfrConfigBit.controln_sel , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 9 ) ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1 (Continuously servo VOUT to target)" , "0x0 (Do not continuously servo VOUT after reaching initial target)" } ) ]
      public bool servo_continuous
      {
         get => mGetBit( eObderen2978MfrConfigBit.servo_continuous );
         set => mSetBit( eObderen2978MfrConfigBit.servo_continuous , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 10 ) ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1 (Allow the unit to re-servo VOUT to nominal target on VOUT OV/UV warning)" , "0x0 (Do NOT allow the unit to re-servo when a VOUT warning threshold is met or exceeded.)" } ) ]
      public bool servo_on_warn
      {
         get => mGetBit( eObderen2978MfrConfigBit.servo_on_warn );
         set => mSetBit( eObderen2978MfrConfigBit.servo_on_warn , (byte) (value ? 1 : 0) );
      }

      /// <summary>
      /// DacMode1 and DacMode0 are hidden from the grid because dac_mode shows the DAC mode as one
      /// choice. They remain available for direct bit access in code.
      /// </summary>
      [ Browsable( false ) ]
      public bool DacMode1
      {
         get => mGetBit( eObderen2978MfrConfigBit.DacMode1 );
         set => mSetBit( eObderen2978MfrConfigBit.DacMode1 , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 11 ) ]
      [ PropertyFeel( "radiobutton" ) ]
      [ PropertyLook( typeof( PropertyRadioButtonLook ) ) ]
      [ PropertyValueDisplayedAs( new string[]{ "0x0 (DAC Soft Connect)", "0x1 (DAC Disconnected)", "0x2 (DAC Manual w/ Hard Connect)", "0x3 (DAC Manual w/ Soft Connect)" } ) ]
      public eDacMode dac_mode
      {
         // The field value is cast straight to eDacMode, so 3 reads as DacManualSoftConnect. The
         // setter writes the enum's integer, so SsDac and Off both write 0. mDacMode is static and
         // its StartBit and NumBits can be set, so changing it alters the field for every
         // instance.
         get => (eDacMode) mGetField( mDacMode );
         set => mSetField( mDacMode , (ushort) value );
      }
      [ Browsable( false ) ]
      public bool DacMode0
      {
         get => mGetBit( eObderen2978MfrConfigBit.DacMode0 );
         set => mSetBit( eObderen2978MfrConfigBit.DacMode0 , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 12 ) ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1 (Weak Pullup on VOEN is enabled when ch is on)" , "0x0 (VOEN driver is tri-stated when ch is on)" } ) ]
      public bool voen_wpu_en
      {
         get => mGetBit( eObderen2978MfrConfigBit.voen_wpu_en );
         set => mSetBit( eObderen2978MfrConfigBit.voen_wpu_en , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 13 ) ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1 (Weak Pulldown on VOEN is enabled when ch off)" , "0x0 (Fast Pulldown on VOEN is enabled when ch off)" } ) ]
      public bool voen_wpd_en
      {
         // Backed by the flag member named wovn_wpd_en (0x0004).
         get => mGetBit( eObderen2978MfrConfigBit.wovn_wpd_en );
         set => mSetBit( eObderen2978MfrConfigBit.wovn_wpd_en , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 14 ) ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1 (DAC is 2.65V full-scale)" , "0x0 (DAC is 1.38V full-scale)" } ) ]
      public bool dac_gain
      {
         get => mGetBit( eObderen2978MfrConfigBit.dac_gain );
         set => mSetBit( eObderen2978MfrConfigBit.dac_gain , (byte) (value ? 1 : 0) );
      }

      [ SortedProperty( 15 ) ]
      [ PropertyFeel( "checkbox" ) ]
      [ PropertyLook( typeof( PropertyCheckboxLook ) ) ]
      [ PropertyValueDisplayedAs( new string[] { "0x1 (DAC polarity is non-inverting)" , "0x0 (DAC polarity is inverting)" } ) ]
      public bool dac_polarity
      {
         get => mGetBit( eObderen2978MfrConfigBit.dac_pol );
         set => mSetBit( eObderen2978MfrConfigBit.dac_pol , (byte) (value ? 1 : 0) );
      }

      #endregion


      ////////////////////////////////////////////////////////////////
      // ISerializable Methods

      /// <summary>Populates a <see cref="SerializationInfo" /> with the data needed to serialize the target object.</summary>
      public void GetObjectData( SerializationInfo info , StreamingContext context )
      {
      }


      ////////////////////////////////////////////////////////////////
      // Public Methods

      /// <summary>Returns a string that represents the current <see cref="T:System.Object" />.</summary>
      public override string ToString()
      {
         List<string> list = new List<string>();
         StringBuilder sb = new StringBuilder();

         list.Add( $"Works" );

         return String.Join( $", " , list.ToArray() );
      }

      /// <summary>
      /// Sends the held value as MFR_CONFIG_OBDEREN2978 through the device page, including all
      /// property edits made since the last Read or SetValue.
      /// </summary>
      public void Write()
      {
         this.mDevicePage.WriteCommandValue( CltPmbusCommand.MFR_CONFIG_OBDEREN2978 , this.mDataValue );
      }

      /// <summary>
      /// Replaces the held object rather than copying into it. Working modes are set only in the
      /// constructor, so this class passes none to the new object.
      /// </summary>
      public void Read()
      {
         this.mDataValue = this.mDevicePage.ReadCommandValue( CltPmbusCommand.MFR_CONFIG_OBDEREN2978 );
      }

      /// <summary>
      /// Overwrites all sixteen bits at once. For example, SetValue(0x0830) makes fast_servo_off,
      /// DacMode1 and DacMode0 read true and every other flag false.
      /// </summary>
      public void SetValue( ushort value )
      {
         this.mDataValue.WordValue.EntireWord = value;
      }

      /// <summary>
      /// Compares the masked word with the mask itself, so for a one-bit flag the result is true
      /// only when that bit is set. For example, word 0x0830 masked with DacMode1 (0x0020) gives
      /// 0x0020, which is true.
      /// </summary>
      protected bool mGetBit( eObderen2978MfrConfigBit bit )
      {
         return (this.mDataValue.WordValue.EntireWord & (ushort) bit) == (ushort) bit;
      }

      /// <summary>
      /// Only a value of exactly 1 sets the bit; 0 and any other value clear it. The properties
      /// pass a byte from value ? 1 : 0, which is widened to ushort.
      /// </summary>
      protected void mSetBit( eObderen2978MfrConfigBit bit , ushort value )
      {
         if ( value == 1 )
            this.mDataValue.WordValue.EntireWord = (ushort)(this.mDataValue.WordValue.EntireWord | (ushort)bit);
         else
            this.mDataValue.WordValue.EntireWord = (ushort)(this.mDataValue.WordValue.EntireWord & ~(ushort)bit);
      }

      /// <summary>
      /// Gives the base class the same held object that the properties edit.
      /// </summary>
      protected override PmBusDataValue mGetPmbusDataValue()
      {
         return this.mDataValue;
      }

      /// <summary>
      /// Goes through the data value's RawUShortVal, whereas the single-bit helpers use
      /// WordValue.EntireWord.
      /// </summary>
      private ushort mGetField( PmbusFieldDef mode )
      {
         return mode.GetField( mDataValue );
      }

      private void mSetField( PmbusFieldDef mode , ushort fieldValue )
      {
         mode.SetField( this.mDataValue , fieldValue );
      }
   }

   /// <summary>
   /// Describes a bit field in a 16-bit word by its start bit and width. Turning these into a mask
   /// and shift is left to CltNumberTransforms.
   /// </summary>
   public class PmbusFieldDef
   {
      private int mStartBit;
      private int mNumBits;

      /// <summary>
      /// No range check is made here, so any start or width is handed unchanged to
      /// CltNumberTransforms.
      /// </summary>
      public PmbusFieldDef( int startBit , int numBits )
      {
         mStartBit = startBit;
         mNumBits = numBits;
      }

      /// <summary>
      /// Can be set after construction. An instance held in a static field, such as mDacMode,
      /// changes for all of its users when it is set.
      /// </summary>
      public int StartBit
      {
         get => mStartBit;
         set => mStartBit = value;
      }

      public int NumBits
      {
         get => mNumBits;
         set => mNumBits = value;
      }

      /// <summary>
      /// A read-modify-write: copies RawUShortVal out, changes the field in the copy through the
      /// ref overload, then stores the whole word back.
      /// </summary>
      public void SetField( PmBusDataValue dataValue , ushort fieldVal )
      {
         ushort bitsVal = dataValue.RawUShortVal;
         SetField( ref bitsVal , fieldVal );
         dataValue.RawUShortVal = bitsVal;
      }

      /// <summary>
      /// Works on a local copy, so dataValue is assigned only after SetBitField returns.
      /// </summary>
      public void SetField( ref ushort dataValue , ushort fieldVal )
      {
         ushort tmpVal = dataValue;
         CltNumberTransforms.SetBitField( ref tmpVal , mStartBit , mNumBits , fieldVal );
         dataValue = tmpVal;
      }

      /// <summary>
      /// Same as the ushort overload, applied to the data value's RawUShortVal.
      /// </summary>
      public ushort GetField( PmBusDataValue dataValue )
      {
         return GetField( dataValue.RawUShortVal );
      }

      /// <summary>
      /// Returns the field as a plain number. For mDacMode, this is the number that dac_mode casts
      /// to eDacMode.
      /// </summary>
      public ushort GetField( ushort wordVal )
      {
         return CltNumberTransforms.GetBitField( wordVal , mStartBit , mNumBits );
      }
   }
}
