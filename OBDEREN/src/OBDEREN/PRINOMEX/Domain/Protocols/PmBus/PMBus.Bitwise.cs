using Diagnostics = System.Diagnostics;
using IO = System.IO;

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region ---------- Bit Masks ---------
    /// <summary>
    /// "BitMask" implementation for enum types (can be one {16, 32, or 64}-bit value, as opposed to multiple values
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EnumBitArray<T> where T : struct, IConvertible
    {
        protected BitArray _bitArray;

        private static Dictionary<Type, int> _typeLengthCache = new Dictionary<Type, int>();
        private int _length;
        private bool _isFlags;

        /// <summary>
        /// Initializes the container with an array of T items[]
        /// </summary>
        /// <param name="arr">Input array</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumBitArray(T[] arr, bool isFlags)
            : this(isFlags)
        {
            // Each item's numeric value becomes a bit index. Duplicates just set the same bit
            // again.
            foreach (T item in arr)
            {
                this.Set(item);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumBitArray(BitArray arr, bool isFlags)
            : this(isFlags)
        {
            // Keeps the caller's array itself, so later changes to it show through here. Its
            // length replaces the size worked out by the chained constructor.
            this._bitArray = arr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EnumBitArray(bool isFlags)
        {
            this._isFlags = isFlags;
            // The struct, IConvertible constraint also admits types like int, so the enum rule can
            // only be checked at run time.
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T myst be an enumerated type");
            }

            // Find out how many bits we need to store
            int length;
            // Counts the members once per T, so Enum.GetValues is not called for each new
            // instance. The count includes every name, even names that share a value.
            if (!_typeLengthCache.TryGetValue(typeof(T), out length))
            {
                length = Enum.GetValues(typeof(T)).Length;
                _typeLengthCache.Add(typeof(T), length);
            }

            if (_isFlags)
            {
                // In flags mode the array needs one bit per possible combination, so an enum with
                // 8 members gets 1 << 8 = 256 bits. The member count must be 30 or less. At 31 the
                // size is negative and BitArray rejects it, and at 32 or more C# masks the shift
                // count to five bits, so the size wraps.
                _length = (1 << length);
            }
            else
            {
                _length = length;
            }

            this._bitArray = new BitArray(_length);
        }

        public int Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _bitArray.Length; }
        }

        public int Count
        {
            // BitArray.Count is the total number of bits, the same as Length, not the number of
            // bits set.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _bitArray.Count; }
        }

        public bool this[T item]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // An index at or past Length throws ArgumentOutOfRangeException.
                return _bitArray[intValue(item)];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _bitArray[intValue(item)] = value;
            }
        }

        public object SyncRoot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((ICollection)_bitArray).SyncRoot; }
        }

        public bool IsReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _bitArray.IsReadOnly; }
        }

        public bool IsSynchronized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((ICollection)_bitArray).IsSynchronized; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Get(int index)
        {
            // Takes a raw bit index and skips the enum-to-index mapping.
            return _bitArray.Get(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set(T item)
        {
            this.Set(item, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear(T item)
        {
            this.Set(item, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set(T item, bool value)
        {
            _bitArray.Set(intValue(item), value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAll(bool value)
        {
            // Covers every bit, including bits with no enum member.
            _bitArray.SetAll(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Yields one bool per bit in index order. foreach works by this public method even
            // though the class declares no IEnumerable.
            return _bitArray.GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EnumBitArray<T> operator |(EnumBitArray<T> c1, EnumBitArray<T> c2)
        {
            // BitArray.Or works in place, so it is given a copy of c1's array: c1 is left as it
            // was and the result has storage of its own. Both arrays must be the same length or
            // BitArray throws ArgumentException. The result takes its mode from c1 only.
            return new EnumBitArray<T>(new BitArray(c1._bitArray).Or(c2._bitArray), c1._isFlags);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EnumBitArray<T> operator &(EnumBitArray<T> c1, EnumBitArray<T> c2)
        {
            // BitArray.And works in place, so it is given a copy of c1's array, as in |. Lengths
            // must match.
            return new EnumBitArray<T>(new BitArray(c1._bitArray).And(c2._bitArray), c1._isFlags);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EnumBitArray<T> operator ~(EnumBitArray<T> c1)
        {
            // BitArray.Not flips a copy of c1's array, so c1 itself is left as it was.
            return new EnumBitArray<T>(new BitArray(c1._bitArray).Not(), c1._isFlags);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int intValue(T item)
        {
            // An enum member converts to its underlying value. A member with a negative value
            // throws OverflowException here. In non-flags mode this value is the bit index, so
            // members must run from 0 to count - 1. In flags mode the bit index is the base-2 log
            // of the value, so 1, 2, 4 and 8 map to bits 0, 1, 2 and 3.
            ulong i = Convert.ToUInt64(item);
            if (_isFlags)
            {
                i = (ulong)Math.Log(1.0f * i, 2);
            }
            return (int)i;
        }
    }

    // Specific bit-packers
    public class ChannelFaults : EnumBitArray<eChannelFaultsSlim>
    {
        /// <summary>
        /// Filled only by buildLookup. The key is the slim member's numeric value, which is also
        /// its bit index.
        /// </summary>
        private static Dictionary<int, eChannelFaults> _lookupSlimToFat;
        private static Dictionary<eChannelFaults, eChannelFaultsSlim> _lookupFatToSlim;


        /// <summary>
        /// Built in non-flags mode: each slim member's numeric value is the bit it sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChannelFaults(eChannelFaultsSlim[] arr)
            : base(arr, false)
        {
            // eChannelFaultSlim[] is interpretted as a bit mask, rather than a list of values
        }

        /// <summary>
        /// Each fat member is mapped to its slim twin of the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChannelFaults(eChannelFaults[] arr)
            : this(convertToSlim(arr))
        {
        }

        /// <summary>
        /// Wraps the given array without copying it. Its bits are indexed like the array
        /// constructor's, in non-flags mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChannelFaults(BitArray arr)
            : base(arr, false)
        {
            // do nothing
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChannelFaults And(ChannelFaults value)
        {
            // This instance's array is changed in place and wrapped again, so both objects share
            // the bits. The new wrapper comes from the BitArray constructor, which passes isFlags
            // false, as the array constructor does.
            return new ChannelFaults(this._bitArray.And(value._bitArray));
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChannelFaults Or(ChannelFaults value)
        {
            // In-place like And: this instance now holds the union and shares it with the result.
            return new ChannelFaults(this._bitArray.Or(value._bitArray));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChannelFaults Not()
        {
            // Flips this instance's bits as well as returning them.
            return new ChannelFaults(this._bitArray.Not());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ChannelFaults operator |(ChannelFaults c1, ChannelFaults c2)
        {
            // Unlike Or, works on a copy of c1's bits, so c1 is left as it was.
            return new ChannelFaults(new BitArray(c1._bitArray).Or(c2._bitArray));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ChannelFaults operator &(ChannelFaults c1, ChannelFaults c2)
        {
            // Unlike And, works on a copy of c1's bits, so c1 is left as it was.
            return new ChannelFaults(new BitArray(c1._bitArray).And(c2._bitArray));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ChannelFaults operator ~(ChannelFaults c1)
        {
            // Unlike Not, flips a copy of c1's bits, so c1 is left as it was.
            return new ChannelFaults(new BitArray(c1._bitArray).Not());
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static eChannelFaultsSlim[] convertToSlim(eChannelFaults[] arr)
        {
            buildLookup();
            List<eChannelFaultsSlim> lst = new List<eChannelFaultsSlim>();
            foreach (eChannelFaults item in arr)
            {
                // A fat value with no slim twin of the same name throws KeyNotFoundException.
                lst.Add(_lookupFatToSlim[item]);
            }
            return lst.ToArray();
        }


        public bool this[eChannelFaults item]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                buildLookup();
                // Maps the fat member to its slim twin, then reads that slim member's bit.
                return base[_lookupFatToSlim[item]];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                buildLookup();
                base[_lookupFatToSlim[item]] = value;
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private eChannelFaults getChanFault(int i)
        {
            buildLookup();
            // A set bit whose slim member has no fat twin throws KeyNotFoundException here.
            eChannelFaults fault = _lookupSlimToFat[i];
            return fault;
        }


        public IEnumerable<eChannelFaults> AllSetItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<eChannelFaults> chanfaults = new List<eChannelFaults>();

                // Visits every bit and builds the list eagerly, so the result is a snapshot that
                // later changes to the bits do not affect.
                for (int i = 0; i < this._bitArray.Length; i++)
                {
                    if (this._bitArray[i])
                    {
                        // there should always be a match
                        eChannelFaults enm = getChanFault(i);
                        chanfaults.Add(enm);
                    }
                }
                return chanfaults;
            }
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void buildLookup()
        {
            // Built lazily on first use. Both maps are assigned before filling, so the null test
            // on one covers both.
            if (ChannelFaults._lookupSlimToFat == null)
            {
                ChannelFaults._lookupSlimToFat = new Dictionary<int, eChannelFaults>();
                ChannelFaults._lookupFatToSlim = new Dictionary<eChannelFaults, eChannelFaultsSlim>();

                string[] pmbus_bits_slim = Enum.GetNames(enumType: typeof(eChannelFaultsSlim));

                // Slim and fat members are paired by name, not by value.
                foreach (string enum_item in pmbus_bits_slim)   // loop over Slim faults
                {
                    // Find the integer value of the bit index
                    eChannelFaultsSlim pmbus_bit_slim = (eChannelFaultsSlim)Enum.Parse(enumType: typeof(eChannelFaultsSlim), value: enum_item);
                    // Slim values must be distinct. Two names with one value would add the same
                    // key twice, and Dictionary.Add throws ArgumentException. The same holds for
                    // fat values in the reverse map.
                    int bitIndex = (int)pmbus_bit_slim;

                    // Find the corresponding Fat enum
                    eChannelFaults pmbus_bit_fat;
                    // Enum.TryParse matches names case-sensitively. A slim name with no fat twin
                    // is skipped and gets no entry in either map.
                    bool result = eChannelFaults.TryParse(enum_item, out pmbus_bit_fat);
                    if (result)
                    {
                        // store both directions
                        ChannelFaults._lookupSlimToFat.Add(bitIndex, pmbus_bit_fat);
                        ChannelFaults._lookupFatToSlim.Add(pmbus_bit_fat, pmbus_bit_slim);
                    }
                }
            }
        }


    }

    #endregion


    #region ---------- MFR DEFINED cmd Codes ----------

    /// <summary>
    /// Adding a pmbus cmd2 byte that is part of the StatusWord upper byte if any of these bits are set
    /// </summary>
    public class StatusByteEventArgs : EventArgs
    {
        private byte mByte;

        public StatusByteEventArgs(byte value)
        {
            // The setter lets a handler replace the byte that the raiser reads back.
            this.mByte = value;
        }

        public byte StatusByte
        {
            get { return mByte; }
            set { mByte = value; }
        }

    }

    /// <summary>
    /// Note: This should be part of the PMBus.cs file
    /// </summary>
    public class MfrCommonObderen4286
{
        // IMPORTANT: Including OBDEREN4286 values only

            /// <summary>
            /// bit values
            /// </summary>
            [Flags]
            public enum eMfrCommonObderen4286
            {
                /// <summary>
                /// Each member's value is its mask in the MFR byte, so Create can cast the raw byte
                /// straight to this enum. For example, 0xC8 gives CHIP_NOT_DRIVING_ALERT,
                /// CHIP_NOT_BUSY and EE_PRES.
                /// </summary>
                [PropertyStuff.BooleanColorsBadWhenLo]
                [PropertyStuff.BooleanDescriptions("0x1 (This chip is NOT driving ALERTB)",
                                                    "0x0 (This chip IS driving ALERTB or does not support this bit)")]
                CHIP_NOT_DRIVING_ALERT = 0b1000_0000,     // 0x1 (This chip is NOT driving ALERTB)
            

                [PropertyStuff.BooleanDescriptions("0x1 (This chip is NOT busy)",
                                                    "0x0 (This chip IS busy)")]
                [PropertyStuff.BooleanColorsWarnWhenLo]
                CHIP_NOT_BUSY = 0b0100_0000,     // 0x1 (This chip is NOT busy)


            [PropertyStuff.BooleanDescriptions("0x1 (RESERVED)",
                                            "0x0 (RESERVED)")]
                RESERVED5 = 0b0010_0000,     // 0x1 (RESERVED)


            [PropertyStuff.BooleanDescriptions("0x1 (RESERVED)",
                                                    "0x0 (RESERVED)")]
                RESERVED4 = 0b0001_0000,     // 0x1 (RESERVED)


                [PropertyStuff.BooleanDescriptions("(1'b 1) EEPROM is detected or bit not supported",
                                                    "(1'b 0) No EEPROM detected")]
                EE_PRES = 0b0000_1000,     // 0x1 EEPROM detected


                [PropertyStuff.BooleanDescriptions("0x1 (RESERVED)",
                                                            "0x0 (RESERVED)")]
                RESERVED2 = 0b0000_0100, // RESERVED

                [PropertyStuff.BooleanDescriptions("0x1 (RESERVED)",
                                                            "0x0 (RESERVED)")]
                RESERVED1 = 0b0000_0010, // RESERVED

                [PropertyStuff.BooleanDescriptions("0x1 (RESERVED)",
                                                            "0x0 (RESERVED)")]
                RESERVED0 = 0b0000_0001, // RESERVED

        }



            #region ---------- Public interface ----------

            private MfrCommonObderen4286() { }

            
            // Or, return values can be set to strongly-typed values straight away, but it is not necessary.
            public bool chip_not_driving_alert { get { return this.mBitsSet(eMfrCommonObderen4286.CHIP_NOT_DRIVING_ALERT); } }
 

        public bool AnyFaults
        {
            get
            {
                bool result = false;
                return result;
            }
        }

        public bool AnyWarns
        {
            get
            {
                bool result = false;
                return result;
            }
        }



        public static MfrCommonObderen4286 Create(byte b)
        {
            MfrCommonObderen4286 mfrCommon = new MfrCommonObderen4286();
            // Every bit of the byte is kept, reserved ones included.
            mfrCommon.mMfrCommon = (eMfrCommonObderen4286)b;
            return mfrCommon;
        }


        /// <summary>
        /// If the chip supports channel-wise faults, then this returns the appropriate values
        /// </summary>
        /// <returns></returns>
            public eChannelFaults GetChannelFaults()
        {
            eChannelFaults faults = eChannelFaults.None;
            return faults;
        }

        #endregion

        private eMfrCommonObderen4286 mMfrCommon;

        /// <summary>
        /// True only when every bit in mask is set. For a single-bit mask this is a plain bit test.
        /// </summary>
        private bool mBitsSet(eMfrCommonObderen4286 mask)
        {
            return (mMfrCommon & mask) == mask;
        }

        private void mSetBit(eMfrCommonObderen4286 bitToSet)
        {
            mMfrCommon |= bitToSet;
        }

        /// <summary>
        /// True when at least one of the given bits is set.
        /// </summary>
        private bool mAnyBitsSet(eMfrCommonObderen4286 bitsToCheck)
        {
            return (mMfrCommon & bitsToCheck) != 0;
        }

    }

    /// <summary>
    /// Note: This should be part of the PMBus.cs file
    /// </summary>
    public class MfrCommonDravelio
    {

            /// <summary>
            /// bit values
            /// </summary>
            [Flags]
            public enum eMfrCommon
            {
                /// <summary>
                /// Only bits 7 and 6 have members. The other six bits of the byte are kept by
                /// Create but have no name.
                /// </summary>
                [PropertyStuff.BooleanColorsBadWhenLo]
                [PropertyStuff.BooleanDescriptions("0x1 (This chip is NOT driving ALERTB)",
                                                    "0x0 (This chip IS driving ALERTB or does not support this bit)")]
                CHIP_NOT_DRIVING_ALERT = 0b1000_0000,     // 0x1 (This chip is NOT driving ALERTB)
            

                [PropertyStuff.BooleanDescriptions("0x1 (This chip is NOT busy)",
                                                    "0x0 (This chip IS busy)")]
                [PropertyStuff.BooleanColorsWarnWhenLo]
                CHIP_NOT_BUSY = 0b0100_0000,     // 0x1 (This chip is NOT busy)


        }



            #region ---------- Public interface ----------

            private MfrCommonDravelio() { }

            
            // Or, return values can be set to strongly-typed values straight away, but it is not necessary.
            public bool chip_not_driving_alert { get { return this.mBitsSet(eMfrCommon.CHIP_NOT_DRIVING_ALERT); } }
 

        public bool AnyFaults
        {
            get
            {
                bool result = false;
                return result;
            }
        }

        public bool AnyWarns
        {
            get
            {
                bool result = false;
                return result;
            }
        }



        public static MfrCommonDravelio Create(byte b)
        {
            MfrCommonDravelio mfrCommon = new MfrCommonDravelio();
            // 0x80 sets only CHIP_NOT_DRIVING_ALERT, so chip_not_driving_alert is true. 0x00 makes
            // it false.
            mfrCommon.mMfrCommon = (eMfrCommon)b;
            return mfrCommon;
        }


        /// <summary>
        /// If the chip supports channel-wise faults, then this returns the appropriate values
        /// </summary>
        /// <returns></returns>
            public eChannelFaults GetChannelFaults()
        {
            eChannelFaults faults = eChannelFaults.None;
            return faults;
        }

        #endregion

        private eMfrCommon mMfrCommon;

        private bool mBitsSet(eMfrCommon mask)
        {
            return (mMfrCommon & mask) == mask;
        }

        private void mSetBit(eMfrCommon bitToSet)
        {
            mMfrCommon |= bitToSet;
        }

        private bool mAnyBitsSet(eMfrCommon bitsToCheck)
        {
            return (mMfrCommon & bitsToCheck) != 0;
        }

    }

    /// <summary>
    /// Note: This should be part of the OBDEREN4284_Faults_and_Warnings.cs file
    /// </summary>
    public class MfrStatusDiagDravelio
    {

        /// <summary>
        /// bit values
        /// </summary>
        [Flags]
        public enum eMfrStatusDiag
        {
            /// <summary>
            /// Bits 5 and 4 have no member. Create keeps them but no property reads them.
            /// </summary>
            [PropertyStuff.BooleanDescriptions("0x1 (Open VSNSn fault)",
                                                "0x0 (Open VSNSn - no fault)")]
            [PropertyStuff.BooleanColorsBadWhenLo]
            OPEN_VSNS_FAULT = 0b1000_0000,     // 0x1 (Open VSNSn fault)


            [PropertyStuff.BooleanDescriptions("0x1 (Open VSNSn warning)",
                                                "0x0 (Open VSNSn - no warning)")]
            [PropertyStuff.BooleanColorsWarnWhenLo]
            OPEN_VSNS_WARN = 0b0100_0000,     // 0x1 (Open VSNSn warning)


            [PropertyStuff.BooleanDescriptions("0x1 (Comparator D warning)",
                                                "0x0 (Comparator D is ok)")]
            [PropertyStuff.BooleanColorsWarnWhenLo]
            COMP_D_WARN = 0b0000_1000,     // 0x1 (Comparator D warning)


            [PropertyStuff.BooleanDescriptions("0x1 (Comparator C warning)",
                                                "0x0 (Comparator C is ok)")]
            [PropertyStuff.BooleanColorsWarnWhenLo]
            COMP_C_WARN = 0b0000_0100,     // 0x1 (Comparator C warning)


            [PropertyStuff.BooleanDescriptions("0x1 (Comparator B warning)",
                                                "0x0 (Comparator B is ok)")]
            [PropertyStuff.BooleanColorsWarnWhenLo]
            COMP_B_WARN = 0b0000_0010,     // 0x1 (Comparator B warning)


            [PropertyStuff.BooleanDescriptions("0x1 (Comparator A warning)",
                                                "0x0 (Comparator A is ok)")]
            [PropertyStuff.BooleanColorsWarnWhenLo]
            COMP_A_WARN = 0b0000_0001,     // 0x1 (Comparator A warning)

        }



        #region ---------- Public interface ----------

        private MfrStatusDiagDravelio() { }

        // Using [PropertyStuff] attributes alongside the Enum, we can use reflection to grab the data for any gridview, popup dialogs, logged data, etc.
        // If there is expectation that the description will be different elsewhere, then the BooleanDescriptions need to be rendered transformative.
        //
        // Or, return values can be set to strongly-typed values straight away, but it is not necessary.

        public bool open_vsns_fault { get { return this.mBitsSet(eMfrStatusDiag.OPEN_VSNS_FAULT); } }

        public bool open_vsns_warn { get { return this.mBitsSet(eMfrStatusDiag.OPEN_VSNS_WARN); } }

        public bool comp_d_warn { get { return this.mBitsSet(eMfrStatusDiag.COMP_D_WARN); } }

        public bool comp_c_warn { get { return this.mBitsSet(eMfrStatusDiag.COMP_C_WARN); } }

        public bool comp_b_warn { get { return this.mBitsSet(eMfrStatusDiag.COMP_B_WARN); } }

        public bool comp_a_warn { get { return this.mBitsSet(eMfrStatusDiag.COMP_A_WARN); } }

        public bool AnyFaults
        {
            get
            {
                // Only OPEN_VSNS_FAULT counts as a fault. 0x80 gives AnyFaults true and AnyWarns
                // false.
                bool result = this.open_vsns_fault;
                return result;
            }
        }

        public bool AnyWarns
        {
            get
            {
                // Any of the five warning bits is enough. 0x41 sets OPEN_VSNS_WARN and
                // COMP_A_WARN, so AnyWarns is true while AnyFaults stays false.
                bool result = this.open_vsns_warn
                              || this.comp_a_warn
                              || this.comp_b_warn
                              || this.comp_c_warn
                              || this.comp_d_warn;
                return result;
            }
        }



        public static MfrStatusDiagDravelio Create(byte b)
        {
            MfrStatusDiagDravelio mfrStatus = new MfrStatusDiagDravelio();
            // The raw byte is cast unchanged, so undefined bits stay in the value.
            mfrStatus.mMfrStatusDiag = (eMfrStatusDiag)b;
            return mfrStatus;
        }


        /// <summary>
        /// If the chip supports channel-wise faults, then this returns the appropriate values
        /// </summary>
        /// <returns></returns>
        public eChannelFaults GetChannelFaults()
        {
            eChannelFaults faults = eChannelFaults.None;
            // No channel-wise STATUS_MFR_SPECIFIC faults
            return faults;
        }

        #endregion

        private eMfrStatusDiag mMfrStatusDiag;

        private bool mBitsSet(eMfrStatusDiag mask)
        {
            return (mMfrStatusDiag & mask) == mask;
        }

        private void mSetBit(eMfrStatusDiag bitToSet)
        {
            mMfrStatusDiag |= bitToSet;
        }

        private bool mAnyBitsSet(eMfrStatusDiag bitsToCheck)
        {
            return (mMfrStatusDiag & bitsToCheck) != 0;
        }

    }

    /// <summary>
    /// Note: Including Obderen4284 explicitly, to avoid polluting global PMBus.cs namespace with ambiguous names for things like FIRST_ALERT
    /// </summary>
    public class StatusOtherDravelio
    {
        /// <summary>
        /// bit values
        /// </summary>
        [Flags]
        public enum eStatusOther
        {
            /// <summary>
            /// Only bit 0 is defined. Higher bits are kept by Create but not exposed.
            /// </summary>
            [PropertyStuff.BooleanDescriptions("0x1 (This chip was first to pull ALERT# low)",
                                                "0x0 (This chip was NOT first to pull ALERT# low)")]
            FIRST_ALERT = 0b0000_0001,     // 0x1 (This chip was first to pull ALERT# low)
        }

        #region ---------- Public interface ----------

        private StatusOtherDravelio() { }

            /// <summary>
            /// 0x01 or any odd byte makes this true.
            /// </summary>
            public bool FIRST_ALERT { get { return this.mBitsSet(eStatusOther.FIRST_ALERT); } }

        public bool AnyFaults
        {
            get
            {
                bool result = false;
                return result;
            }
        }

        public bool AnyWarns
        {
            get
            {
                bool result = false;
                //   Nothing is in this byte to represent warnings
                return result;
            }
        }

        public static StatusOtherDravelio Create(byte b)
        {
            StatusOtherDravelio mfrStatus = new StatusOtherDravelio();
            mfrStatus.mStatusOther = (eStatusOther)b;
            return mfrStatus;
        }


        /// <summary>
        /// If the chip supports channel-wise faults, then this returns the appropriate values
        /// </summary>
        /// <returns></returns>
        public eChannelFaults GetChannelFaults()
        {
            eChannelFaults faults = eChannelFaults.None;

            return faults;
        }


        #endregion

        private eStatusOther mStatusOther;

        private bool mBitsSet(eStatusOther mask)
        {
            return (mStatusOther & mask) == mask;
        }

        private void mSetBit(eStatusOther bitToSet)
        {
            mStatusOther |= bitToSet;
        }

        private bool mAnyBitsSet(eStatusOther bitsToCheck)
        {
            return (mStatusOther & bitsToCheck) != 0;
        }

    }


    #endregion

}
