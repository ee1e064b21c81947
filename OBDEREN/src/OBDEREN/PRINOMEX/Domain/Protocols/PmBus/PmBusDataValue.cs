/*
 * Holds one PMBus value as a raw 16-bit SmBusWord together with a data-type tag that says how to
 * read it, plus side storage for strings, byte blocks, direct-format coefficients and a fixed
 * exponent. Each constructor sets the tag and encodes its input into the word or the side storage.
 * The typed properties check the tag, then decode or rewrite bits of that same word. The private
 * constructor builds the command-specific wrapper objects with a reference to this instance, so
 * those wrappers work on this instance's data rather than holding a separate copy. The class is
 * partial and serializable; the serialization constructor rebuilds the wrappers and then restores
 * the stored fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public partial class PmBusDataValue : IRawUshortAccess, ISerializable
    {
        private static Dictionary<string, Type> _knownConvertTypeLookup;

        /// <summary>
        /// Tag that every typed accessor checks before touching mData; a wrong tag makes most
        /// accessors throw instead of misreading the bits.
        /// </summary>
        private PmBusDataValue.eDataType mDataType;
        /// <summary>
        /// The raw word shared by all numeric views: byte-sized types use only LowByte, word and
        /// float types use EntireWord.
        /// </summary>
        private SmBusWord mData;
        private string mStringValue;
        private CltVOutModeValue mVOutModeValue;
        private CltMfrFirstFaultValue mMfrFirstFaultValue;
        /// <summary>
        /// Backing array for ByteBlockRead and FixedByteBlock values; the StringValue setter also
        /// fills it with the encoded text, so it can be non-null for String values too.
        /// </summary>
        private byte[] mByteBlockReadValue;
        [NonSerialized]
        private CltObderen2978MfrConfigDataValue mMfrConfigObderen2978Value;
        [NonSerialized]
        private CltObderen2977MfrConfigDataValue _mMfrConfigObderen2977Value;
        [NonSerialized]
        private RegisterModelBase _regModel;
        [NonSerialized]
        private CltObderen2974MfrConfigDataValue mMfrConfigObderen2974Value;
        [NonSerialized]
        private CltObderen2972MfrConfigDataValue mMfrConfigObderen2972Value;
        [NonSerialized]
        private CltObderen7841MfrConfigDataValue mMfrConfigObderen7841Value;
        [NonSerialized]
        private Obderen2933WdGpio1ConfigValueWrapper mObderen2933WdGpio1ConfigValue;
        private bool _registeredEvent;
        [NonSerialized]
        private VoidHandler _changed;
        [NonSerialized]
        private SmBusWord.CBytePair.ChangingHandler _changing;
        /// <summary>
        /// Coefficients used only when the tag is Direct; they are captured at construction so the
        /// same M, B and R can decode the stored word.
        /// </summary>
        private CltPmbusCommand.DirectCoefficients _coefs;
        /// <summary>
        /// Coefficients for the PmBusDirect tag, kept apart from _coefs because the two direct
        /// forms use different coefficient types and converters.
        /// </summary>
        private PmBusDirectCoefficients _pmbusDirectCoefficients;
        private MfrReadIOutConverter _mfrReadIOutConverter;
        private CltFaultResponseBase mFaultResponseData;
        [NonSerialized]
        private FieldValuePair.IWorkingModes _workingModes;
        private CltPwmModeFenvanixDataValue mPwmModeFenvanixValue;
        private CltPwmModeObderen3882DataValue mPwmModeObderen3882Value;
        private CltPwmModeObderen3882_1DataValue mPwmModeObderen3882_1Value;
        private CltPwmModeObderen3883DataValue mPwmModeObderen3883Value;
        private CltPwmModeLtm4676DataValue mPwmModeLtm4676Value;
        private CltPwmModeObderen3886DataValue mPwmModeObderen3886Value;
        private CltPwmModeLt717xDataValue _mPwmModeLt717xValue;
        private CltPwmModeLt7182SDataValue _mPwmModeLt7182SValue;
        private CltPwmModeLt7184SDataValue _mPwmModeLt7184SValue;
        private CltPwmModeObderen7880DataValue mPwmModeObderen7880Value;
        private CltPwmModeObderen3889DataValue mPwmModeObderen3889Value;
        private CltPwmModeObderen3888DataValue mPwmModeObderen3888Value;
        private CltPwmModeObderen3884DataValue mPwmModeObderen3884Value;
        private CltPwmModeObderen3887DataValue mPwmModeObderen3887Value;
        private CltMfrPhaseFenvanixDataValue mMfrPhaseFenvanixValue;
        private CltMfrPhaseObderen3886DataValue mMfrPhaseObderen3886Value;
        private CltMfrPhaseObderen3884DataValue mMfrPhaseObderen3884Value;
        private CltMfrPhaseObderen3888DataValue mMfrPhaseObderen3888Value;
        private CltMfrPhaseObderen3887DataValue mMfrPhaseObderen3887Value;
        private CltMfrPhaseObderen3882PreDataValue _mMfrPhaseObderen3882PreValue;
        private CltMfrPhaseObderen3882DataValue _mMfrPhaseObderen3882Value;
        private CltMfrPhaseObderen3883DataValue mMfrPhaseObderen3883Value;
        private CltMfrPwmPhaseLt717xDataValue _mfrPwmPhaseLt717xValue;
        private CltMfrEinConfigV1DataValue mMfrEinDataValue;
        private CltMfrEinConfigV2DataValue mMfrEinV2DataValue;
        private CltMfrPgConfigDataValue mMfrPgConfigDataValue;
        private CltMfrPgGpoDataValue mMfrPgGpoDataValue;
        private CltMfrGpsDataValue mMfrGpsDataValue;
        private CltMfrLoadEmulationDataValue mMfrLoadEmulationValue;
        private CltLtp8800MfrFastFaultSettingDataValue mMfrLtp8800FastFaultSettingDataValue;
        private CltMfrPwmCompDataValue mMfrPwmCompValue;
        private CltMfrObderen3888_1VoutScaleLoopDataValue mMfrObderen3888_1VoutScaleLoopDataValue;
        private CltMfrPwmCompObderen3888DataValue mMfrPwmCompObderen3888Value;
        private CltMfrPwmCompObderen7132DataValue mMfrPwmCompObderen7132Value;
        private CltMfrDelayTimeUnitLtp8800DataValue mMfrDelaytimeUnitLtp8800Value;
        private CltMfrSRSettingLtp8800DataValue mMfrSRSettingLtp8800DataValue;
        private CltMfrObderen3888ExtPowerStageFaultValue mMfrObderen3888ExtPowerStageFaultValue;
        private CltMfrDeepLLMDisableSettingLtp8800Value mMfrDeepLLMDisableSettingLtp8800Value;
        private CltCapabilityDravelio.DataValue mCapabilityDravelioValue;
        private CltOperationDravelio.DataValue mOperationDravelioValue;
        private CltMfrConfigDravelio.DataValue mMfrConfigDravelioValue;
        private CltMfrConfigAllDravelio.DataValue mMfrConfigAllDravelioValue;
        private CltMfrConfig2Dravelio.DataValue mMfrConfig2DravelioValue;
        private CltPowerModeDravelio.DataValue mPowerModeDravelioValue;
        private CltMfrEventLogControlDravelio.DataValue mMfrEventLogControlDravelioValue;
        private CltMfrEventLogInfoDravelio.DataValue mMfrEventLogInfoDravelioValue;
        private CltMfrUserTrimDravelio.DataValue mMfrUserTrimDravelioValue;
        private CltMfrHealthDravelio.DataValue mMfrHealthDravelioValue;
        private CltMfrReadHealthDravelio.DataValue mMfrReadHealthDravelioValue;
        private CltMfrDebugDravelio.DataValue mMfrDebugDravelioValue;
        private CltMfrReadDebugDravelio.DataValue mMfrReadDebugDravelioValue;
        private CltMfrPwmConfigDravelio.DataValue mMfrPwmConfigDravelioValue;
        private CltMfrPhaseConfigDravelio.DataValue mMfrPhaseConfigDravelioValue;
        private CltMfrExtraIdDravelio.DataValue mMfrExtraIdDravelioValue;
        private CltMfrInfoDravelio.DataValue mMfrInfoDravelioValue;
        private CltMfrInfoAllDravelio.DataValue mMfrInfoAllDravelioValue;
        private CltMfrFirstFaultDravelio.DataValue mMfrFirstFaultDravelioValue;
        private CltMfrCmdMaskDravelio.DataValue mMfrCmdMaskDravelioValue;
        private CltMfrEventLogConfigDravelio.DataValue mMfrEventLogConfigDravelioValue;
        private CltMfrSvidDravelio.DataValue mMfrSvidDravelioValue;
        private CltMfrTelemetryDravelio.DataValue mMfrTelemetryDravelioValue;
        private CltMfrTelemetryAllDravelio.DataValue mMfrTelemetryAllDravelioValue;
        private CltMfrEnableDravelio.DataValue mMfrEnableDravelioValue;
        private CltReadEinDravelio.DataValue mReadEinDravelioValue;
        private CltReadEoutDravelio.DataValue mReadEoutDravelioValue;
        private CltMfrReadQinDravelio.DataValue mMfrReadQinDravelioValue;
        private CltMfrReadQoutDravelio.DataValue mMfrReadQoutDravelioValue;
        private CltInterleaveLtp8800.DataValue mInterleaveLtp8800Value;
        private CltMfrBlackboxSettingLtp8800.DataValue mMfrBlackboxSettingLtp8800Value;
        private CltMfrSyncLtp8800.DataValue mMfrSyncLtp8800Value;
        private CltMfrDoubleUpdRateDataValue mMfrDoubleUpdRateDataValue;
        private CltMfrTsnsSettingDataValue mMfrTsnsSettingDataValue;
        private CltMfrChanConfigLt718xDataValue mMfrChanConfigLt718XDataValue;
        private CltMfrChanConfigLt717xDataValue mMfrChanConfigLt717XDataValue;
        private CltMfrAdcControlLt717xDataValue mMfrAdcControlLt717XDataValue;
        private CltMfrFaultPropagateLt71XXSDataValue mMfrFaultPropagateLt71XXSDataValue;
        private VoutModeLt8665SDataValue mVoutModeLt8665SDataValue;
        private global::PRINOMEX.Domain.Protocols.PmBus.CltMfrChanConfigLt8665SDataValue mMfrChanConfigLt8665SDataValue;
        private global::PRINOMEX.Domain.Protocols.PmBus.CltMfrConfigAllLt8665SDataValue mMfrConfigAllLt8665SDataValue;
        private global::PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificLt8665SDataValue mStatusMfrSpecificLt8665SDataValue;
        private CltMfrAlertMaskingLt8665sDataValue mMfrAlertMaskingLt8665sDataValue;
        private CltInterleaveLt8665SDataValue mInterleaveLt8665sDataValue;
        private double _einWattsValue;
        private AllIout8 _allIout8Value;
        private float _pseudoFloatValue;
        /// <summary>
        /// Length of the last byte block assigned through ByteBlockValue or FixedByteBlockValue;
        /// null counts as 0, and the StringValue setter does not change it.
        /// </summary>
        private int _numBytes;
        private float _halfFloatValue;
        /// <summary>
        /// Starts at -128 in the private constructor, a value outside the -16 to 15 range the
        /// fixed-exponent float constructor accepts, and is replaced only when a fixed exponent is
        /// supplied.
        /// </summary>
        private sbyte _fixedExponent;
        [NonSerialized]
        private EventHandler _eventHandler;

        /// <summary>
        /// Only the low byte is written; the high byte keeps what the private constructor set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
public PmBusDataValue(byte byteValue)
          : this()
        {
this.mDataType = PmBusDataValue.eDataType.Byte;
          this.mData.LowByte = byteValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public PmBusDataValue(ushort wordValue)
          : this()
        {
this.mDataType = PmBusDataValue.eDataType.Word;
          this.mData.EntireWord = wordValue;
        }

        /// <summary>
        /// Accepts only the three block-like tags and throws NotImplementedException for any other;
        /// the block stays null until ByteBlockValue or FixedByteBlockValue reads it and swaps in
        /// an empty array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public PmBusDataValue(PmBusDataValue.eDataType dataType)
          : this()
        {
switch (dataType)
          {
            case PmBusDataValue.eDataType.ByteBlockRead:
            case PmBusDataValue.eDataType.FixedByteBlock:
            case PmBusDataValue.eDataType.PseudoFloat: this.mDataType = dataType;
              this.mByteBlockReadValue = null;
              return;
            default: throw new NotImplementedException();
          }
        }

        /// <summary>
        /// Stores the word under whatever tag is given, with no check that the tag suits a 16-bit
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public PmBusDataValue(ushort wordValue, PmBusDataValue.eDataType dataType)
          : this()
        {
this.mDataType = dataType;
          this.mData.EntireWord = wordValue;
        }

        /// <summary>
        /// The tag comes from the command; the exponent is copied only when the command carries
        /// one, otherwise it stays at the -128 the private constructor set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public PmBusDataValue(ushort wordValue, CltPmbusCommand command)
          : this()
        {
this.mDataType = command.DataType;
          this.mData.EntireWord = wordValue;
          if (!command.FixedExponent.HasValue)
            return;
          this._fixedExponent = command.FixedExponent.Value;
        }

        /// <summary>
        /// Unlike the StringValue setter, this leaves mByteBlockReadValue untouched, so no encoded
        /// bytes exist until that setter runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public PmBusDataValue(string str)
          : this()
        {
this.mDataType = PmBusDataValue.eDataType.String;
          this.mStringValue = str;
        }

        /// <summary>
        /// The tag is stored before the IsFloatType check; a float tag other than LinearFloat5_11
        /// or IEEEHalfFloat passes the check but returns early, leaving the word as the private
        /// constructor made it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public PmBusDataValue(float floatValue, PmBusDataValue.eDataType dataType)
          : this()
        {
this.mDataType = dataType;
          if (!this.IsFloatType)
            throw new ArgumentException("Invalid datatype for floating point pmbusdatavalue");
          if (dataType == PmBusDataValue.eDataType.LinearFloat5_11)
          {
            this.mData.EntireWord = CltNumberTransforms.FloatingPointToLinearWord5_11(floatValue);
          }
          else
          {
            if (dataType != PmBusDataValue.eDataType.IEEEHalfFloat)
              return;
            this.mData.EntireWord = HalfFloat.SingleToHalfFloat(floatValue);
          }
        }

        /// <summary>
        /// The -16 to 15 range is the span of a signed 5-bit exponent field. Under the PMBus linear
        /// format value = mantissa × 2^exponent, so 3.0 with exponent -2 needs mantissa 12. The tag
        /// and exponent are stored before encoding, so the FixedExponentLinear11 property can later
        /// re-encode with the same exponent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public PmBusDataValue(float floatValue, sbyte fixedExponent)
          : this()
        {
if ((int) fixedExponent < -16 || (int) fixedExponent > 15)
            throw new ArgumentOutOfRangeException("fixedExponent", "Must be between -16 and 15");
          this.mDataType = PmBusDataValue.eDataType.FixedExponentLinear11;
          this._fixedExponent = fixedExponent;
          this.mData.EntireWord = CltNumberTransforms.FloatingPointToFixedExponent5_11(floatValue, fixedExponent);
        }

        /// <summary>
        /// Encodes through RawUShortVal with the PMBus direct formula, whose inverse is Y = (m·X +
        /// b)·10^R; with m = 1, b = 0 and R = 2, the value 1.5 becomes 150. TwosComp is passed
        /// along to decide how negative results are encoded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public PmBusDataValue(CltPmbusCommand.DirectCoefficients coefs, float floatVal)
          : this()
        {
this._coefs = coefs;
          this.mDataType = PmBusDataValue.eDataType.Direct;
          this.RawUShortVal = CltDirectModeConverter.DirectConvertFromFloat(floatVal, coefs.M, coefs.B, coefs.R, coefs.TwosComp);
        }

        /// <summary>
        /// Same idea as the Direct constructor but for the PmBusDirect tag, converting through
        /// CltNumberTransforms with the PmBusDirectCoefficients object, which is kept for later
        /// decoding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public PmBusDataValue(PmBusDirectCoefficients coefficients, float realWorldValue)
          : this()
        {
this._pmbusDirectCoefficients = coefficients;
          this.mDataType = PmBusDataValue.eDataType.PmBusDirect;
          this.RawUShortVal = CltNumberTransforms.FloatingPointToPmBusDirect(realWorldValue, coefficients);
        }

        /// <summary>
        /// The tag and workingModes are taken from the source before CopyFrom runs, so the copy is
        /// handed a target that already has the source's type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]public PmBusDataValue(PmBusDataValue value)
          : this()
        {
          this.mDataType = value.DataType;
          this.workingModes = value.workingModes;
          this.CopyFrom(value);
        }

        /// <summary>
        /// Fields that are not read back here, such as mFaultResponseData and the other wrapper
        /// objects, keep what the chained private constructor built around this new instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]protected PmBusDataValue(SerializationInfo info, StreamingContext context)
          : this()
        {
// Defaults are set first so the fields hold the same values the private constructor would give
// before the stored fields are read; the private constructor also builds the helper wrappers.
this.mDataType = PmBusDataValue.eDataType.Byte;
          this.mData = SmBusWord.Empty;
          this.mStringValue = string.Empty;
          this._mfrReadIOutConverter = new MfrReadIOutConverter();
          this._fixedExponent = -128;
          // The word, the data type, the string, the byte block, the coefficients, the fixed
          // exponent and the pseudo-float value are read back, as GetObjectData writes them.
          this.mData = (SmBusWord) info.GetValue("data_value", typeof (SmBusWord));
          this.mDataType = (PmBusDataValue.eDataType) info.GetValue("data_type", typeof (PmBusDataValue.eDataType));
          this.mStringValue = info.GetString("string_value");
          this.mByteBlockReadValue = (byte[]) info.GetValue("byte_block", typeof (byte[]));
          this._numBytes = info.GetInt32("num_bytes");
          this._coefs = (CltPmbusCommand.DirectCoefficients) info.GetValue("coefs", typeof (CltPmbusCommand.DirectCoefficients));
          this._pmbusDirectCoefficients = (PmBusDirectCoefficients) info.GetValue("pmbus_direct_coefficients", typeof (PmBusDirectCoefficients));
          // Replaces the -128 default with the stored exponent, so a value built without a fixed
          // exponent comes back with -128 again.
          this._fixedExponent = info.GetSByte("fixed_exponent");
          this._pseudoFloatValue = info.GetSingle("pseudo_float");
        }

        /// <summary>
        /// Every public and serialization constructor chains here, so each instance gets its own
        /// set of wrappers bound to itself. Each wrapper receives this instance, with a null
        /// command or page where the wrapper asks for one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]private PmBusDataValue()
        {
this.mDataType = PmBusDataValue.eDataType.Byte;
          this.mData = SmBusWord.Empty;
          this.mStringValue = string.Empty;
          this._mfrReadIOutConverter = new MfrReadIOutConverter();
          this._fixedExponent = -128;
          // The fault-response wrapper gets a null command and a null page, so at this point it
          // has only this instance to work from.
          this.mFaultResponseData = new CltFaultResponseBase((CltPmbusCommand) null, (IDevicePage) null, this);
          this.mVOutModeValue = new CltVOutModeValue(this);
          this.mMfrFirstFaultValue = new CltMfrFirstFaultValue(this);
          this.mMfrConfigObderen2978Value = new CltObderen2978MfrConfigDataValue((IDevicePage) null, this);
          this._mMfrConfigObderen2977Value = new CltObderen2977MfrConfigDataValue((IDevicePage) null, this);
          this.mMfrConfigObderen2974Value = new CltObderen2974MfrConfigDataValue((IDevicePage) null, this);
          this.mMfrConfigObderen2972Value = new CltObderen2972MfrConfigDataValue((IDevicePage) null, this);
          this.mMfrConfigObderen7841Value = new CltObderen7841MfrConfigDataValue((IDevicePage) null, this);
          this.mObderen2933WdGpio1ConfigValue = new Obderen2933WdGpio1ConfigValueWrapper(this);
          this.mData = new SmBusWord();
        }

        /// <summary>
        /// Reads through getDataType rather than returning mDataType directly.
        /// </summary>
        public PmBusDataValue.eDataType DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            return this.getDataType();
          }
        }

        /// <summary>
        /// Builds a new wrapper around this instance on every read, so two reads give two different
        /// objects over the same data.
        /// </summary>
        public CltOnOffConfigDataValue OnOffConfigValue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            return new CltOnOffConfigDataValue(this);
          }
        }

        /// <summary>
        /// The exponent is the low five bits of the VOUT_MODE byte, read as a signed 5-bit number.
        /// </summary>
        public int VOutExponentValue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            if (!this.mCheckDataType(PmBusDataValue.eDataType.Byte))
              throw new Exception(string.Format("Invalid data type: {0}", Enum.GetName(typeof (PmBusDataValue.eDataType), this.mDataType)));
            // Bit 4 is the sign bit of the 5-bit field; when it is set, OR-ing with 65504 (0xFFE0)
            // fills the upper bits with ones. For a low byte of 0x1C: 28 has bit 4 set, 28 |
            // 0xFFE0 = 0xFFFC, which as a short is -4. Without bit 4 the result lies between 0 and
            // 15.
            short exponent = (short) ((int) this.mData.LowByte & 31);
            if (((int) this.mData.LowByte & 16) == 16)
              return (int) (short) ((int) (ushort) exponent | 65504);
            return (int) exponent & 31;
          }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]set
          {
            if (!this.mCheckDataType(PmBusDataValue.eDataType.Byte))
              throw new Exception(string.Format("Invalid data type: {0}", Enum.GetName(typeof (PmBusDataValue.eDataType), this.mDataType)));
            // Masking with -32 clears the five exponent bits and keeps the three mode bits, so
            // writing the exponent leaves VOutModeValue unchanged; -4 is then stored as -4 & 31 =
            // 28 (0x1C).
            this.mData.LowByte = (byte) ((int) this.mData.LowByte & -32);
            // This setter does not call fireChanged, unlike the ByteValue setter.
            this.mData.LowByte = (byte) ((uint) this.mData.LowByte | (uint) value & 31U);
          }
        }

        public eVoutMode VOutModeValue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            if (!this.mCheckDataType(PmBusDataValue.eDataType.Byte))
              throw new Exception(string.Format("Invalid data type: {0}", Enum.GetName(typeof (PmBusDataValue.eDataType), this.mDataType)));
            // The mode is the top three bits of the same byte: 0x40 gives (0x40 & 224) >> 5 = 2,
            // while 0x1C gives 0.
            return (eVoutMode) (((int) this.mData.LowByte & 224) >> 5);
          }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]set
          {
            if (!this.mCheckDataType(PmBusDataValue.eDataType.Byte))
              throw new Exception(string.Format("Invalid data type: {0}", Enum.GetName(typeof (PmBusDataValue.eDataType), this.mDataType)));
            // Keeping only the low five bits preserves the exponent while the mode is replaced;
            // after the shift by 5 and the cast to byte, only mode values 0 to 7 survive, so 8
            // would store as 0.
            this.mData.LowByte = (byte) ((int) this.mData.LowByte & 31);
            this.mData.LowByte = (byte) ((int) this.mData.LowByte | (int) (byte) value << 5);
          }
        }

        /// <summary>
        /// Each read calls mCreateNotSupported again rather than returning a cached instance.
        /// </summary>
        public static PmBusDataValue NotSupported
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            return PmBusDataValue.mCreateNotSupported();
          }
        }

        /// <summary>
        /// Accepts both Byte and DirectByte tags, since both keep their value in the low byte of
        /// the word.
        /// </summary>
        public byte ByteValue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            if (!this.mCheckDataType(PmBusDataValue.eDataType.Byte) && !this.mCheckDataType(PmBusDataValue.eDataType.DirectByte))
              throw new Exception(string.Format("Invalid data type: {0}", Enum.GetName(typeof (PmBusDataValue.eDataType), this.mDataType)));
            return this.mData.LowByte;
          }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]set
          {
            if (!this.mCheckDataType(PmBusDataValue.eDataType.Byte) && !this.mCheckDataType(PmBusDataValue.eDataType.DirectByte))
              throw new Exception(string.Format("Invalid data type: {0}", Enum.GetName(typeof (PmBusDataValue.eDataType), this.mDataType)));
            this.mData.LowByte = value;
            // Only this setter raises the change notification among the byte-level writers in this
            // part of the class.
            this.fireChanged();
          }
        }

        public SmBusWord WordValue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            // Only the Byte tag is rejected here; any other tag, including String or block types,
            // returns the raw word as stored. The message is written to the console before the
            // exception is thrown.
            bool isNotByte = this.mDataType != PmBusDataValue.eDataType.Byte;
            if (!isNotByte)
              Console.WriteLine("BUG - DataType check isn't working when it should");
            if (!isNotByte)
              throw new Exception(string.Format("Invalid data type: {0}", Enum.GetName(typeof (PmBusDataValue.eDataType), this.mDataType)));
            return this.mData;
          }
        }

        public byte[] ByteBlockValue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            // A FixedByteBlock value is routed through FixedByteBlockValue so both tags read the
            // same backing array.
            if (this.mDataType == PmBusDataValue.eDataType.FixedByteBlock)
              return this.FixedByteBlockValue;
            // A null block is replaced by an empty array and kept, so callers never receive null
            // and later reads return the same array.
            if (this.mByteBlockReadValue == null)
              this.mByteBlockReadValue = new byte[0];
            return this.mByteBlockReadValue;
          }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]set
          {
            if (this.mDataType == PmBusDataValue.eDataType.FixedByteBlock)
              this.FixedByteBlockValue = value;
            else
              this.mByteBlockReadValue = value;
            // The count is taken from the value passed in, so assigning null gives 0 and an empty
            // array also gives 0.
            this._numBytes = value == null ? 0 : value.Length;
          }
        }

        public byte[] FixedByteBlockValue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            this.mCheckDataType(PmBusDataValue.eDataType.FixedByteBlock);
            if (this.mByteBlockReadValue == null)
              this.mByteBlockReadValue = new byte[0];
            return this.mByteBlockReadValue;
          }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]set
          {
            this.mCheckDataType(PmBusDataValue.eDataType.FixedByteBlock);
            this.mByteBlockReadValue = value;
            // Recomputed from the stored array, so it matches what ByteBlockValue reports for the
            // same assignment.
            this._numBytes = this.mByteBlockReadValue == null ? 0 : this.mByteBlockReadValue.Length;
          }
        }

        public string RawStringValue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            // Only String and ByteBlockRead tags carry text; any other tag throws with a message
            // built by InvalidDataTypeMessage.
            if (this.mDataType != PmBusDataValue.eDataType.String && this.mDataType != PmBusDataValue.eDataType.ByteBlockRead)
              throw new Exception(PmBusDataValue.InvalidDataTypeMessage(PmBusDataValue.eDataType.String, this.mDataType));
            // For a non-empty block read, the bytes are listed in decimal after the text and
            // count; with text "ID" and bytes {1, 2} the result is "ID [2: 1, 2]". An empty block
            // gives just the text.
            if (this.mDataType == PmBusDataValue.eDataType.ByteBlockRead && this.ByteBlockValue.Length != 0)
            {
              List<string> byteTexts = new List<string>();
              foreach (byte blockByte in this.ByteBlockValue)
                byteTexts.Add(string.Format("{0}", blockByte));
              return string.Format("{0} [{1}: {2}]", this.mStringValue, this.mByteBlockReadValue.Length, string.Join(", ", byteTexts.ToArray()));
            }
            return string.Format("{0}", this.mStringValue);
          }
        }

        public string StringValue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            if (this.mDataType != PmBusDataValue.eDataType.String && this.mDataType != PmBusDataValue.eDataType.ByteBlockRead)
              throw new Exception(PmBusDataValue.InvalidDataTypeMessage(PmBusDataValue.eDataType.String, this.mDataType));
            // A ByteBlockRead value is shown through RawStringValue, so its text includes the byte
            // listing rather than the bare string.
            if (this.mDataType != PmBusDataValue.eDataType.ByteBlockRead)
              return this.mStringValue;
            return this.RawStringValue;
          }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]set
          {
            // The setter accepts only the String tag, even though the getter also accepts
            // ByteBlockRead.
            if (!this.mCheckDataType(PmBusDataValue.eDataType.String))
              throw new Exception(PmBusDataValue.InvalidDataTypeMessage(PmBusDataValue.eDataType.String, this.mDataType));
            this.mStringValue = value;
            // Encoding.Default depends on the runtime and system settings, so the stored bytes for
            // non-ASCII text can differ between machines; a null value makes GetBytes throw after
            // mStringValue has already been set.
            this.mByteBlockReadValue = Encoding.Default.GetBytes(value);
          }
        }

        public float LinearFloatValue5_11
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            if (!this.mCheckDataType(PmBusDataValue.eDataType.LinearFloat5_11))
              throw new Exception(string.Format("Invalid data type: {0}", Enum.GetName(typeof (PmBusDataValue.eDataType), this.mDataType)));
            // Under the PMBus linear format the top five bits are a signed exponent and the low
            // eleven a signed mantissa; 0xF00A has exponent -2 and mantissa 10, so it decodes to
            // 10 × 2^-2 = 2.5.
            return CltNumberTransforms.LinearFloatingPointValue(this.RawUShortVal);
          }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]set
          {
            if (!this.mCheckDataType(PmBusDataValue.eDataType.LinearFloat5_11))
              throw new Exception(string.Format("Invalid data type: {0}", Enum.GetName(typeof (PmBusDataValue.eDataType), this.mDataType)));
            // Writes mData directly rather than through RawUShortVal, so the encoder picks the
            // exponent for each value.
            this.mData.EntireWord = CltNumberTransforms.FloatingPointToLinearWord5_11(value);
          }
        }

        public float FixedExponentLinear11
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]get
          {
            if (!this.mCheckDataType(PmBusDataValue.eDataType.FixedExponentLinear11))
              throw new Exception(string.Format("Invalid data type: {0}", Enum.GetName(typeof (PmBusDataValue.eDataType), this.mDataType)));
            // Decoding uses the same linear decoder as LinearFloatValue5_11, since the exponent is
            // stored inside the word either way.
            return CltNumberTransforms.LinearFloatingPointValue(this.RawUShortVal);
          }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]set
          {
            if (!this.mCheckDataType(PmBusDataValue.eDataType.FixedExponentLinear11))
              throw new Exception(string.Format("Invalid data type: {0}", Enum.GetName(typeof (PmBusDataValue.eDataType), this.mDataType)));
            // Encodes with the instance's FixedExponent instead of choosing one per value, so
            // resolution is fixed at 2^exponent; with exponent -2 the stored value moves in steps
            // of 0.25.
            this.mData.EntireWord = CltNumberTransforms.FloatingPointToFixedExponent5_11(value, this.FixedExponent);
          }
        }
    }
}
