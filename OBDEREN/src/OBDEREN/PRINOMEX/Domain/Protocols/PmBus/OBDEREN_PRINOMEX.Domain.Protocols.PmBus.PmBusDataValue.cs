/*
 * Holds one PMBus register value (a 16-bit word, a wider raw value, a string or a byte block,
 * tagged by a data type) and converts it to and from floating-point forms using coefficients,
 * exponents, scale factors and offsets. Setters write the raw storage and then call fireChanged,
 * which invokes the _changed delegate when one is set. CopyFrom picks which payload to copy by
 * looking at the data types of both values. Factory methods build instances of one data type each,
 * sometimes changing the type or buffer after construction. A name-to-enum-type table is built on
 * first use and then consulted by knownConvertType.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class PmBusDataValue : IRawUshortAccess, ISerializable
    {
        /// <summary>
        /// Edits a local copy of the raw value, writes it back in one assignment, and then raises
        /// the change notification once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBitFieldLong(int startBit, int numBits, ulong value)
        {
            ulong temp = this.RawULongVal;
            CltNumberTransforms.SetBitFieldLong(ref temp, startBit, numBits, value);
            this.RawULongVal = temp;
            fireChanged();
        }

        #region Methods
        /// <summary>
        /// Coefficients and the fixed exponent are copied on every path. Only one payload is then
        /// copied, chosen by both data types: float to float, then string, then byte block, and
        /// otherwise the 16-bit raw word. The change notification fires once at the end, whichever
        /// branch ran.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyFrom(PmBusDataValue value)
        {
            _coefs = value._coefs;

            eDataType thisType  = this.getDataType();
            // PseudoFloat counts as a float type on both sides here, even when IsFloatType is
            // false for it.
            bool floatType1 = this.IsFloatType || (thisType == (eDataType.PseudoFloat));
            bool floatType2 = value.IsFloatType || (value.DataType == eDataType.PseudoFloat);

            // A LINEAR11 word of 0xFFFF has exponent -1 and mantissa -1, which decodes to -0.5.
            // When the source holds exactly that word, it is treated as non-float so that its raw
            // word is copied bit for bit (if this value is not a string or block type) rather than
            // passed through the float setter.
            if (floatType2 && value.DataType == eDataType.LinearFloat5_11)
            {
                if (value.FloatValue.Equals(-0.5) && (value.WordValue.EntireWord == 0xFFFF))
                    floatType2 = false;
            }

            // Copied before the value itself and whatever branch runs below, so the target ends up
            // with the source's exponent even when only raw bits are copied.
            _fixedExponent = value.FixedExponent;
          
            if (floatType2 && floatType1)
            {
                this.FloatValue = value.FloatValue;
            }
            else if (thisType == eDataType.String)
            {
                // An empty source block leaves this value's existing byte block untouched. A
                // non-empty one is cloned, so later edits to the source array do not reach this
                // value.
                StringValue = value.StringValue;
                if (value.ByteBlockValue.Length > 0)
                {
                    ByteBlockValue = (byte[])value.ByteBlockValue.Clone(); 
                }
            }
            else if (thisType == eDataType.ByteBlockRead || DataType == eDataType.FixedByteBlock )
            {
                if (value.ByteBlockValue.Length > 0)
                {
                    ByteBlockValue = (byte[])value.ByteBlockValue.Clone();
                }
            }
            else
            {
                // Only the 16-bit word is copied here. Any raw bits held above 16 bits are not
                // transferred by this branch.
                this.mData.EntireWord = value.mData.EntireWord;
            }

            fireChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetWorkingModes(FieldValuePair.IWorkingModes workingModes)
        {
            _workingModes = workingModes;
        }

        /// <summary>
        /// Asks CltNumberTransforms for the next value in the given direction from the current
        /// FloatValue. The result is only returned: this value is not changed and no notification
        /// fires.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float NextValue(bool up)
        {
            return CltNumberTransforms.NextLinear5_11Value(FloatValue, up);
        }

        /// <summary>
        /// String values ignore this call and fire no change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetInternalValue(ulong longVal)
        {
            if (mDataType == eDataType.String)
                return;

            // Values of at most two bytes (including a _numBytes of 0) keep only the low 16 bits,
            // for example 0x12345 is stored as 0x2345. Wider values take the whole ulong through
            // RawULongVal.
            if (_numBytes <= 2)
            {
                mData.EntireWord = (ushort)(longVal & 0xFFFF);

            }
            else
            {
                RawULongVal = longVal;
            }

            fireChanged();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PmBusDataValue CreateByteBlockRead()
        {
            PmBusDataValue newValue = mCreateByteBlockRead();
            return newValue;
        }

        /// <summary>
        /// Decodes the 16-bit raw value with coefficients passed on each call. Nothing is stored,
        /// so the same value can be read with different coefficient sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetDirectFloatVal(CltPmbusCommand.DirectCoefficients directCoefs)
        {
            return CltDirectModeConverter.DirectConvertToFloat(RawUShortVal, directCoefs.M, directCoefs.B, directCoefs.R, directCoefs.TwosComp, directCoefs.ValueMask);

        }

        /// <summary>
        /// Uses the coefficients held in _pmbusDirectCoefficients rather than ones supplied by the
        /// caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetPmBusDirectFloatVal()
        {
            return GetPmBusDirectFloatVal(this._pmbusDirectCoefficients);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetPmBusDirectFloatVal(PmBusDirectCoefficients directCoefficients)
        {
            // The cast reinterprets the raw word as signed before decoding, so 0xFFFF is passed as
            // -1 and 0x8000 as -32768.
            return CltNumberTransforms.PmBusDirectFloatingPointValue((short)this.RawUShortVal, directCoefficients);
        }

        /// <summary>
        /// Forwards with a scale factor of 1, so the value is encoded as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDirectFloatVal(float value, CltPmbusCommand.DirectCoefficients directCoefs)
        {
            SetDirectFloatVal(value, 1f, directCoefs, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPmBusDirectFloatVal(float value)
        {
            SetPmBusDirectFloatVal(value, this._pmbusDirectCoefficients); 
        }

        /// <summary>
        /// Writes only through RawUShortVal. Unlike SetInternalValue, this method does not call
        /// fireChanged itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPmBusDirectFloatVal(float value, PmBusDirectCoefficients directCoefficients)
        {
            this.RawUShortVal = CltNumberTransforms.FloatingPointToPmBusDirect(value, directCoefficients);
        }

        /// <summary>
        /// The value is divided by scaleFactor before encoding: 12 with a scale of 2 encodes 6. A
        /// scaleFactor of 0 hands an infinite or NaN value to the converter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDirectFloatVal(float value, float scaleFactor, CltPmbusCommand.DirectCoefficients directCoefs, bool silentClipValue)
        {
            ushort newVal = CltDirectModeConverter.DirectConvertFromFloat(value / scaleFactor, directCoefs.M, directCoefs.B, directCoefs.R, directCoefs.TwosComp);
            this.RawUShortVal = newVal;
        }

        #region Factory Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PmBusDataValue CreatePmBusDirect(PmBusDirectCoefficients coefs, float val)
        {
            return new PmBusDataValue(coefs, val);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PmBusDataValue CreateDirect(CltPmbusCommand.DirectCoefficients coefs, float val)
        {
            return new PmBusDataValue(coefs, val);
        }

        /// <summary>
        /// The constructor's data type is overwritten with DirectByte after construction. The
        /// encoded value is still the one the constructor produced from the coefficients.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PmBusDataValue CreateDirectByte(CltPmbusCommand.DirectCoefficients coefs, float val)
        {
            PmBusDataValue newValue = new PmBusDataValue(coefs, val);
            newValue.mDataType = eDataType.DirectByte;
            return newValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PmBusDataValue CreatePseudoFloat(float f)
        {
            PmBusDataValue newValue = new PmBusDataValue(eDataType.PseudoFloat);
            newValue.PseudoFloatValue = f;
            return newValue;
        }

        /// <summary>
        /// Sets both the byte count and a zero-filled buffer of that length. A count above 2 sends
        /// later SetInternalValue calls through RawULongVal. A negative count makes the array
        /// allocation throw OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PmBusDataValue CreateByteBlockRead(int numBytes)
        {
            PmBusDataValue newValue = new PmBusDataValue(eDataType.ByteBlockRead);
            newValue._numBytes = numBytes;
            newValue.mByteBlockReadValue = new byte[numBytes];
            return newValue;
        }

        /// <summary>
        /// Builds the same layout as CreateByteBlockRead(int) but tags the value as FixedByteBlock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PmBusDataValue CreateFixedByteBlock(int i)
        {
            PmBusDataValue newValue = new PmBusDataValue(eDataType.FixedByteBlock);
            newValue._numBytes = i;
            newValue.mByteBlockReadValue = new byte[i];
            return newValue;
        }



        /// <summary>
        /// With forceDefaultScale set, the working mode's exponent is still used, but scale and
        /// offset become 1 and 0. For example, a mode with scale 2 and offset 0.1 encodes 3.3
        /// unscaled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PmBusDataValue CreateLinearFloat16(float value, FieldValuePair.IWorkingModes modes, bool forceDefaultScale)
        {
            return CreateLinearFloat16(value, modes.VoutExponentValue,
                forceDefaultScale ? 1d : modes.TotalVoutScaleFactor,
                forceDefaultScale ? 0d : modes.VoutOffsetValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PmBusDataValue CreateLinearFloat16(float value, FieldValuePair.IWorkingModes modes)
        {
            return CreateLinearFloat16(value, modes.VoutExponentValue, modes.TotalVoutScaleFactor, modes.VoutOffsetValue);
        }

        /// <summary>
        /// The value with the given VOUT_MODE exponent, unscaled (scale 1, offset 0).
        /// </summary>
        internal static PmBusDataValue CreateLinearFloat16(float value, int mLinearExponent)
        {
            return CreateLinearFloat16(value, mLinearExponent, 1d, 0d);
        }

        /// <summary>
        /// The signed counterpart of the unscaled overload above, producing a LinearFloat16s value
        /// with scale 1 and offset 0.
        /// </summary>
        internal static PmBusDataValue CreateLinearFloat16s(float value, int mLinearExponent)
        {
            return CreateLinearFloat16s(value, mLinearExponent, 1d, 0d);
        }

        /// <summary>
        /// The stored float and the raw word are computed separately. The float is value / scale -
        /// offset, done in double and then narrowed; for example, 3.3 with scale 2 and offset 0.1
        /// stores about 1.55. The word is then set from the original value, scale, offset and
        /// exponent by CltNumberTransforms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PmBusDataValue CreateLinearFloat16(float value, int mLinearExponent, double scaleFactor, double offsetValue)
        {
            PmBusDataValue newValue = new PmBusDataValue((float)(((double)value / scaleFactor) - offsetValue), eDataType.LinearFloat16);
            // Overwrites the word after construction, so the encoded word comes from this
            // conversion and not from the constructor.
            newValue.mData.EntireWord = CltNumberTransforms.FloatingPointToLinearWord16(value,
                scaleFactor,
                offsetValue,
                mLinearExponent);
            return newValue;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PmBusDataValue CreateLinearFloat16s(float value, int mLinearExponent, double scaleFactor, double offsetValue)
        {
            PmBusDataValue newValue = new PmBusDataValue((float)(((double)value / scaleFactor) - offsetValue), eDataType.LinearFloat16s);
            // The cast keeps the low 16 bits of the converter's result, so a result of -1 is
            // stored as 0xFFFF.
            newValue.mData.EntireWord = (ushort)CltNumberTransforms.FloatingPointToLinearWord16s(value,
                scaleFactor,
                offsetValue,
                mLinearExponent);
            return newValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PmBusDataValue CreateOperationMode(eOperation operation)
        {
            // Starts from a zero byte value, then sets the operation through OperationValue.
            PmBusDataValue value = mCreateByte();
            value.OperationValue = operation;
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PmBusDataValue CreateString(string value)
        {
            return mCreateString(value);
        }
        #endregion

        #endregion

        /// <summary>
        /// Invokes _changed when a handler is set, just as fireChanged does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void data_changed()
        {
            if (_changed != null)
                _changed();
        }

        /// <summary>
        /// Returns true when no handler is set. Otherwise it passes the value by reference, so the
        /// handler can replace it, and returns the handler's answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean fireChanging(ref ushort refVal)
        {
            if (_changing == null) return true;
            return _changing(ref refVal);
        }

        /// <summary>
        /// A String value also passes a check for ByteBlockRead. Every other check compares
        /// getDataType() with the requested type exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean mCheckDataType(eDataType type)
        {
            if (mDataType == eDataType.String && type == eDataType.ByteBlockRead)
            {
                return true;
            }
            return (this.getDataType() == type);
        }

        /// <summary>
        /// Compares only the bits from startBit down to startBit - numBits + 1. For startBit 5 and
        /// numBits 3, (0xFFFF &gt;&gt; 10) is 0x3F and (0xFFFF &lt;&lt; 3) is 0x7FFF8, which
        /// combine to the mask 0x38 (bits 5 to 3). Both shift amounts are non-negative only when
        /// startBit is 0 to 15 and numBits is at most startBit + 1. Only bits 0 to 7 can match,
        /// since both operands are bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean mBitsEqual(byte testValue, int startBit, int numBits, byte expectedValue)
        {
            int leftShift = 15 - startBit;  // how much to shift the mask left
            int rightShift = startBit - numBits + 1; // how much to shift the mask right

            var mask = (ushort)(((0xFFFF) >> leftShift) & ((0xFFFF) << rightShift));

            testValue = (byte)(testValue & mask);
            expectedValue = (byte)(expectedValue & mask);
            return (testValue == expectedValue);
        }

        #region Factory Methods

        /// <summary>
        /// The private factories each return a zero-valued instance of a single type.
        /// CreateOperationMode and CreateString build on mCreateByte and mCreateString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PmBusDataValue mCreateWord()
        {

            return new PmBusDataValue((ushort)0, eDataType.Word);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PmBusDataValue mCreateString(String str)
        {
            return new PmBusDataValue(str);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PmBusDataValue mCreateByte()
        {
            return new PmBusDataValue((byte)0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PmBusDataValue mCreateNotSupported()
        {
            return new PmBusDataValue((ushort)0, eDataType.NotSupported);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PmBusDataValue mCreateSendByte()
        {
            return new PmBusDataValue((ushort)0, eDataType.SendByte);
        }
        #endregion

        /// <summary>
        /// Builds the command-name-to-enum-type table once, when the field is still null.
        /// Dictionary.Add throws ArgumentException if two entries share a Name, so every command
        /// name listed must be distinct. There is no locking around the null check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createKnownConvertTypeLookup()
        {
            if (_knownConvertTypeLookup == null)
            {
                _knownConvertTypeLookup = new Dictionary<string, Type>();
                _knownConvertTypeLookup.Add(CltPmbusCommand.OPERATION.Name, typeof(eOperation));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_FIRST_FAULT_ID_LTP88XX.Name, typeof(eMfrLtp8800FirstFault));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_RETRY_COUNT_OBDEREN.Name, typeof(eMfrObderen2974RetryCount));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_CML.Name, typeof(StatusCml.eStatusCml));
                _knownConvertTypeLookup.Add(CltPmbusCommand.WRITE_PROTECT.Name, typeof(eWriteProtect));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_DISABLE_OUTPUT_OBDEREN.Name, typeof(eLt7182SDisableOutput));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_INPUT.Name, typeof(StatusInput.eStatusInput));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_INPUT_PAGED.Name, typeof(StatusInput.eStatusInput));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_INPUT_7880_PAGED.Name, typeof(StatusInput7880.eStatusInput));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_IOUT.Name, typeof(StatusIOut.eStatusIOut));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978.Name, typeof(StatusMfrSpecificObderen2978.eStatusMfrSpecific));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LTP88XX.Name, typeof(StatusMfrSpecificLtp8800.eStatusMfrSpecific));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X.Name, typeof(StatusMfrSpecificLt717x.eStatusMfrSpecific));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S.Name, typeof(StatusMfrSpecificLt7182S.eStatusMfrSpecific));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_STATUS_2_OBDEREN297X.Name, typeof(StatusMfrSpecific2Obderen297x.eStatusMfrSpecific2));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_STATUS_UNKNOWN_LTP88XX.Name, typeof(StatusMfrUnknownLtp8800.eStatusUnknown));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974.Name, typeof(StatusMfrSpecificObderen2974.eStatusMfrSpecific));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_EE_USER_WP_LT7182S.Name, typeof(eLt7182SEEWriteProtect));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_NVM_USER_WP_LT717X.Name, typeof(eLt717xNvmWriteProtect));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL.Name, typeof(StatusTemperature.eStatusTemperature));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_SHARE_CLK_RESPONSE_FENVANIX.Name, typeof(eFenvanixShareClockFaultResponse));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_OT_FAULT_RESPONSE_OBDEREN388X.Name, typeof(eMfrOTFaultResponseFenvanix));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_OT_FAULT_RESPONSE_FENVANIXMPW.Name, typeof(eMfrOTFaultResponseFenvanix));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X.Name, typeof(StatusMfrSpecificFenvanix_Rev2_0.eStatusMfrSpecificFenvanix_Rev2_0));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN.Name, typeof(MfrFaultLogStatusObderen.eMfrFaultLogStatusObderen));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_FENVANIXMPW.Name, typeof(StatusMfrSpecificFenvanix.eStatusMfrSpecificFenvanix));
                // This entry's type is read from the application preferences when the table is
                // built. A later change to that preference does not reach this table while it
                // exists. The same applies to the entry for MFR_PADS_FENVANIXMPW.
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PADS_FENVANIX.Name, global::PRINOMEX.PropertyStuff.AppPreferences.Instance.Mfr3880PadsEnumType);
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PADS_OBDEREN3882.Name, typeof(MfrPadsObderen3882.eMfrPadsObderen3882));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PADS_OBDEREN3886.Name, typeof(MfrPadsObderen3886.eMfrPadsObderen3886));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PADS_OBDEREN3888.Name, typeof(MfrPadsObderen3888.eMfrPadsObderen3888));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PADS_OBDEREN3883.Name, typeof(MfrPadsObderen3883.eMfrPadsObderen3883));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PADS_FENVANIXMPW.Name, global::PRINOMEX.PropertyStuff.AppPreferences.Instance.Mfr3880PadsEnumType);
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Name, typeof(eMfrGpioFaultEnableFenvanix));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_GPIO_PROPAGATE_OBDEREN7880.Name, typeof(eMfrGpioFaultEnableObderen7880));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_GPIO_FEN_FENVANIXMPW.Name, typeof(eMfrGpioFaultEnableFenvanix));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_TEMP_PAGED.Name, typeof(StatusTemperature.eStatusTemperature));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL.Name, typeof(StatusTemperature.eStatusTemperature));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_VOUT.Name, typeof(StatusVOut.eStatusVOut));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_BYTE.Name, typeof(StatusByte.eStatusByte));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_COMMON.Name, typeof(MfrCommon.eMfrCommon));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_WORD.Name, typeof(StatusWordHigh.eStatusWord));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LTCUBER.Name, typeof(StatusMfrSpecificUberLinTMon.eStatusMfrSpecificUberLinTMon));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PADS_OBDEREN2978.Name, typeof(Obderen2978MfrStatusPads.eStatusPads));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PADS_OBDEREN2974.Name, typeof(Obderen2974MfrStatusPads.eStatusPads));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PADS_OBDEREN2972.Name, typeof(Obderen2972MfrStatusPads.eStatusPads));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PADS_LT717X.Name, typeof(CltMfrPadsLt717x.eMfrPads));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PADS_LT7182S.Name, typeof(MfrPadsLt7182S.eMfrPads));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PIN_CONFIG_STATUS_LT717X.Name, typeof(CltMfrPinConfigStatusLt717x.eMfrPinConfigStatus));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PIN_CONFIG_STATUS_LT7182S.Name, typeof(MfrPinConfigStatusLt718x.eMfrPinConfigStatus));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978.Name, typeof(e4LoChannelFaultBResponseBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978.Name, typeof(e4LoChannelFaultBResponseBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Name, typeof(eFenvanixChanConfig));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3886_1.Name, typeof(eObderen3886_1ChanConfig));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3888.Name, typeof(eObderen3888ChanConfig));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Name, typeof(eLt7182SSyncConfig));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_ADC_CONTROL_LT7182S.Name, typeof(eLt7182SMfrAdcControl));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978.Name, typeof(e4HiChannelFaultBResponseBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978.Name, typeof(e4HiChannelFaultBResponseBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2974.Name, typeof(e4LoChannelFaultBResponseBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2974.Name, typeof(e4LoChannelFaultBResponseBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2972.Name, typeof(e2LoChannelFaultBResponseBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2972.Name, typeof(e2LoChannelFaultBResponseBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978.Name, typeof(e8ChannelPageFFBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2974.Name, typeof(e4ChannelPageFFBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2972.Name, typeof(e2ChannelPageFFBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_FAULT_RESPONSE_OBDEREN7131.Name, typeof(eMfrFaultResponseObderen7131));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978.Name, typeof(e8ChannelPowerGoodEnBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2974.Name, typeof(e4ChannelPowerGoodEnBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2972.Name, typeof(e2ChannelPowerGoodEnBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978.Name, typeof(e8ChannelVinenOvFaultResponseBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978.Name, typeof(e8ChannelVinenUvFaultResponseBitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_CONFIG2_OBDEREN2974.Name, typeof(eObderen2974MfrConfig2BitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_CONFIG3_OBDEREN2974.Name, typeof(eObderen2974MfrConfig3BitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_CONFIG2_OBDEREN2972.Name, typeof(eObderen2972MfrConfig2BitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_CONFIG3_OBDEREN2972.Name, typeof(eObderen2972MfrConfig3BitMask));
                _knownConvertTypeLookup.Add(CltPmbusCommand.ADC_MON_OBDEREN2970.Name, typeof(eObderen2970AdcMon));
                _knownConvertTypeLookup.Add(CltPmbusCommand.ADC_MON_LTM4708.Name, typeof(eLtm4708AdcMon));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_BYTE.Name, typeof(StatusByte.eStatusByte));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_WORD.Name, typeof(StatusWordHigh.eStatusWord));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_CML.Name, typeof(StatusCml.eStatusCml));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_INPUT.Name, typeof(StatusInput.eStatusInput));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_INPUT_PAGED.Name, typeof(StatusInput.eStatusInput));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_IOUT.Name, typeof(StatusIOut.eStatusIOut));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X.Name, typeof(StatusMfrSpecificFenvanix_Rev2_0.eStatusMfrSpecificFenvanix_Rev2_0));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LTP88XX.Name, typeof(StatusMfrSpecificLtp8800.eStatusMfrSpecific));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT717X.Name, typeof(StatusMfrSpecificLt717x.eStatusMfrSpecific));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT7182S.Name, typeof(StatusMfrSpecificLt7182S.eStatusMfrSpecific));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_TEMP.Name, typeof(StatusTemperature.eStatusTemperature));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_VOUT.Name, typeof(StatusVOut.eStatusVOut));
                
                //Dravelio
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_COMMON_DRAVELIO.Name, typeof(MfrCommonDravelio.eMfrCommon));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_DRAVELIO.Name, typeof(StatusMfrSpecificDravelio.eStatusMfrSpecific));
                _knownConvertTypeLookup.Add(CltPmbusCommand.STATUS_OTHER_DRAVELIO.Name, typeof(StatusOtherDravelio.eStatusOther));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_STATUS_ALL_DRAVELIO.Name, typeof(CltMfrStatusAllDravelio.eStatusAll));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MFR_STATUS_DIAG_DRAVELIO.Name, typeof(MfrStatusDiagDravelio.eMfrStatusDiag)); 
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_DRAVELIO.Name, typeof(StatusMfrSpecificDravelio.eStatusMfrSpecific));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_STATUS_OTHER_DRAVELIO.Name, typeof(StatusOtherDravelio.eStatusOther));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_MFR_STATUS_ALL_DRAVELIO.Name, typeof(CltMfrStatusAllDravelio.eStatusAll));
                _knownConvertTypeLookup.Add(CltPmbusCommand.MASK_MFR_STATUS_DIAG_DRAVELIO.Name, typeof(MfrStatusDiagDravelio.eMfrStatusDiag));
            }
        }

        /// <summary>
        /// Builds the table on demand, then returns the mapped type, or null when the name has no
        /// entry. A null name makes TryGetValue throw ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Type knownConvertType(string name)
        {
            createKnownConvertTypeLookup();

            Type convertType = null;

            _knownConvertTypeLookup.TryGetValue(name, out convertType);

            return convertType;
        }

        /// <summary>
        /// Has the EventHandler shape so it can be subscribed to an event. It ignores the sender
        /// and arguments and raises this value's own change notification.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mData_Changed(object sender, EventArgs e)
        {
            this.fireChanged();
        }

        /// <summary>
        /// The null check lets values with no subscriber change without a NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fireChanged()
        {
            if (_changed != null)
            {
                _changed();
            }
        }
    }
}
