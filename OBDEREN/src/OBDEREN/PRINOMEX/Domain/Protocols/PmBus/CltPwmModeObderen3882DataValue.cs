/*
 * Presents one byte of a PMBus data value as named configuration fields for a property grid. Each
 * public property reads or writes bits of the wrapped PmBusDataValue's ByteValue. The top three
 * flags (bits 7, 6 and 5) go through mGetBit and mSetBit with single-bit masks. The multi-bit
 * settings go through mGetField and mSetField, which use the static FieldDef positions and
 * CltNumberTransforms. Every accessor works on the one instance given to the constructor, so a
 * change made here appears at once in that data value, and the grid attributes on each property
 * choose its control, labels and display order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using Linear.Common.PmbusNumLib;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Keeps no copy of the byte. Every get reads mDataValue.ByteValue afresh and every set writes
    /// it back at once, so two wrappers over the same data value see each other's changes.
    /// </summary>
    [Serializable]
    public class CltPwmModeObderen3882DataValue : PmbusDataValueWrapperBase, ISerializable
    {
        #region Fields

        /// <summary>
        /// The position is given as (highest bit, width): bits 4..3, which gives values 0..3,
        /// matching the four eBoostRefreshWidth members.
        /// </summary>
        private static readonly FieldDef mBoostRefreshWidth = new FieldDef(4, 2);
        /// <summary>
        /// Bits 2..1 give values 0..3, so every raw value maps to a defined ePwmProtocol member.
        /// </summary>
        private static readonly FieldDef mPwmProtocol = new FieldDef(2, 2);
        /// <summary>
        /// Bit 0 only.
        /// </summary>
        private static readonly FieldDef mPwmMode = new FieldDef(0, 1);

        /// <summary>
        /// Every property accessor dereferences this, so it must be non-null before any of them is
        /// used. The constructor does not check dv.
        /// </summary>
        private PmBusDataValue mDataValue = null;
        private IPmbusDevicePage mDevicePage = null;

        #endregion // Fields

        #region Constructors and Destructor

        /// <summary>
        /// When a page is given, its working modes are copied onto the data value before any
        /// property is used. With a null page that step is skipped and dv is still stored. A null
        /// dv with a non-null page throws NullReferenceException at the SetWorkingModes call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CltPwmModeObderen3882DataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;

            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CltPwmModeObderen3882DataValue(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion // Constructors and Destructor

        #region Properties

        /// <summary>
        /// Browsable(false) keeps the raw data value out of the property grid, so only the decoded
        /// fields below are shown, while code can still reach the instance here.
        /// </summary>
        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mDataValue; }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Bit 7 of the byte. The SortedProperty numbers set the grid order, 1 through 6 here,
        /// following the bits from high to low.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (Output Voltage is low range -- 0V to 2.65V)", "0x0 (Output Voltage is high range -- 0V to 5.25V)" })]
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VOUT_IS_LOW_RANGE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mGetBit(0b10000000); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mSetBit(0b10000000, value == true ? (byte)1 : (byte)0); }
        }

        /// <summary>
        /// Bit 6. The false branch of the setter clears the bit instead of leaving it, so writing
        /// false over 0xC0 gives 0x80.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (VOUT Servo Mode is Enabled when AVP is 0%)", "0x0 (VOUT Servo Mode is Disabled)" })]
        [SortedProperty(2)]
        public bool ENABLE_VOUT_SERVO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mGetBit(0b01000000); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mSetBit(0b01000000, value == true ? (byte)1 : (byte)0); }
        }

        /// <summary>
        /// Bit 5. Together with the two flags above and the three fields below, each of bits 7
        /// through 0 belongs to exactly one property.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (External TSENSE is direct Vbe measurement)", "0x0 (External TSENSE is delta Vbe measurement)" })]
        [SortedProperty(3)]
        public bool EXTERNAL_TEMP_IS_DUAL_DIODE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mGetBit(0b00100000); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mSetBit(0b00100000, value == true ? (byte)1 : (byte)0); }
        }

        /// <summary>
        /// The member numbers equal the raw field values, so the getter's cast and the setter's
        /// (byte) cast convert directly between the enum and the bits.
        /// </summary>
        public enum eBoostRefreshWidth
        {
            Boost_Refresh_25ns = 0,
            Boost_Refresh_50ns = 1,
            Boost_Refresh_125ns = 2,
            Boost_Refresh_250ns = 3
        };
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true,
            new object[]
                {
                    eBoostRefreshWidth.Boost_Refresh_25ns, "0x00 (25ns)",
                    eBoostRefreshWidth.Boost_Refresh_50ns, "0x01 (50ns)",
                    eBoostRefreshWidth.Boost_Refresh_125ns, "0x02 (125ns)",
                    eBoostRefreshWidth.Boost_Refresh_250ns, "0x03 (250ns)"
                })]
        [SortedProperty(4)]
        public eBoostRefreshWidth BOOST_REFRESH_WIDTH
        {
            // A raw byte of 0x18 extracts (0x18 >> 3) & 0x3 = 3, which is Boost_Refresh_250ns.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (eBoostRefreshWidth)mGetField(mBoostRefreshWidth); }
            // mSetField writes the whole byte back after CltNumberTransforms.SetBitField has
            // updated this field in a local copy.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mSetField(mBoostRefreshWidth, (byte)value); }
        }

        public enum ePwmProtocol
        {
            Protocol_ThreeState_PwmOutput_EN_Selected_Protocol = 0,
            Protocol_TwoState_PwmOutput_ActiveHigh_En = 1,
            Protocol_TwoState_PwmOutput_ActiveLow_OpenDrain = 2,
            Protocol_Independent_TG_BG_Control_Outputs = 3
        };
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true,
            new object[]
                {
                    ePwmProtocol.Protocol_ThreeState_PwmOutput_EN_Selected_Protocol, "0x00 (3-state PWM Output -- EN selects sub-protocol, refer to Applications Information)",
                    ePwmProtocol.Protocol_TwoState_PwmOutput_ActiveHigh_En, "0x01 (2-state PWM Output -- with active-high EN)",
                    ePwmProtocol.Protocol_TwoState_PwmOutput_ActiveLow_OpenDrain, "0x02 (2-state PWM Output -- with active-low OD, open-drain)",
                    ePwmProtocol.Protocol_Independent_TG_BG_Control_Outputs, "0x03 (Independent TG/BG Control Outputs)"
                })]
        [SortedProperty(5)]
        public ePwmProtocol PWM_PROTOCOL
        {
            // A raw byte of 0x06 extracts (0x06 >> 1) & 0x3 = 3, which is
            // Protocol_Independent_TG_BG_Control_Outputs.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (ePwmProtocol)mGetField(mPwmProtocol); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mSetField(mPwmProtocol, (byte)value); }
        }

        /// <summary>
        /// PWM_MODE is the only enum property that ToString includes, and it prints the member
        /// name, for example Discontinuous when bit 0 is set.
        /// </summary>
        public enum ePwmMode
        {
            Forced_Continuous = 0,
            Discontinuous = 1
        };
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true,
            new object[]
                {
                    ePwmMode.Forced_Continuous, "0x00 (Forced Continuous Inductor Current)",
                    ePwmMode.Discontinuous, "0x01 (Discontinuous Inductor Current)"
                })]
        [SortedProperty(6)]
        public ePwmMode PWM_MODE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (ePwmMode)mGetField(mPwmMode); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mSetField(mPwmMode, (byte)value); }
        }

        #endregion // Methods

        #region ISerializable Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion // ISerializable Members

        #region Overloads

        /// <summary>
        /// Reports only three of the six settings. For a byte of 0x81 the result is
        /// VOUT_IS_LOW_RANGE=1, ENABLE_VOUT_SERVO=0, Discontinuous.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            List<string> items = new List<string>();

            items.Add(VOUT_IS_LOW_RANGE ? "VOUT_IS_LOW_RANGE=1" : "VOUT_IS_LOW_RANGE=0");
            items.Add(ENABLE_VOUT_SERVO ? "ENABLE_VOUT_SERVO=1" : "ENABLE_VOUT_SERVO=0");
            items.Add(PWM_MODE.ToString());

            return String.Join(", ", items.ToArray());
        }

        #endregion // Overloads

        #region Public

        /// <summary>
        /// Loads a raw value through WordValue.EntireWord rather than ByteValue. The properties
        /// above read ByteValue, so they see the new bits only as far as PmBusDataValue links the
        /// two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(ushort value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        #endregion // Public
        
        /// <summary>
        /// Gives the base class the same instance that the PmbusDataValue property returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }

        /// <summary>
        /// Comparing the masked byte with the mask is true only when every bit of the mask is set.
        /// For 0xA0 with mask 0x20 it tests 0x20 == 0x20, which is true. Every caller here passes a
        /// single-bit mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool mGetBit(int bit)
        {
            return (mDataValue.ByteValue & (byte)bit) == bit;
        }

        /// <summary>
        /// Any value other than 1 clears the bit. The clear path casts ~bit to byte, so for bit
        /// 0x40 the mask is 0xBF and only bit 6 drops.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mSetBit(int bit, byte value)
        {
            if (value == 1)
            {
                mDataValue.ByteValue |= (byte)bit;
            }
            else
            {
                mDataValue.ByteValue &= (byte)~bit;
            }
        }

        #region Field Definition based get & set

        /// <summary>
        /// A property cannot be passed by ref, so the byte is copied to a local, edited by
        /// SetBitField, and written back in one assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mSetField(FieldDef def, byte value)
        {
            byte theByte = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref theByte, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = theByte;
        }

        /// <summary>
        /// Widens the byte to ushort for GetBitField. The callers cast the ushort result straight
        /// to their enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ushort mGetField(FieldDef def)
        {
            return CltNumberTransforms.GetBitField((ushort)mDataValue.ByteValue, def.StartBit, def.NumBits);
        }

        /// <summary>
        /// The static instances are readonly references only. StartBit and NumBits have public
        /// setters, and because the definitions are shared statics, a change would move the field
        /// for every instance of the class.
        /// </summary>
        public class FieldDef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FieldDef(int startBit, int numBits)
            {
                mStartBit = startBit;
                mNumBits = numBits;
            }

            private int mStartBit;
            public int StartBit
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mStartBit; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { mStartBit = value; }
            }
            private int mNumBits;
            public int NumBits
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return mNumBits; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { mNumBits = value; }
            }
        }

        #endregion // Field Definition based get & set
    }
}
