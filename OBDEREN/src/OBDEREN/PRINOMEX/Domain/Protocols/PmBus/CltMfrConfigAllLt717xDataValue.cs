/*
 * Holds a 16-bit PMBus configuration word and exposes three of its bits as boolean properties.
 * Getters test a mask against the stored word, and setters set or clear that mask in place through
 * mSetBit. Read replaces the word with the device page's value for MFR_CONFIG_ALL_OBDEREN3886, and
 * Write sends the current word back. Flag changes therefore reach the device only when Write runs
 * after them, usually in the order Read, set flags, Write.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrConfigAllLt717xDataValue
    {
        /// <summary>
        /// Each member is a single-bit mask within the word: 0x0040 is bit 6, 0x0004 is bit 2 and
        /// 0x0002 is bit 1. All other bits keep whatever value was read or created.
        /// </summary>
        [Flags]
        public enum eMfrConfigAllLt717xBit
        {
            /// <summary>
            /// BooleanDescriptions lists the wording for the set state first and the cleared state
            /// second.
            /// </summary>
            [BooleanDescriptions("0x1 (Ignore VOUT_CFG and PWM_CFG resistor configuration pins)",
                "0x0 (Respect VOUT_CFG and PWM_CFG resistor configuration pins)")]
            IgnoreRConfigPins = 0x0040,

            [BooleanDescriptions("0x1 (PEC is Required)", "0x0 (PEC is NOT Required)")]
            PecRequired = 0x0004,

            [BooleanDescriptions("0x1 (Enable the use of PMBus clock stretching)",
                "0x0 (Disable the use of PMBus clock stretching)")]
            EnableClockStretching = 0x0002
        }

        /// <summary>
        /// Read and Create replace this word as a whole, while the setters edit it one bit at a
        /// time.
        /// </summary>
        protected PmBusDataValue _dataValue;
        protected IPmbusDevicePage _devicePage;

        
        // Constructors
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public CltMfrConfigAllLt717xDataValue(IDevicePage devicePage)
        {
            _devicePage = devicePage;
            // The word starts at 0, so all three flags read false until Read or a setter changes
            // it.
            _dataValue = PmBusDataValue.CreateWord(0);
            // Working modes are copied only when a device page is given, and Create passes
            // default, so it skips this step.
            if (devicePage != default)
                _dataValue.SetWorkingModes(devicePage.WorkingModes);
        }

        // Properties

        public PmBusDataValue PmbusDataValue
        {
            // A new word is built from the current bits, so changes made to the returned object do
            // not alter this instance.
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => PmBusDataValue.CreateWord(_dataValue.WordValue.EntireWord);
        }

        public bool IgnoreRConfigPins
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => mGetBit(eMfrConfigAllLt717xBit.IgnoreRConfigPins);
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => mSetBit(eMfrConfigAllLt717xBit.IgnoreRConfigPins, (byte)(value ? 1 : 0));
        }

        /// <summary>
        /// Maps to the PecRequired mask 0x0004.
        /// </summary>
        public bool PecEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => mGetBit(eMfrConfigAllLt717xBit.PecRequired);
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => mSetBit(eMfrConfigAllLt717xBit.PecRequired, (byte)(value ? 1 : 0));
        }

        public bool EnableClockStretching
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => mGetBit(eMfrConfigAllLt717xBit.EnableClockStretching);
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => mSetBit(eMfrConfigAllLt717xBit.EnableClockStretching, (byte)(value ? 1 : 0));
        }

        // Public methods

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static CltMfrConfigAllLt717xDataValue Create(ushort w)
        {
            // The word is then overwritten with w. For example, Create(0x0046) makes all three
            // flags read true, because 0x0046 contains 0x0040, 0x0004 and 0x0002.
            var configValue = new CltMfrConfigAllLt717xDataValue(default);
            configValue._dataValue = PmBusDataValue.CreateWord(w);
            return configValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Read()
        {
            // Any flag changes not yet written are discarded here.
            _dataValue = _devicePage.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Write()
        {
            // The whole word is sent, including bits this class does not name.
            _devicePage.WriteCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886, _dataValue);
        }

        // Protected methods

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool mGetBit(eMfrConfigAllLt717xBit bit) => (_dataValue.WordValue.EntireWord & (ushort)bit) == (ushort)bit;

        /// <summary>
        /// Any value other than 1 clears the bit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void mSetBit(eMfrConfigAllLt717xBit bit, byte value)
        {
            if (value == 1)
            {
                _dataValue.WordValue.EntireWord |= (ushort)bit;
            }
            else
            {
                // Clearing PecRequired on the word 0x0046 ANDs it with ~0x0004, which is 0xFFFB,
                // and leaves 0x0042.
                _dataValue.WordValue.EntireWord &= (ushort)~bit;
            }
        }
    }
}
