using System;
using System.Numerics;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrSvidDravelio
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] GetDefaultBytes()
        {
            // Builds a throwaway DataValue with no device page and no source value, so the bytes
            // returned are CreateValue's starting block with only the constructor's default fields
            // written over it.
            return (new DataValue(null, null, true)).PmBusDataValue.ByteBlockValue;
        }

        /// <summary>
        /// Field layout, as the numbers bear out: FieldDef(a, b) takes the highest bit index first
        /// and the width second, so the field covers bits a down to a-b+1. Fields follow each other
        /// with no gaps from bit 0 up to bit 775, which makes the whole value 776 bits, or 97
        /// bytes. When a field is added or resized, every later field and any reserved filler must
        /// shift so that the fields still tile exactly.
        /// </summary>
        [Serializable]
        public class DataValue : BigIntegerDataValueBase, System.Runtime.Serialization.ISerializable
        {
            // This class is generated automatically and used for accessing CLT data, based on the CLT text file.
            CltPmbusCommand mCommand; // the command that declares the field layout of this data structure

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public DataValue(IDevicePage devicePage, PmBusDataValue dv, bool setDefaults = false)
            : base(devicePage, dv)
            {
                // mCommand must be set before the defaults block, because CreateValue is called on
                // it when no value was passed in.
                mCommand = CltPmbusCommand.MFR_SVID_DRAVELIO;
				
                // set defaults if required
                //
                if (setDefaults)
                {
                    // A value passed in is kept, and the default fields below are written into it.
                    // Passing a value with setDefaults set therefore overwrites those fields in
                    // the caller's data.
                    if (_dataValue == null)
                    {
                        // start with default value when no dv is given
                        _dataValue = mCommand.CreateValue(null);
                    }
                    // add default setting code
                    setField(m2A_ch0, 2);
									
                    setField(mAddrCh1, 1);
                    setField(m2A_ch1, 2);
									
                    setField(mAddrPsys, 13);
									
                }
            }
            /// <summary>
            /// The numeric values are the 2-bit codes stored in each patch-config field; the list
            /// captions show the same codes in binary. Renumbering a member changes what is written
            /// to the device.
            /// </summary>
            public enum ePatchConfig
            {
                Ignored	=	0,
                Rail0	=	1,
                Rail1	=	2,
                Psys	=	3
            }
            /// <summary>
            /// The values match the 2-bit codes of mPsysCrit_Thr. Since the field is 2 bits wide,
            /// every stored value maps to one of these four members.
            /// </summary>
            public enum ePsysCritThr
            {
                SVID	=	0,
                ConfigAll	=	1,
                VIN_UV	=	2,
                IIN_OC	=	3
            }
            /// <summary>
            /// The values are the 3-bit codes of the boot slew fields. All eight codes have a
            /// member, so any raw field value casts to a named member. Codes 5 to 7 share one
            /// meaning in the captions but stay separate members, so the raw code is preserved on a
            /// round trip.
            /// </summary>
            public enum eSlewRate		{
                FastSlew1	=	0,
                FastSlew2	=	1,
                FastSlew4	=	2,
                FastSlew8	=	3,
                FastSlew16	=	4,
                SlowSlew5	=	5,
                SlowSlew6	=	6,
                SlowSlew7	=	7
            } 
            /// <summary>
            /// Bits 3..0, the first field of the value. This is the only channel address the
            /// constructor does not default.
            /// </summary>
            static readonly FieldDef mAddrCh0 = new FieldDef(3,4);
            // This property displays its value in hex representation
            [SortedProperty(1)]
            public string SVID_ADDR_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mAddrCh0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mAddrCh0,value); }
            }
									
            /// <summary>
            /// Bits 6..4, 3 bits wide, which holds exactly the 0 to 7 range of eSlewRate.
            /// </summary>
            static readonly FieldDef mBootSlewCh0 = new FieldDef(6,3);
            /// <summary>
            /// The first argument and the pairs map each enum member to the text shown in the grid
            /// list. Every eSlewRate member needs an entry here, or that raw code will have no
            /// caption.
            /// </summary>
            [PropertyValueDisplayedAs(true,
                eSlewRate.FastSlew1,"000b: Fast slew (SVID register 24h)",
                eSlewRate.FastSlew2,"001b: Fast slew / 2",
                eSlewRate.FastSlew4,"010b: Fast slew / 4",
                eSlewRate.FastSlew8,"011b: Fast slew / 8",
                eSlewRate.FastSlew16,"100b: Fast slew / 16",
                eSlewRate.SlowSlew5,"101b: Slow slew (SVID register 25h)",
                eSlewRate.SlowSlew6,"110b: Slow slew (SVID register 25h)",
                eSlewRate.SlowSlew7,"111b: Slow slew (SVID register 25h)")]
            [PropertyFeel("list")]
            [SortedProperty(2)]
            public eSlewRate SVID_BOOT_SLEW_RATE_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (eSlewRate)(int)getField(mBootSlewCh0); }
				// The enum value is written as its int code. setField is trusted to mask or reject
				// values wider than 3 bits; the enum itself only defines 0 to 7.
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setField(mBootSlewCh0,(int)value); }
            }
									
									
            /// <summary>
            /// Bit 7 pads the first byte. It has no property, so it is never shown or edited here
            /// and keeps whatever the source value holds.
            /// </summary>
            static readonly FieldDef mReserved1 = new FieldDef(7,1) ;
            // This property displays its value in hex representation
            static readonly FieldDef m06_ch0 = new FieldDef(15,8);
            // This property displays its value in hex representation
            [SortedProperty(4)]
            public string SVID_06h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m06_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m06_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m07_ch0 = new FieldDef(23,8);
            // This property displays its value in hex representation
            [SortedProperty(5)]
            public string SVID_07h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m07_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m07_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m08_ch0 = new FieldDef(31,8);
            // This property displays its value in hex representation
            [SortedProperty(6)]
            public string SVID_08h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m08_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m08_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m09_ch0 = new FieldDef(33,2);
            // This property displays its value in hex representation
            [SortedProperty(7)]
            public string SVID_09h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m09_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m09_ch0,value); }
            }
									
            /// <summary>
            /// Bits 39..34 fill the rest of the byte after the 2-bit 09h field, so that 0Ah starts
            /// on bit 40.
            /// </summary>
            static readonly FieldDef mReserved2 = new FieldDef(39,6) ;
																							
            // This property displays its value in hex representation
            static readonly FieldDef m0A_ch0 = new FieldDef(47,8);
            // This property displays its value in hex representation
            [SortedProperty(9)]
            public string SVID_0Ah_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0A_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0A_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m0B_ch0 = new FieldDef(55,8);
            // This property displays its value in hex representation
            [SortedProperty(10)]
            public string SVID_0Bh_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0B_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0B_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m0C_ch0 = new FieldDef(63,8);
            // This property displays its value in hex representation
            [SortedProperty(11)]
            public string SVID_0Ch_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0C_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0C_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m0D_ch0 = new FieldDef(71,8);
            // This property displays its value in hex representation
            [SortedProperty(12)]
            public string SVID_0Dh_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0D_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0D_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m0E_ch0 = new FieldDef(79,8);
            // This property displays its value in hex representation
            [SortedProperty(13)]
            public string SVID_0Eh_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0E_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0E_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m0F_ch0 = new FieldDef(87,8);
            // This property displays its value in hex representation
            [SortedProperty(14)]
            public string SVID_0Fh_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0F_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0F_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m1E_ch0 = new FieldDef(95,8);
            // This property displays its value in hex representation
            [SortedProperty(15)]
            public string SVID_1Eh_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m1E_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m1E_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m1F_ch0 = new FieldDef(103,8);
            // This property displays its value in hex representation
            [SortedProperty(16)]
            public string SVID_1Fh_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m1F_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m1F_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m20_ch0 = new FieldDef(111,8);
            // This property displays its value in hex representation
            [SortedProperty(17)]
            public string SVID_20h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m20_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m20_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m21_ch0 = new FieldDef(119,8);
            // This property displays its value in hex representation
            [SortedProperty(18)]
            public string SVID_21h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m21_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m21_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m22_ch0 = new FieldDef(127,8);
            // This property displays its value in hex representation
            [SortedProperty(19)]
            public string SVID_22h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m22_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m22_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m23_ch0 = new FieldDef(135,8);
            // This property displays its value with units [%]
            [SortedProperty(20)]
            public string SVID_23h_Ch0 {
                // The stored raw value is shown multiplied by 100. For example, raw 1 shows as
                // "100%" and raw 0 shows as "0%".
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {return (getField(m23_ch0)*100).ToString()+"%";}
				// This is the inverse of the getter: the number in the text is divided by 100
				// before being turned into a field value, so "100%" becomes 1.0. Text without a
				// parseable number is ignored and leaves the field unchanged. Fractions such as
				// "50%" become 0.5, and how those are rounded or clamped to the 8-bit range is up
				// to getMinMaxBitValue.
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set {double d;if (Double.TryParse(getNumericSubstring(value), out d)) {int newVal = getMinMaxBitValue(d/100, m23_ch0.NumBits);setField(m23_ch0,newVal);}}
            }
									
            // This property displays its value in hex representation
            static readonly FieldDef m24_ch0 = new FieldDef(143,8);
            // This property displays its value in hex representation
            [SortedProperty(21)]
            public string SVID_24h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m24_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m24_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m26_ch0 = new FieldDef(151,8);
            // This property displays its value in hex representation
            [SortedProperty(22)]
            public string SVID_26h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m26_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m26_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m27_ch0 = new FieldDef(159,8);
            // This property displays its value in hex representation
            [SortedProperty(23)]
            public string SVID_27h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m27_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m27_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m2A_ch0 = new FieldDef(165,6);
            // This property displays its value in hex representation
            [SortedProperty(24)]
            public string SVID_2Ah_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m2A_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m2A_ch0,value); }
            }
									
            /// <summary>
            /// Bits 167..166 fill the rest of the byte after the 6-bit 2Ah field.
            /// </summary>
            static readonly FieldDef mReserved3 = new FieldDef(167,2) ;
																							
            // This property displays its value in hex representation
            static readonly FieldDef m2E_ch0 = new FieldDef(175,8);
            // This property displays its value in hex representation
            [SortedProperty(27)]
            public string SVID_2Eh_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m2E_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m2E_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m30_ch0 = new FieldDef(183,8);
            // This property displays its value in hex representation
            [SortedProperty(28)]
            public string SVID_30h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m30_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m30_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m33_ch0 = new FieldDef(191,8);
            // This property displays its value in hex representation
            [SortedProperty(29)]
            public string SVID_33h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m33_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m33_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m36_ch0 = new FieldDef(199,8);
            // This property displays its value with units [%]
            [SortedProperty(30)]
            public string SVID_36h_Ch0 {
                // The scale is 1, so the raw value is shown as is with a percent sign. For
                // example, raw 40 shows as "40%". This differs from 23h, which scales by 100.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {return (getField(m36_ch0)*1).ToString()+"%";}
				// The parsed number goes in unscaled, so "40%" stores 40. Unparseable text is
				// ignored.
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set {double d;if (Double.TryParse(getNumericSubstring(value), out d)) {int newVal = getMinMaxBitValue(d, m36_ch0.NumBits);setField(m36_ch0,newVal);}}
            }
									
            // This property displays its value in hex representation
            static readonly FieldDef m50_ch0 = new FieldDef(207,8);
            // This property displays its value in hex representation
            [SortedProperty(31)]
            public string SVID_50h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m50_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m50_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m51_ch0 = new FieldDef(215,8);
            // This property displays its value in hex representation
            [SortedProperty(32)]
            public string SVID_51h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m51_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m51_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m52_ch0 = new FieldDef(223,8);
            // This property displays its value in hex representation
            [SortedProperty(33)]
            public string SVID_52h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m52_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m52_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m53_ch0 = new FieldDef(231,8);
            // This property displays its value in hex representation
            [SortedProperty(34)]
            public string SVID_53h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m53_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m53_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m54_ch0 = new FieldDef(239,8);
            // This property displays its value in hex representation
            [SortedProperty(35)]
            public string SVID_54h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m54_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m54_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m55_ch0 = new FieldDef(247,8);
            // This property displays its value in hex representation
            [SortedProperty(36)]
            public string SVID_55h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m55_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m55_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m5B_ch0 = new FieldDef(255,8);
            // This property displays its value in hex representation
            [SortedProperty(37)]
            public string SVID_5Bh_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m5B_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m5B_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m65_ch0 = new FieldDef(263,8);
            // This property displays its value in hex representation
            [SortedProperty(38)]
            public string SVID_65h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m65_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m65_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m66_ch0 = new FieldDef(271,8);
            // This property displays its value in hex representation
            [SortedProperty(39)]
            public string SVID_66h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m66_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m66_ch0,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m67_ch0 = new FieldDef(279,8);
            // This property displays its value in hex representation
            [SortedProperty(40)]
            public string SVID_67h_Ch0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m67_ch0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m67_ch0,value); }
            }
																					
            /// <summary>
            /// Bits 283..280 start the Ch1 block. Ch1 repeats the Ch0 layout shifted up by 280
            /// bits: 3 + 280 = 283, 15 + 280 = 295, and so on. The two blocks must be kept in step
            /// when either changes.
            /// </summary>
            static readonly FieldDef mAddrCh1 = new FieldDef(283,4);
            // This property displays its value in hex representation
            [SortedProperty(45)]
            public string SVID_ADDR_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mAddrCh1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mAddrCh1,value); }
            }
									
            /// <summary>
            /// Bits 286..284. This is the Ch1 counterpart of mBootSlewCh0, and its caption list
            /// must match the Ch0 one.
            /// </summary>
            static readonly FieldDef mBootSlewCh1 = new FieldDef(286,3);
            [SortedProperty(46)]
            [PropertyValueDisplayedAs(true,
                eSlewRate.FastSlew1,"000b: Fast slew (SVID register 24h)",
                eSlewRate.FastSlew2,"001b: Fast slew / 2",
                eSlewRate.FastSlew4,"010b: Fast slew / 4",
                eSlewRate.FastSlew8,"011b: Fast slew / 8",
                eSlewRate.FastSlew16,"100b: Fast slew / 16",
                eSlewRate.SlowSlew5,"101b: Slow slew (SVID register 25h)",
                eSlewRate.SlowSlew6,"110b: Slow slew (SVID register 25h)",
                eSlewRate.SlowSlew7,"111b: Slow slew (SVID register 25h)")]
            [PropertyFeel("list")]
            public eSlewRate SVID_BOOT_SLEW_RATE_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (eSlewRate)(int)getField(mBootSlewCh1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setField(mBootSlewCh1,(int)value); }
            }
									
									
            /// <summary>
            /// Bit 287 pads the first Ch1 byte. Like mReserved1, it has no property.
            /// </summary>
            static readonly FieldDef mReserved5 = new FieldDef(287,1) ;
            // This property displays its value in hex representation
            static readonly FieldDef m06_ch1 = new FieldDef(295,8);
            // This property displays its value in hex representation
            [SortedProperty(50)]
            public string SVID_06h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m06_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m06_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m07_ch1 = new FieldDef(303,8);
            // This property displays its value in hex representation
            [SortedProperty(51)]
            public string SVID_07h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m07_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m07_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m08_ch1 = new FieldDef(311,8);
            // This property displays its value in hex representation
            [SortedProperty(52)]
            public string SVID_08h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m08_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m08_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m09_ch1 = new FieldDef(313,2);
            // This property displays its value in hex representation
            [SortedProperty(53)]
            public string SVID_09h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m09_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m09_ch1,value); }
            }
									
            /// <summary>
            /// Bits 319..314 fill the byte so that 0Ah Ch1 starts on bit 320.
            /// </summary>
            static readonly FieldDef mReserved6 = new FieldDef(319,6) ;
																							
            // This property displays its value in hex representation
            static readonly FieldDef m0A_ch1 = new FieldDef(327,8);
            // This property displays its value in hex representation
            [SortedProperty(54)]
            public string SVID_0Ah_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0A_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0A_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m0B_ch1 = new FieldDef(335,8);
            // This property displays its value in hex representation
            [SortedProperty(55)]
            public string SVID_0Bh_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0B_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0B_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m0C_ch1 = new FieldDef(343,8);
            // This property displays its value in hex representation
            [SortedProperty(56)]
            public string SVID_0Ch_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0C_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0C_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m0D_ch1 = new FieldDef(351,8);
            // This property displays its value in hex representation
            [SortedProperty(57)]
            public string SVID_0Dh_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0D_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0D_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m0E_ch1 = new FieldDef(359,8);
            // This property displays its value in hex representation
            [SortedProperty(58)]
            public string SVID_0Eh_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0E_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0E_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m0F_ch1 = new FieldDef(367,8);
            // This property displays its value in hex representation
            [SortedProperty(59)]
            public string SVID_0Fh_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0F_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0F_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m1E_ch1 = new FieldDef(375,8);
            // This property displays its value in hex representation
            [SortedProperty(60)]
            public string SVID_1Eh_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m1E_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m1E_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m1F_ch1 = new FieldDef(383,8);
            // This property displays its value in hex representation
            [SortedProperty(61)]
            public string SVID_1Fh_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m1F_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m1F_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m20_ch1 = new FieldDef(391,8);
            // This property displays its value in hex representation
            [SortedProperty(62)]
            public string SVID_20h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m20_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m20_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m21_ch1 = new FieldDef(399,8);
            // This property displays its value in hex representation
            [SortedProperty(63)]
            public string SVID_21h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m21_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m21_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m22_ch1 = new FieldDef(407,8);
            // This property displays its value in hex representation
            [SortedProperty(64)]
            public string SVID_22h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m22_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m22_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m23_ch1 = new FieldDef(415,8);
            // This property displays its value with units [%]
            [SortedProperty(65)]
            public string SVID_23h_Ch1 {
                // The scale is the same as SVID_23h_Ch0: the raw value times 100, followed by "%".
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {return (getField(m23_ch1)*100).ToString()+"%";}
				// The text is divided by 100 before storing, mirroring the getter. Unparseable
				// text leaves the field untouched.
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set {double d;if (Double.TryParse(getNumericSubstring(value), out d)) {int newVal = getMinMaxBitValue(d/100, m23_ch1.NumBits);setField(m23_ch1,newVal);}}
            }
									
            // This property displays its value in hex representation
            static readonly FieldDef m24_ch1 = new FieldDef(423,8);
            // This property displays its value in hex representation
            [SortedProperty(66)]
            public string SVID_24h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m24_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m24_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m26_ch1 = new FieldDef(431,8);
            // This property displays its value in hex representation
            [SortedProperty(67)]
            public string SVID_26h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m26_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m26_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m27_ch1 = new FieldDef(439,8);
            // This property displays its value in hex representation
            [SortedProperty(68)]
            public string SVID_27h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m27_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m27_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m2A_ch1 = new FieldDef(445,6);
            // This property displays its value in hex representation
            [SortedProperty(69)]
            public string SVID_2Ah_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m2A_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m2A_ch1,value); }
            }
									
            /// <summary>
            /// Bits 447..446 fill the byte after the 6-bit 2Ah Ch1 field.
            /// </summary>
            static readonly FieldDef mReserved7 = new FieldDef(447,2) ;
																							
            // This property displays its value in hex representation
            static readonly FieldDef m2E_ch1 = new FieldDef(455,8);
            // This property displays its value in hex representation
            [SortedProperty(71)]
            public string SVID_2Eh_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m2E_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m2E_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m30_ch1 = new FieldDef(463,8);
            // This property displays its value in hex representation
            [SortedProperty(72)]
            public string SVID_30h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m30_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m30_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m33_ch1 = new FieldDef(471,8);
            // This property displays its value in hex representation
            [SortedProperty(73)]
            public string SVID_33h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m33_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m33_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m36_ch1 = new FieldDef(479,8);
            // This property displays its value with units [%]
            [SortedProperty(74)]
            public string SVID_36h_Ch1 {
                // The raw value is shown unscaled, like SVID_36h_Ch0.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get {return (getField(m36_ch1)*1).ToString()+"%";}
				// The text is stored unscaled. Unparseable text is ignored.
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set {double d;if (Double.TryParse(getNumericSubstring(value), out d)) {int newVal = getMinMaxBitValue(d, m36_ch1.NumBits);setField(m36_ch1,newVal);}}
            }
									
            // This property displays its value in hex representation
            static readonly FieldDef m50_ch1 = new FieldDef(487,8);
            // This property displays its value in hex representation
            [SortedProperty(75)]
            public string SVID_50h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m50_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m50_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m51_ch1 = new FieldDef(495,8);
            // This property displays its value in hex representation
            [SortedProperty(76)]
            public string SVID_51h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m51_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m51_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m52_ch1 = new FieldDef(503,8);
            // This property displays its value in hex representation
            [SortedProperty(77)]
            public string SVID_52h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m52_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m52_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m53_ch1 = new FieldDef(511,8);
            // This property displays its value in hex representation
            [SortedProperty(78)]
            public string SVID_53h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m53_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m53_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m54_ch1 = new FieldDef(519,8);
            // This property displays its value in hex representation
            [SortedProperty(79)]
            public string SVID_54h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m54_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m54_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m55_ch1 = new FieldDef(527,8);
            // This property displays its value in hex representation
            [SortedProperty(80)]
            public string SVID_55h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m55_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m55_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m5B_ch1 = new FieldDef(535,8);
            // This property displays its value in hex representation
            [SortedProperty(81)]
            public string SVID_5Bh_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m5B_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m5B_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m65_ch1 = new FieldDef(543,8);
            // This property displays its value in hex representation
            [SortedProperty(82)]
            public string SVID_65h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m65_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m65_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m66_ch1 = new FieldDef(551,8);
            // This property displays its value in hex representation
            [SortedProperty(83)]
            public string SVID_66h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m66_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m66_ch1,value); }
            }
																					
            // This property displays its value in hex representation
            static readonly FieldDef m67_ch1 = new FieldDef(559,8);
            // This property displays its value in hex representation
            [SortedProperty(84)]
            public string SVID_67h_Ch1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m67_ch1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m67_ch1,value); }
            }
																					
            /// <summary>
            /// Bits 563..560 start the PSYS block. The constructor defaults this to 13 (0xD), which
            /// fits the 4 bits.
            /// </summary>
            static readonly FieldDef mAddrPsys = new FieldDef(563,4);
            // This property displays its value in hex representation
            [SortedProperty(85)]
            public string SVID_ADDR_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mAddrPsys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mAddrPsys,value); }
            }
									
            /// <summary>
            /// Bits 565..564 sit between the PSYS address and the critical-threshold selector. They
            /// have no property.
            /// </summary>
            static readonly FieldDef mReserved9 = new FieldDef(565,2) ;
            /// <summary>
            /// Bits 567..566, the top two bits of the byte whose low nibble is the PSYS address.
            /// </summary>
            static readonly FieldDef mPsysCrit_Thr = new FieldDef(567,2);
            [SortedProperty(90)]
            [PropertyValueDisplayedAs(true,
                ePsysCritThr.SVID,"00b: SVID",
                ePsysCritThr.ConfigAll,"01b: based on Mfr_Config_All_Dravelio_PsysCrit_Threshold",
                ePsysCritThr.VIN_UV,"10b: VIN_UV_WARN_LIMIT",
                ePsysCritThr.IIN_OC,"11b: IIN_OC_WARN_LIMIT")]
            [PropertyFeel("list")]
            public ePsysCritThr SVID_PSYS_CRIT_THR
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (ePsysCritThr)(int)getField(mPsysCrit_Thr); }
				// The enum value is stored as its 2-bit code. The four ePsysCritThr members cover
				// the whole field.
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setField(mPsysCrit_Thr,(int)value); }
            }
									
            /// <summary>
            /// Bits 575..568, a full byte after the address and threshold byte.
            /// </summary>
            static readonly FieldDef mIccInMin = new FieldDef(575,8);
            // This property displays its value in hex representation
            [SortedProperty(91)]
            public string SVID_ICC_IN_MIN
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mIccInMin); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mIccInMin,value); }
            }
									
            static readonly FieldDef m06_Psys = new FieldDef(583,8);
            // This property displays its value in hex representation
            [SortedProperty(92)]
            public string SVID_06h_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m06_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m06_Psys,value); }
            }
									
            static readonly FieldDef m0B_Psys = new FieldDef(591,8);
            // This property displays its value in hex representation
            [SortedProperty(93)]
            public string SVID_0Bh_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0B_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0B_Psys,value); }
            }
									
            static readonly FieldDef m0C_Psys = new FieldDef(599,8);
            // This property displays its value in hex representation
            [SortedProperty(94)]
            public string SVID_0Ch_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0C_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0C_Psys,value); }
            }
									
            static readonly FieldDef m0F_Psys = new FieldDef(607,8);
            // This property displays its value in hex representation
            [SortedProperty(95)]
            public string SVID_0Fh_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m0F_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m0F_Psys,value); }
            }
									
            static readonly FieldDef m1E_Psys = new FieldDef(615,8);
            // This property displays its value in hex representation
            [SortedProperty(96)]
            public string SVID_1Eh_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m1E_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m1E_Psys,value); }
            }
									
            static readonly FieldDef m20_Psys = new FieldDef(623,8);
            // This property displays its value in hex representation
            [SortedProperty(97)]
            public string SVID_20h_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m20_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m20_Psys,value); }
            }
									
            static readonly FieldDef m2E_Psys = new FieldDef(631,8);
            // This property displays its value in hex representation
            [SortedProperty(98)]
            public string SVID_2Eh_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m2E_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m2E_Psys,value); }
            }
									
            static readonly FieldDef m34_Psys = new FieldDef(639,8);
            // This property displays its value in hex representation
            [SortedProperty(99)]
            public string SVID_34h_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m34_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m34_Psys,value); }
            }
									
            static readonly FieldDef m4A_Psys = new FieldDef(647,8);
            // This property displays its value in hex representation
            [SortedProperty(100)]
            public string SVID_4Ah_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m4A_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m4A_Psys,value); }
            }
									
            static readonly FieldDef m4B_Psys = new FieldDef(655,8);
            // This property displays its value in hex representation
            [SortedProperty(101)]
            public string SVID_4Bh_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m4B_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m4B_Psys,value); }
            }
									
            static readonly FieldDef m4C_Psys = new FieldDef(663,8);
            // This property displays its value in hex representation
            [SortedProperty(102)]
            public string SVID_4Ch_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m4C_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m4C_Psys,value); }
            }
									
            static readonly FieldDef m50_Psys = new FieldDef(671,8);
            // This property displays its value in hex representation
            [SortedProperty(103)]
            public string SVID_50h_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m50_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m50_Psys,value); }
            }
									
            static readonly FieldDef m51_Psys = new FieldDef(679,8);
            // This property displays its value in hex representation
            [SortedProperty(104)]
            public string SVID_51h_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m51_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m51_Psys,value); }
            }
									
            static readonly FieldDef m77_Psys = new FieldDef(687,8);
            // This property displays its value in hex representation
            [SortedProperty(105)]
            public string SVID_77h_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m77_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m77_Psys,value); }
            }
									
            static readonly FieldDef m78_Psys = new FieldDef(695,8);
            // This property displays its value in hex representation
            [SortedProperty(106)]
            public string SVID_78h_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m78_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m78_Psys,value); }
            }
									
            static readonly FieldDef m79_Psys = new FieldDef(703,8);
            // This property displays its value in hex representation
            [SortedProperty(107)]
            public string SVID_79h_PSYS
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(m79_Psys); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(m79_Psys,value); }
            }
									
            /// <summary>
            /// Bits 705..704. The four patch-config selectors share the single byte from 704 to
            /// 711, two bits each, from 0 to 3.
            /// </summary>
            static readonly FieldDef mPatchConfig0 = new FieldDef(705,2);
            [PropertyValueDisplayedAs(true,
                ePatchConfig.Ignored,"00b: Ignored",
                ePatchConfig.Rail0,"01b: Rail 0",
                ePatchConfig.Rail1,"10b: Rail 1",
                ePatchConfig.Psys,"11b: Psys")]
            [PropertyFeel("list")]
            [SortedProperty(110)]
            public ePatchConfig SVID_PATCH_CONFIG_0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (ePatchConfig)(int)getField(mPatchConfig0); }
				// This is stored as the 2-bit code of ePatchConfig. Config n is intended to pair
				// with PATCH_ADDR_n and PATCH_DATA_n below only by their matching index, since
				// nothing in this class links them.
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setField(mPatchConfig0,(int)value); }
            }
									
            static readonly FieldDef mPatchConfig1 = new FieldDef(707,2);
            [PropertyValueDisplayedAs(true,
                ePatchConfig.Ignored,"00b: Ignored",
                ePatchConfig.Rail0,"01b: Rail 0",
                ePatchConfig.Rail1,"10b: Rail 1",
                ePatchConfig.Psys,"11b: Psys")]
            [PropertyFeel("list")]
            [SortedProperty(111)]
            public ePatchConfig SVID_PATCH_CONFIG_1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (ePatchConfig)(int)getField(mPatchConfig1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setField(mPatchConfig1,(int)value); }
            }
									
            static readonly FieldDef mPatchConfig2 = new FieldDef(709,2);
            [PropertyValueDisplayedAs(true,
                ePatchConfig.Ignored,"00b: Ignored",
                ePatchConfig.Rail0,"01b: Rail 0",
                ePatchConfig.Rail1,"10b: Rail 1",
                ePatchConfig.Psys,"11b: Psys")]
            [PropertyFeel("list")]
            [SortedProperty(112)]
            public ePatchConfig SVID_PATCH_CONFIG_2
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (ePatchConfig)(int)getField(mPatchConfig2); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setField(mPatchConfig2,(int)value); }
            }
									
            static readonly FieldDef mPatchConfig3 = new FieldDef(711,2);
            [PropertyValueDisplayedAs(true,
                ePatchConfig.Ignored,"00b: Ignored",
                ePatchConfig.Rail0,"01b: Rail 0",
                ePatchConfig.Rail1,"10b: Rail 1",
                ePatchConfig.Psys,"11b: Psys")]
            [SortedProperty(113)]
            [PropertyFeel("list")]
            public ePatchConfig SVID_PATCH_CONFIG_3
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return (ePatchConfig)(int)getField(mPatchConfig3); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setField(mPatchConfig3,(int)value); }
            }
									
            /// <summary>
            /// From here on, address and data bytes alternate, 0 to 3, one byte each, from bit 712
            /// up to bit 775. mPatchData3 ends the value at bit 775.
            /// </summary>
            static readonly FieldDef mPatchAddr0 = new FieldDef(719,8);
            // This property displays its value in hex representation
            [SortedProperty(115)]
            public string SVID_PATCH_ADDR_0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mPatchAddr0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mPatchAddr0,value); }
            }
									
            static readonly FieldDef mPatchData0 = new FieldDef(727,8);
            // This property displays its value in hex representation
            [SortedProperty(116)]
            public string SVID_PATCH_DATA_0
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mPatchData0); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mPatchData0,value); }
            }
									
            static readonly FieldDef mPatchAddr1 = new FieldDef(735,8);
            // This property displays its value in hex representation
            [SortedProperty(117)]
            public string SVID_PATCH_ADDR_1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mPatchAddr1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mPatchAddr1,value); }
            }
									
            static readonly FieldDef mPatchData1 = new FieldDef(743,8);
            // This property displays its value in hex representation
            [SortedProperty(118)]
            public string SVID_PATCH_DATA_1
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mPatchData1); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mPatchData1,value); }
            }
									
            static readonly FieldDef mPatchAddr2 = new FieldDef(751,8);
            // This property displays its value in hex representation
            [SortedProperty(119)]
            public string SVID_PATCH_ADDR_2
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mPatchAddr2); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mPatchAddr2,value); }
            }
									
            static readonly FieldDef mPatchData2 = new FieldDef(759,8);
            // This property displays its value in hex representation
            [SortedProperty(120)]
            public string SVID_PATCH_DATA_2
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mPatchData2); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mPatchData2,value); }
            }
									
            static readonly FieldDef mPatchAddr3 = new FieldDef(767,8);
            // This property displays its value in hex representation
            [SortedProperty(121)]
            public string SVID_PATCH_ADDR_3
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mPatchAddr3); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mPatchAddr3,value); }
            }
									
            /// <summary>
            /// This is the last field. Its top bit, 775, sets the total size of 776 bits, or 97
            /// bytes, so adding a field after it grows the byte block.
            /// </summary>
            static readonly FieldDef mPatchData3 = new FieldDef(775,8);
            // This property displays its value in hex representation
            [SortedProperty(122)]
            public string SVID_PATCH_DATA_3
            { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return displayAsHex(mPatchData3); }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { setFromHex(mPatchData3,value); }
            }
									
        }
    }
}
