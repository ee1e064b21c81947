/*
 * Decodes and edits a 16-bit watchdog and GPIO1 configuration word for display in a property grid.
 * The only state is the word in _dataValue. Each public property reads or writes one bit range of
 * that word through a PmbusFieldDef built in the private constructor. It casts the raw code to or
 * from a small enum whose members follow the codes in order. Instances come only from Create, and
 * equality and hashing go by the word alone, so two instances built from the same word compare
 * equal.
 */
using System;
using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    ///<summary>
    ///OBDEREN2933 Datasheet: WatchDog/GPIO1 Configuration (MFR_CONFIGj Content) (Format: Bit String, Reset: Value Programmed in NVM, Default from the Factory)
    /// 
    /// Bits are listed high to low
    ///
    /// b[15] 'Reserved': ignore
    /// b[14] 'SDA Watchdog': If b[14]=1, then a START followed by a STOP condition resets the watchdog timer. Any standard read or write sequence restarts the watchdog as well. No other GPI can work as watchdog if b[14]=1, (it will be ignored). Factory default 0. 
    /// b[13:11] 'Normal timeout': Binary encode 000 to 111=1.6ms, 6.4ms, 25.6ms, 204.8ms, 1.63s, 6.55s, 26.21s or 104.8s. Factory default 101(1.63s)
    /// b[10:8] 'Initial timeout after power up':  Binary encode 000 to 111=1.6ms, 6.4ms, 25.6ms, 204.8ms, 1.63s, 6.55s, 26.21s or 104.8s. Factory default 101(1.63s). 
    /// b[7:6] 'GPIO1 Input mapping': If b[2:1]=00, code 00 does not map the input to any other output-type configured GPIO, code 01 maps it to GPIO2, code 10 maps it to GPIO3 and code 11 maps it to both GPIO2 and GPIO3. Factory default=00.
    /// b[5:3] 'GPIO1 Delay-on-release': Binary encode 000 to 111=0, 1.6ms, 6.4ms, 25.6ms, 51.2ms, 204.8ms, 409.6ms or 1.6384s. Factory default 101(204.8ms). 
    /// b[2:0] 'GPIO1 Type and polarity': 000=active H input, 001=active L input, 010=active H open drain output, 011=active L open drain output (factory default), 100=active L open drain SMBALERT# output, 101=active H, weak pull-up output, 110=active L, weak pull-up output, 111=active L, weak pull-up, SMBALERT# output.
    ///</summary>
    public class Obderen2933WdGpoi1ConfigValue
    {
        /// <summary>
        /// The raw register word. Every property derives from it and every setter rewrites part of
        /// it, so it is the only value Equals, GetHashCode and ToString need.
        /// </summary>
        ushort _dataValue;

        PmbusFieldDef _PmbusFieldReserved15;
        PmbusFieldDef _PmbusFieldSdaWatchdog;
        PmbusFieldDef _PmbusFieldNormalTimeout;
        PmbusFieldDef _PmbusFieldInitialTimeoutAfterPowerUp;
        PmbusFieldDef _PmbusFieldGpio1InputMapping;
        PmbusFieldDef _PmbusFieldGpio1DelayOnRelease;
        PmbusFieldDef _PmbusFieldGpio1TypeAndPolarity;

        /// <summary>
        /// Private, so Create is the only way to get an instance. The field definitions are fixed
        /// here and never reassigned, and _dataValue stays zero until Create's initializer sets it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Obderen2933WdGpoi1ConfigValue()
        {
            // Each pair lines up with a documented range as its highest bit and its width, e.g.
            // (13, 3) for b[13:11] and (7, 2) for b[7:6]. Together the seven ranges cover all
            // sixteen bits with no overlap.
            _PmbusFieldReserved15 = new PmbusFieldDef(15, 1);
            _PmbusFieldSdaWatchdog = new PmbusFieldDef(14, 1);
            _PmbusFieldNormalTimeout = new PmbusFieldDef(13, 3);
            _PmbusFieldInitialTimeoutAfterPowerUp = new PmbusFieldDef(10, 3);
            _PmbusFieldGpio1InputMapping = new PmbusFieldDef(7, 2);
            _PmbusFieldGpio1DelayOnRelease = new PmbusFieldDef(5, 3);
            _PmbusFieldGpio1TypeAndPolarity = new PmbusFieldDef(2, 3);
        }

        /// <summary>
        /// Hidden from the grid. Returns the whole word, including b[15], as built by Create or
        /// changed by the setters since.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ushort WordValue => _dataValue;

        /// <summary>
        /// Read-only and disabled in the grid, and no property writes b[15], so its value only ever
        /// comes from the word passed to Create.
        /// </summary>
        [PropertyDisable]
        [SortedProperty(1)]
        [System.ComponentModel.Description("b[15] 'Reserved': ignore")]
        [PropertyValueDisplayedAs("(1'b 1) RESERVED", "(1'b 0) RESERVED")]
        public bool RESERVED15 => _PmbusFieldReserved15.GetField(_dataValue)==1;

        [SortedProperty(2)]
        [System.ComponentModel.Description("b[14] 'SDA Watchdog': If b[14]=1, then a START followed by a STOP condition resets the \r\nwatchdog timer. Any standard read or write sequence restarts the watchdog as well. \r\nNo other GPI can work as watchdog if b[14]=1, (it will be ignored). Factory default 0.")]
        [PropertyValueDisplayedAs("(1'b 1) SDA activity alone resets watchdog, no other GPI can act as watchdog", "(1'b  0) SDA activity does not affect watchdog")]
        public bool SdaWatchdog
        {
            // The getter treats only a field value of 1 as true. The setter writes 1 for true and
            // 0 for false into b[14].
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _PmbusFieldSdaWatchdog.GetField(_dataValue) == 1;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _PmbusFieldSdaWatchdog.SetField(ref _dataValue, (ushort)(value ? 1 : 0));
        }

        /// <summary>
        /// The eight labels follow codes 000 to 111 in order, as do the members of
        /// eWatchdogDelay_1, so code 011 reads back as ms_204_8 and shows as 204.8 ms.
        /// </summary>
        [SortedProperty(3)]
        [System.ComponentModel.Description("b[13:11] 'Normal timeout': Binary encode 000 to 111=1.6ms, 6.4ms, 25.6ms, 204.8ms, \r\n1.63s, 6.55s, 26.21s or 104.8s. Factory default 101(1.63s)")]
        [PropertyValueDisplayedAs(
                  "(3'b 000) 1.6ms"
                , "(3'b 001) 6.4 ms"
                , "(3'b 010) 25.6 ms"
                , "(3'b 011) 204.8 ms"
                , "(3'b 100) 1.63 s"
                , "(3'b 101) 6.55 s"
                , "(3'b 110) 26.21 s"
                , "(3'b 111) 104.8 s"
            )]
        public eWatchdogDelay_1 NormalTimeout
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => (eWatchdogDelay_1)_PmbusFieldNormalTimeout.GetField(_dataValue);
            // The enum's int value is narrowed to ushort and stored as the field code. The members
            // run from 0 to 7, which fit the three-bit range.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _PmbusFieldNormalTimeout.SetField(ref _dataValue, (ushort)value);
        }

        /// <summary>
        /// Same encoding and enum as NormalTimeout but held in b[10:8], so the two timeouts are set
        /// independently. For example, code 100 in these bits reads as s_1_63.
        /// </summary>
        [SortedProperty(4)]
        [System.ComponentModel.Description("b[10:8] 'Initial timeout after power up':  Binary encode 000 to 111=1.6ms, 6.4ms, \r\n25.6ms, 204.8ms, 1.63s, 6.55s, 26.21s or 104.8s. Factory default 101(1.63s).")]
        [PropertyValueDisplayedAs(
                  "(3'b 000) 1.6ms"
                , "(3'b 001) 6.4 ms"
                , "(3'b 010) 25.6 ms"
                , "(3'b 011) 204.8 ms"
                , "(3'b 100) 1.63 s"
                , "(3'b 101) 6.55 s"
                , "(3'b 110) 26.21 s"
                , "(3'b 111) 104.8 s"
            )]
        public eWatchdogDelay_1 InitialTimeoutAfterPowerUp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => (eWatchdogDelay_1)_PmbusFieldInitialTimeoutAfterPowerUp.GetField(_dataValue);
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _PmbusFieldInitialTimeoutAfterPowerUp.SetField(ref _dataValue, (ushort)value);
        }

        /// <summary>
        /// The getter returns the b[7:6] code whatever Gpio1TypeAndPolarity holds. The mapping only
        /// applies when b[2:1] is 00, that is, when the type code is 000 or 001, so callers must
        /// check the type themselves.
        /// </summary>
        [SortedProperty(5)]
        [System.ComponentModel.Description("b[7:6] 'GPIO1 Input mapping': If b[2:1]=00, code 00 does not map the input \r\nto any other output-type configured GPIO, code 01 maps it to GPIO2, code 10 maps it to GPIO3 and \r\ncode 11 maps it to both GPIO2 and GPIO3. Factory default=00.")]
        [PropertyValueDisplayedAs(
            "(2'b 00) GPIO1 input is not mapped to any other output-type configured GPIO",
            "(2'b 01) GPIO1 input is mapped to GPIO2",
            "(2'b 10) GPIO1 input is mapped to GPIO3",
			"(2'b 11) GPIO1 input is mapped to both GPIO2 and GPIO3"
            )]
        public eGpio1InputMapping_1 Gpio1InputMapping
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => (eGpio1InputMapping_1)_PmbusFieldGpio1InputMapping.GetField(_dataValue);
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _PmbusFieldGpio1InputMapping.SetField(ref _dataValue, (ushort)value);
        }

        /// <summary>
        /// Uses its own eight-step scale from 0 up to 1.6384 s, not the watchdog scale. For
        /// example, the documented default 101 reads back as ms_204_8.
        /// </summary>
        [SortedProperty(6)]
        [System.ComponentModel.Description("b[5:3] 'GPIO1 Delay-on-release': Binary encode 000 to 111=0, 1.6ms, \r\n6.4ms, 25.6ms, 51.2ms, 204.8ms, 409.6ms or 1.6384s. Factory default 101(204.8ms).")]
        [PropertyValueDisplayedAs(
              "(3'b 000) 0"
            , "(3'b 001) 1.6 ms"
            , "(3'b 010) 6.4 ms"
            , "(3'b 011) 25.6 ms"
            , "(3'b 100) 51.2 ms"
            , "(3'b 101) 204.8 ms"
            , "(3'b 110) 409.6 ms"
            , "(3'b 111) 1.6384 s"
            )]
        public eDelayOnRelease_1 Gpio1DelayOnRelease
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => (eDelayOnRelease_1)_PmbusFieldGpio1DelayOnRelease.GetField(_dataValue);
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _PmbusFieldGpio1DelayOnRelease.SetField(ref _dataValue, (ushort)value);
        }

        /// <summary>
        /// Codes 000 and 001 are the two input types. Every other code has b[2:1] other than 00, so
        /// for those codes the b[7:6] mapping does not apply.
        /// </summary>
        [SortedProperty(7)]
        [System.ComponentModel.Description("b[2:0] 'GPIO1 Type and polarity': 000=active H input, 001=active L input, \r\n010=active H open drain output, 011=active L open drain output (factory default), 100=active L \r\nopen drain SMBALERT# output, 101=active H, weak pull-up output, 110=active L, weak pull-up output, \r\n111=active L, weak pull-up, SMBALERT# output.")]
        [PropertyValueDisplayedAs(
              "(3'b 000) active H input"
            , "(3'b 001) active L input"
            , "(3'b 010) active H open drain output"
            , "(3'b 011) active L open drain output"
            , "(3'b 100) active L open drain SMBALERT# output"
            , "(3'b 101) active H weak pull-up output"
            , "(3'b 110) active L weak pull-up output"
            , "(3'b 111) active L weak pull-up SMBALERT# output"
            )]
        public eGpio1TypeAndPolarity_1 Gpio1TypeAndPolarity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => (eGpio1TypeAndPolarity_1)_PmbusFieldGpio1TypeAndPolarity.GetField(_dataValue);
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _PmbusFieldGpio1TypeAndPolarity.SetField(ref _dataValue, (ushort)value);
        }


        /// <summary>
        /// Hashes only the word, matching Equals, so equal instances give equal hashes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return _dataValue.GetHashCode();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // Equals matches another instance or a boxed ushort holding the same word. A boxed int
            // with the same number, or null, fails both type tests and returns false.
            if(obj is Obderen2933WdGpoi1ConfigValue)
            {
                return ((obj as Obderen2933WdGpoi1ConfigValue)._dataValue == _dataValue);
            }
            else if(obj is ushort)
            {
                return (((ushort)obj) == _dataValue);
            }
            return false;
        }

        /// <summary>
        /// The object initializer runs after the private constructor, so the field definitions
        /// exist before the word is set. No bits are masked: 0x2D2B keeps every bit and reads
        /// b[5:3]=101 as ms_204_8 and b[2:0]=011 as ActiveLOpenDrainOutput.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Obderen2933WdGpoi1ConfigValue Create(ushort word)
		{
            return new Obderen2933WdGpoi1ConfigValue { _dataValue = word };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Prints the word as one decimal number, not field by field; 0x2D2B prints as 11563.
            var sIntro = string.Format("obderen2933 configuration fields: {0}", _dataValue);
            return sIntro;
        }

        //=================================
        // Typedefs
        //=================================
        public enum eWatchdogDelay_1 : int
        {
            /// <summary>
            /// Member order is the code order: ms_1_6 is code 0, each following member is one more,
            /// and s_104_8 is 7. Reordering members would change what every stored code means.
            /// </summary>
            ms_1_6 = 0,
            ms_6_4,
            ms_25_6,
            ms_204_8,
            s_1_63,
            s_6_55,
            s_26_21,
            s_104_8
        }

        public enum eDelayOnRelease_1 : int
        {
            /// <summary>
            /// ms_0 is code 0 and s_1_6384 is code 7, the same order as the delay-on-release
            /// labels.
            /// </summary>
            ms_0 = 0,
            ms_1_6,
            ms_6_4,
            ms_25_6,
            ms_51_2,
            ms_204_8,
            ms_409_6,
			s_1_6384
        }

        public enum eGpio1TypeAndPolarity_1 : int
        {
			/// <summary>
			/// ActiveHInput is 0 and ActiveLWeakPullupSmbAlertOutput is 7, matching the eight
			/// type-and-polarity labels in order.
			/// </summary>
			ActiveHInput = 0,
			ActiveLInput,
			ActiveHOpenDrainOutput,
			ActiveLOpenDrainOutput,
			ActiveLOpenDrainSmbAlertOutput,
			ActiveHWeakPullupOutput,
			ActiveLWeakPullupOutput,
			ActiveLWeakPullupSmbAlertOutput
		}

        public enum eGpio1InputMapping_1 : int
        {
			/// <summary>
			/// Only four members because the field is two bits wide: NotMapped is 0 and
			/// MappedToGpio2And3 is 3, i.e. both bits set.
			/// </summary>
			NotMapped =0,
			MappedToGpio2,
			MappedToGpio3,
			MappedToGpio2And3,
        }
    }
}
