/*
 * Gives one PMBus data value several views: cached wrapper objects for many device-specific
 * command formats, hex and plain text renderings, a 64-bit raw view, scaled 16-bit linear-float
 * conversions, value equality and serialization. Each wrapper property builds its wrapper on first
 * read, passing this instance, and keeps it in a field so later reads return the same object. The
 * raw storage is split between mData, a two-byte word used by byte and word types, and
 * ByteBlockValue for block types. HexValueString, ToString and Equals pick the storage to read by
 * switching on mDataType. Change notifications are routed through mData once a handler is
 * installed.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.SmBus.SmBusWord;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
	public partial class PmBusDataValue : IRawUshortAccess, ISerializable {

		#region Specific Custom SmBus Word Types

		/// <summary>
		/// MfrDebugDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrDebugDravelio.DataValue MfrDebugDravelioValue {
			// Built on the first read with a null first argument, this instance and false, then
			// cached, so every later read returns that same wrapper and any state it holds.
			get {
				if (mMfrDebugDravelioValue == null) {
					mMfrDebugDravelioValue = new Domain.Protocols.PmBus.CltMfrDebugDravelio.DataValue(null, this, false);
				}

				return mMfrDebugDravelioValue;
			}
		}
		/// <summary>
		/// MfrReadDebugDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrReadDebugDravelio.DataValue MfrReadDebugDravelioValue {
			get {
				if (mMfrReadDebugDravelioValue == null) {
					mMfrReadDebugDravelioValue = new Domain.Protocols.PmBus.CltMfrReadDebugDravelio.DataValue(null, this, false);
				}

				return mMfrReadDebugDravelioValue;
			}
		}
		/// <summary>
		/// MfrPwmConfigDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrPwmConfigDravelio.DataValue MfrPwmConfigDravelioValue {
			get {
				if (mMfrPwmConfigDravelioValue == null) {
					mMfrPwmConfigDravelioValue = new Domain.Protocols.PmBus.CltMfrPwmConfigDravelio.DataValue(null, this, false);
				}

				return mMfrPwmConfigDravelioValue;
			}
		}
		/// <summary>
		/// MfrPhaseConfigDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrPhaseConfigDravelio.DataValue MfrPhaseConfigDravelioValue {
			get {
				if (mMfrPhaseConfigDravelioValue == null) {
					mMfrPhaseConfigDravelioValue = new Domain.Protocols.PmBus.CltMfrPhaseConfigDravelio.DataValue(null, this, false);
				}

				return mMfrPhaseConfigDravelioValue;
			}
		}
		/// <summary>
		/// MfrExtraIdDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrExtraIdDravelio.DataValue MfrExtraIdDravelioValue {
			get {
				if (mMfrExtraIdDravelioValue == null) {
					mMfrExtraIdDravelioValue = new Domain.Protocols.PmBus.CltMfrExtraIdDravelio.DataValue(null, this, false);
				}

				return mMfrExtraIdDravelioValue;
			}
		}
		/// <summary>
		/// MfrInfoDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrInfoDravelio.DataValue MfrInfoDravelioValue {
			get {
				if (mMfrInfoDravelioValue == null) {
					// Unlike most of its neighbours, this wrapper is built with only two
					// arguments, without the trailing false.
					mMfrInfoDravelioValue = new Domain.Protocols.PmBus.CltMfrInfoDravelio.DataValue(null, this);
				}

				return mMfrInfoDravelioValue;
			}
		}
		/// <summary>
		/// MfrInfoAllDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrInfoAllDravelio.DataValue MfrInfoAllDravelioValue {
			get {
				if (mMfrInfoAllDravelioValue == null) {
					mMfrInfoAllDravelioValue = new Domain.Protocols.PmBus.CltMfrInfoAllDravelio.DataValue(null, this);
				}

				return mMfrInfoAllDravelioValue;
			}
		}
		/// <summary>
		/// MfrFirstFaultDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrFirstFaultDravelio.DataValue MfrFirstFaultDravelioValue {
			get {
				if (mMfrFirstFaultDravelioValue == null) {
					mMfrFirstFaultDravelioValue = new Domain.Protocols.PmBus.CltMfrFirstFaultDravelio.DataValue(null, this, false);
				}

				return mMfrFirstFaultDravelioValue;
			}
		}
		/// <summary>
		/// MfrCmdMaskDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrCmdMaskDravelio.DataValue MfrCmdMaskDravelioValue {
			get {
				if (mMfrCmdMaskDravelioValue == null) {
					mMfrCmdMaskDravelioValue = new Domain.Protocols.PmBus.CltMfrCmdMaskDravelio.DataValue(null, this, false);
				}

				return mMfrCmdMaskDravelioValue;
			}
		}
		/// <summary>
		/// MfrEventLogConfigDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrEventLogConfigDravelio.DataValue MfrEventLogConfigDravelioValue {
			get {
				if (mMfrEventLogConfigDravelioValue == null) {
					mMfrEventLogConfigDravelioValue = new Domain.Protocols.PmBus.CltMfrEventLogConfigDravelio.DataValue(null, this, false);
				}

				return mMfrEventLogConfigDravelioValue;
			}
		}
		/// <summary>
		/// MfrSvidDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrSvidDravelio.DataValue MfrSvidDravelioValue {
			get {
				if (mMfrSvidDravelioValue == null) {
					mMfrSvidDravelioValue = new Domain.Protocols.PmBus.CltMfrSvidDravelio.DataValue(null, this, false);
				}

				return mMfrSvidDravelioValue;
			}
		}
		/// <summary>
		/// MfrTelemetryDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrTelemetryDravelio.DataValue MfrTelemetryDravelioValue {
			get {
				if (mMfrTelemetryDravelioValue == null) {
					mMfrTelemetryDravelioValue = new Domain.Protocols.PmBus.CltMfrTelemetryDravelio.DataValue(null, this, false);
				}

				return mMfrTelemetryDravelioValue;
			}
		}
		/// <summary>
		/// MfrTelemetryAllDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrTelemetryAllDravelio.DataValue MfrTelemetryAllDravelioValue {
			get {
				if (mMfrTelemetryAllDravelioValue == null) {
					mMfrTelemetryAllDravelioValue = new Domain.Protocols.PmBus.CltMfrTelemetryAllDravelio.DataValue(null, this, false);
				}

				return mMfrTelemetryAllDravelioValue;
			}
		}
		/// <summary>
		/// MfrEnableDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrEnableDravelio.DataValue MfrEnableDravelioValue {
			get {
				if (mMfrEnableDravelioValue == null) {
					mMfrEnableDravelioValue = new Domain.Protocols.PmBus.CltMfrEnableDravelio.DataValue(null, this);
				}

				return mMfrEnableDravelioValue;
			}
		}
		/// <summary>
		/// ReadEinDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltReadEinDravelio.DataValue ReadEinDravelioValue {
			get {
				if (mReadEinDravelioValue == null) {
					mReadEinDravelioValue = new Domain.Protocols.PmBus.CltReadEinDravelio.DataValue(null, this, false);
				}

				return mReadEinDravelioValue;
			}
		}
		/// <summary>
		/// ReadEoutDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltReadEoutDravelio.DataValue ReadEoutDravelioValue {
			get {
				if (mReadEoutDravelioValue == null) {
					mReadEoutDravelioValue = new Domain.Protocols.PmBus.CltReadEoutDravelio.DataValue(null, this, false);
				}

				return mReadEoutDravelioValue;
			}
		}
		/// <summary>
		/// MfrReadQinDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrReadQinDravelio.DataValue MfrReadQinDravelioValue {
			get {
				if (mMfrReadQinDravelioValue == null) {
					mMfrReadQinDravelioValue = new Domain.Protocols.PmBus.CltMfrReadQinDravelio.DataValue(null, this, false);
				}

				return mMfrReadQinDravelioValue;
			}
		}
		/// <summary>
		/// MfrReadQoutDravelioValue<br />For Reading/Writing (PmBus CLT LTM4622Advanced Manufacturer Specific Command)
		/// </summary>
		public Domain.Protocols.PmBus.CltMfrReadQoutDravelio.DataValue MfrReadQoutDravelioValue {
			get {
				if (mMfrReadQoutDravelioValue == null) {
					mMfrReadQoutDravelioValue = new Domain.Protocols.PmBus.CltMfrReadQoutDravelio.DataValue(null, this, false);
				}

				return mMfrReadQoutDravelioValue;
			}
		}
		/// <summary>
		/// MfrChanConfigLt718xDataValue<br />For Reading/Writing (CLT LT718x-Specific Command)
		/// </summary>
		public CltMfrChanConfigLt718xDataValue MfrChanConfigLt718XDataValue {
			get {
				if (mMfrChanConfigLt718XDataValue == null) {
					mMfrChanConfigLt718XDataValue = new CltMfrChanConfigLt718xDataValue(null, this);
				}

				return mMfrChanConfigLt718XDataValue;
			}
		}
		/// <summary>
		/// MfrChanConfigLt717xDataValue<br />For Reading/Writing (CLT LT717x-Specific Command)
		/// </summary>
		public CltMfrChanConfigLt717xDataValue MfrChanConfigLt717XDataValue {
			get {
				if (mMfrChanConfigLt717XDataValue == null) {
					mMfrChanConfigLt717XDataValue = new CltMfrChanConfigLt717xDataValue(null, this);
				}

				return mMfrChanConfigLt717XDataValue;
			}
		}
		/// <summary>
		/// VoutModeLt8665SDataValue<br />For Reading/Writing (CLT LT8665S-Specific Command)
		/// </summary>
		public VoutModeLt8665SDataValue VoutModeLt8665SDataValue {
			get {
				if (mVoutModeLt8665SDataValue == null) {
					mVoutModeLt8665SDataValue = new VoutModeLt8665SDataValue(null, this);
				}

				return mVoutModeLt8665SDataValue;
			}
		}
		/// <summary>
		/// MfrChanConfigLt8665SDataValue<br />For Reading/Writing (CLT Define according to LT8665S-Specific Command)
		/// </summary>
		public global::PRINOMEX.Domain.Protocols.PmBus.CltMfrChanConfigLt8665SDataValue MfrChanConfigLt8665SDataValue {
			get {
				if (mMfrChanConfigLt8665SDataValue == null) {
					// The global:: prefix makes the name resolve from the root PRINOMEX namespace;
					// written without it, PRINOMEX.Domain inside namespace OBDEREN.PRINOMEX would
					// be looked up under OBDEREN.PRINOMEX first.
					mMfrChanConfigLt8665SDataValue = new global::PRINOMEX.Domain.Protocols.PmBus.CltMfrChanConfigLt8665SDataValue(null, this);
				}

				return mMfrChanConfigLt8665SDataValue;
			}
		}

		/// <summary>
		/// MfrConfigAllLt8665SDataValue<br />For Reading/Writing (CLT Define according to LT8665S-Specific Command)
		/// </summary>
		public global::PRINOMEX.Domain.Protocols.PmBus.CltMfrConfigAllLt8665SDataValue MfrConfigAllLt8665SDataValue {
			get {
				if (mMfrConfigAllLt8665SDataValue == null) {
					mMfrConfigAllLt8665SDataValue = new global::PRINOMEX.Domain.Protocols.PmBus.CltMfrConfigAllLt8665SDataValue(null, this);
				}

				return mMfrConfigAllLt8665SDataValue;
			}
		}

		/// <summary>
		/// StatusMfrSpecificLt8665SDataValue<br />For Reading/Writing (CLT Define according to LT8665S-Specific Command)
		/// </summary>
		public global::PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificLt8665SDataValue StatusMfrSpecificLt8665SDataValue {
			get {
				if (mStatusMfrSpecificLt8665SDataValue == null) {
					mStatusMfrSpecificLt8665SDataValue = new global::PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificLt8665SDataValue(null, this);
				}

				return mStatusMfrSpecificLt8665SDataValue;
			}
		}
		
		/// <summary>
		/// MfrAlertMaskingLt8665SDataValue<br />For Reading/Writing (CLT Define according to LT8665S-Specific Command)
		/// </summary>
		public CltMfrAlertMaskingLt8665sDataValue MfrAlertMaskingLt8665SDataValue {
			get {
				if (mMfrAlertMaskingLt8665sDataValue == null) {
					mMfrAlertMaskingLt8665sDataValue = new CltMfrAlertMaskingLt8665sDataValue(null, this);
				}

				return mMfrAlertMaskingLt8665sDataValue;
			}
		}
		
		/// <summary>
		/// InterleaveLt8665SValue<br />For Reading/Writing (CLT Define according to LT8665S-Specific Command)
		/// </summary>
		public CltInterleaveLt8665SDataValue InterleaveLt8665SValue {
			get {
				if (mInterleaveLt8665sDataValue == null) {
					mInterleaveLt8665sDataValue = new CltInterleaveLt8665SDataValue(null, this);
				}

				return mInterleaveLt8665sDataValue;
			}
		}


		/// <summary>
		/// MfrAdcControlLt717xDataValue<br />For Reading/Writing (CLT Define according to LT717x-Specific Command)
		/// </summary>
		public CltMfrAdcControlLt717xDataValue MfrAdcControlLt717XDataValue {
			get {
				if (mMfrAdcControlLt717XDataValue == null) {
					mMfrAdcControlLt717XDataValue = new CltMfrAdcControlLt717xDataValue(null, this);
				}

				return mMfrAdcControlLt717XDataValue;
			}
		}


		/// <summary>
		/// MfrFaultPropagateLt71XXSDataValue<br />For Reading/Writing (CLT Define according to LT71XX-Specific Command)
		/// </summary>
		public CltMfrFaultPropagateLt71XXSDataValue MfrFaultPropagateLt71XXSDataValue {
			get {
				if (mMfrFaultPropagateLt71XXSDataValue == null) {
					mMfrFaultPropagateLt71XXSDataValue = new CltMfrFaultPropagateLt71XXSDataValue(null, this);
				}

				return mMfrFaultPropagateLt71XXSDataValue;
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// Block types give bare uppercase hex pairs with no prefix, so bytes {0x01, 0xAB} give
		/// "01AB". Byte types give "0x" and two digits, and word-like types give "0x" and four
		/// digits of the whole word, so 0x0A becomes "0x0A" and 4660 becomes "0x1234". String
		/// returns the text unchanged.
		/// </summary>
		public string HexValueString {
			get {
				string hexValue;
				switch(mDataType) {
					case eDataType.FixedByteBlock:
					case eDataType.ByteBlockRead:
						var sb = new StringBuilder();
						foreach (var i in ByteBlockValue) {
							sb.AppendFormat("{0:X2}", i);
						}
						hexValue = sb.ToString();
						break;
					case eDataType.Byte:
					case eDataType.DirectByte:
						hexValue = string.Format("0x{0:X2}", ByteValue);
						break;
					case eDataType.PseudoFloat:
						hexValue = "NotImplemented";
						break;
					case eDataType.Word:
					case eDataType.Direct:
					case eDataType.LinearFloat5_11:
					case eDataType.LinearFloat16:
					case eDataType.LinearFloat16s:
					case eDataType.FixedExponentLinear11:
					case eDataType.PmBusDirect:
						hexValue = string.Format("0x{0:X4}", WordValue.EntireWord);
						break;
					case eDataType.String:
						hexValue = StringValue;
						break;
					// Any type not listed, such as SendByte or SendByteData, throws instead of
					// returning text.
					default:
						throw new NotImplementedException("Program data error. Please notify vendor of this error.");
				}
				return (hexValue);
			}
		}
		/// <summary>
		/// mData.EntireWord is widened from an unsigned 16-bit word, so this is always 0 to 65535
		/// and never negative, even for signed formats.
		/// </summary>
		public Int32 ValueAsInt32 {
			get {
				return mData.EntireWord;
			}
		}
		/// <summary>
		/// The as-cast yields null whenever the working modes object is not a PagePropertyBag, so
		/// callers must check for null.
		/// </summary>
		public PagePropertyBag PropBag {
			get {
				return (_workingModes as PagePropertyBag);
			}
		}

		/// <summary>
		/// Created lazily and cached like the command wrappers, but its constructor takes only this
		/// instance.
		/// </summary>
		public Obderen2933WdGpio1ConfigValueWrapper TheObderen2933WdGpoi1ConfigValue {
			get {
				if (mObderen2933WdGpio1ConfigValue == null) {
					mObderen2933WdGpio1ConfigValue = new Obderen2933WdGpio1ConfigValueWrapper(this);
				}

				return mObderen2933WdGpio1ConfigValue;
			}
		}

		public ushort RawUShortVal {
			get {
				// Narrowing back to 16 bits is lossless because ValueAsInt32 comes from a 16-bit
				// word.
				return (ushort)ValueAsInt32;
			}
			set {
				SetInternalValue(value);
			}
		}

		/// <summary>
		/// Values of fewer than three bytes read as the 16-bit word. Longer blocks are packed
		/// big-endian, the first byte being most significant, so {0x12, 0x34, 0x56} reads 0x123456.
		/// ByteBlockValue must hold at least _numBytes entries, and with more than eight bytes the
		/// leading ones are shifted out of the 64-bit result.
		/// </summary>
		public ulong RawULongVal {
			get {
				if (_numBytes < 3) {
					return RawUShortVal;
				}
				else {
					ulong result = 0;

					for (int i = 0; i < _numBytes; i++) {
						byte bv = ByteBlockValue[i];
						result = (result << 8) | bv;
					}

					return result;
				}
			}
			// Short values keep only the low 16 bits. For blocks the least significant byte goes
			// to the last index, so 0x123456 with four bytes stores {0x00, 0x12, 0x34, 0x56}. Bits
			// above _numBytes * 8 are dropped.
			set {
				if (_numBytes < 3) {
					RawUShortVal = (ushort)(value & 0xFFFF);
				}
				else {
					// Zero gets its own loop that clears every byte, giving the same bytes the
					// general loop would write.
					if (value == 0ul) {
						for (int i = (_numBytes) - 1; i >= 0; i--) {
							ByteBlockValue[i] = 0;
						}
					}
					else {
						ulong temp = value;
						for (int i = (_numBytes) - 1; i >= 0; i--) {
							Byte tb = (byte)(temp & 0xFF);
							ByteBlockValue[i] = tb;
							temp = temp >> 8;
						}					}
				}
			}
		}

		public FieldValuePair.IWorkingModes WorkingModes {
			get {
				return _workingModes;
			}
		}
		public double EinWattsValue { get => _einWattsValue; set => _einWattsValue = value; }
		/// <summary>
		/// Built on first read around this instance and then reused.
		/// </summary>
		public AllIout8 AllIout8Value {
			get {
				if (_allIout8Value == null) {
					_allIout8Value = new AllIout8(this);
				}

				return _allIout8Value;
			}
		}
		public float PseudoFloatValue { get => _pseudoFloatValue; set => _pseudoFloatValue = value; }
		/// <summary>
		/// Read-only here; the fixed exponent is set through the constructor used by
		/// CreateFixedExponentLinear11.
		/// </summary>
		public sbyte FixedExponent { get => _fixedExponent; }
		#endregion

		#region PMBus PagePlus ISerialize overloads
		/// <summary>
		/// Protected read/write access to the same field that WorkingModes exposes read-only.
		/// </summary>
		protected FieldValuePair.IWorkingModes workingModes {
			get => _workingModes;
			set => _workingModes = value;
		}

		/// <summary>
		/// The class derives only from interfaces, so this is object's identity-based hash, while
		/// Equals below compares stored values.
		/// </summary>
		public override int GetHashCode() {
			return (base.GetHashCode());
		}

		/// <summary>
		/// Writes the fields the serialization constructor reads back.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Each key must match what the deserializing constructor reads, or stored data will
			// not load back. Handlers, working modes and cached wrapper objects are not written.
			info.AddValue("data_value", mData);
			info.AddValue("data_type", mDataType);
			info.AddValue("string_value", mStringValue);
			info.AddValue("byte_block", mByteBlockReadValue);
			info.AddValue("num_bytes", _numBytes);
			info.AddValue("coefs", _coefs);
			info.AddValue("pmbus_direct_coefficients", _pmbusDirectCoefficients);
			info.AddValue("fixed_exponent", _fixedExponent);
			info.AddValue("pseudo_float", _pseudoFloatValue);
		}
		#endregion

		#region PMBus Event Added
		/// <summary>
		/// Replaces any earlier handler. mData is pointed at this instance's data_changed rather
		/// than at the handler itself, so the handler is reached through this object.
		/// </summary>
		public void SetChangedHandler(VoidHandler handler) {
			_changed = handler;
			mData.SetChangedHandler(data_changed);
		}

		/// <summary>
		/// Same routing as SetChangedHandler: the handler is stored here and mData calls this
		/// instance's fireChanging.
		/// </summary>
		public void SetChangingHandler(CBytePair.ChangingHandler handler) {
			_changing = handler;
			mData.SetChangingHandler(fireChanging);
		}
		#endregion

		/// <summary>
		/// Byte gives the low byte in decimal, and the listed word types give the whole word as an
		/// unsigned decimal, so 0xFFFF gives "65535". PseudoFloat uses "N4", which depends on the
		/// current culture, so 1234.5 gives "1,234.5000" under a comma-grouping culture. Any type
		/// not listed, including Direct, DirectByte, PmBusDirect and LinearFloat16s, gives an empty
		/// string.
		/// </summary>
		public override string ToString() {
			switch(mDataType) {
				case eDataType.Byte:
					return mData.LowByte.ToString();
				case eDataType.Word:
				case eDataType.LinearFloat5_11:
				case eDataType.LinearFloat16:
				case eDataType.FixedExponentLinear11:
					return mData.EntireWord.ToString();
				case eDataType.PseudoFloat:
					return _pseudoFloatValue.ToString("N4");
				case eDataType.FixedByteBlock:
				case eDataType.ByteBlockRead:
					return HexValueString;
				case eDataType.String:
					return StringValue;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// The comparison is chosen by the other object's data type, not this one's, so comparing a
		/// and b can differ from comparing b and a when their types differ.
		/// </summary>
		public override bool Equals(object obj) {
			PmBusDataValue other = obj as PmBusDataValue;
			if (other == null) {
				return false;
			}
			else {
				// Send-byte values carry no data, so they never compare equal, not even to
				// themselves.
				if ((other.mDataType == eDataType.SendByte) ||
					 (other.mDataType == eDataType.SendByteData)) {
					return false;
				}

				if (other.mDataType == eDataType.Byte) {
					return other.mData.LowByte == mData.LowByte;
				}
				// Goes through RawULongVal, so a FixedByteBlock of fewer than three bytes compares
				// its 16-bit word, not its block bytes.
				if (other.mDataType == eDataType.FixedByteBlock) {
					return other.RawULongVal == RawULongVal;
				}

				if (other.mDataType == eDataType.String) {
					return other.StringValue.Equals(StringValue);
				}

				// Variable-length reads are compared byte by byte, so blocks of different lengths
				// are unequal even when the leading bytes match.
				if (other.mDataType == eDataType.ByteBlockRead) {
					return arrayEqual(other.ByteBlockValue, ByteBlockValue);
				}

				// All other types, the linear and direct word formats included, compare both bytes
				// of the raw word rather than a decoded number.
				return (other.mData.HighByte == mData.HighByte) && (other.mData.LowByte == mData.LowByte);
			}
		}

		/// <summary>
		/// Checks the lengths first, so mismatched blocks return false before any element is read.
		/// </summary>
		private bool arrayEqual(byte[] dvByteBlockValue, byte[] byteBlockValue) {
			if (dvByteBlockValue.Length != byteBlockValue.Length) {
				return false;
			}

			for (int i = 0; i < dvByteBlockValue.Length; i++) {
				if (dvByteBlockValue[i] != byteBlockValue[i]) {
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Takes the exponent, the total scale factor and the offset from the working modes and
		/// decodes the word as unsigned.
		/// </summary>
		public float GetLinearFloatValue16(FieldValuePair.IWorkingModes modes) {
			return GetLinearFloatValue16(modes.VoutExponentValue, modes.TotalVoutScaleFactor,
				modes.VoutOffsetValue);
		}

		public float GetLinearFloatValue16s(FieldValuePair.IWorkingModes modes) {
			return GetLinearFloatValue16s(modes.VoutExponentValue, modes.TotalVoutScaleFactor,
				modes.VoutOffsetValue);
		}

		/// <summary>
		/// value = 2^exponent × raw × scaleFactor + offset. With exponent -12, raw 4096, scale 1
		/// and offset 0 the result is 1.0. The raw word is unsigned, so results span 0 to 65535
		/// steps.
		/// </summary>
		public float GetLinearFloatValue16(int exponent, double scaleFactor, double offsetValue) {
			ushort entireValue = mData.EntireWord;
			return (float)((Math.Pow(2, exponent) * entireValue * scaleFactor) + offsetValue);
		}

		/// <summary>
		/// Same formula, but the word is read as two's complement, so 0xF000 becomes -4096 and
		/// decodes to -1.0 at exponent -12.
		/// </summary>
		public float GetLinearFloatValue16s(int exponent, double scaleFactor, double offsetValue) {
			short entireValue = (short)mData.EntireWord;
			return (float)((Math.Pow(2, exponent) * entireValue * scaleFactor) + offsetValue);
		}

		/// <summary>
		/// Defaults to throwing on out-of-range input instead of clipping.
		/// </summary>
		public void SetLinearFloatValue16(FieldValuePair.IWorkingModes modes, float value) {
			SetLinearFloatValue16(modes.VoutExponentValue, value, modes.TotalVoutScaleFactor,
				modes.VoutOffsetValue, false);
		}

		public void SetLinearFloatValue16(FieldValuePair.IWorkingModes modes, float value, bool slientClipValue) {
			SetLinearFloatValue16(modes.VoutExponentValue, value, modes.TotalVoutScaleFactor,
				modes.VoutOffsetValue, slientClipValue);
		}

		/// <summary>
		/// These float arguments widen to double, so the call lands on the five-argument overload
		/// with clipping off.
		/// </summary>
		public void SetLinearFloatValue16(int exponent, float value, float scaleFactor, float offsetValue) {
			SetLinearFloatValue16(exponent, value, scaleFactor, offsetValue, false);
		}

		/// <summary>
		/// Inverse of GetLinearFloatValue16: raw = round(((value - offset) / scale) / 2^exponent),
		/// with halves going to the even neighbour. Value 1.0 at exponent -12 with scale 1 gives
		/// 4096, and a quotient of 2.5 gives 2.
		/// </summary>
		public void SetLinearFloatValue16(int exponent, float value, double scaleFactor, double offsetValue, bool silentClipValue) {
			int testValue = (int)Math.Round(((value - offsetValue) / (scaleFactor)) / Math.Pow(2, exponent), MidpointRounding.ToEven);
			bool inUShortRange = (testValue >= 0) && (Math.Abs(testValue) <= ushort.MaxValue);
			// Results below 0 or above 65535 throw unless clipping is requested. With clipping
			// they are clamped, so -3 is stored as 0 and 70000 as 65535.
			if (silentClipValue == false && inUShortRange == false) {
				throw new ArgumentOutOfRangeException("Value", "Value is invalid for DataValue");
			}
			if ((testValue < 0)) { testValue = 0; }
			if ((testValue > ushort.MaxValue)) { testValue = ushort.MaxValue; }
			ushort result = (ushort)testValue;

			mData.EntireWord = result;
		}

		public void SetLinearFloatValue16s(FieldValuePair.IWorkingModes modes, float value) {
			SetLinearFloatValue16s(modes.VoutExponentValue, value, modes.TotalVoutScaleFactor,
				modes.VoutOffsetValue, false);
		}

		public void SetLinearFloatValue16s(FieldValuePair.IWorkingModes modes, float value, bool slientClipValue) {
			SetLinearFloatValue16s(modes.VoutExponentValue, value, modes.TotalVoutScaleFactor,
				modes.VoutOffsetValue, slientClipValue);
		}

		public void SetLinearFloatValue16s(int exponent, float value, float scaleFactor, float offsetValue) {
			SetLinearFloatValue16s(exponent, value, scaleFactor, offsetValue, false);
		}

		/// <summary>
		/// Signed variant. Math.Round without a mode also rounds halves to even. The valid range is
		/// -32768 to 32767, and the result is stored in two's complement, so -1.0 at exponent -12
		/// becomes -4096 and is stored as 0xF000.
		/// </summary>
		public void SetLinearFloatValue16s(int exponent, float value, double scaleFactor, double offsetValue, bool silentClipValue) {
			int testValue = (int)Math.Round(((value - offsetValue) / (scaleFactor)) / Math.Pow(2, exponent));
			bool inShortRange = (testValue >= short.MinValue) && (testValue <= short.MaxValue);
			// Out-of-range results throw unless clipping is requested, in which case they are
			// clamped to short.MinValue or short.MaxValue.
			if (silentClipValue == false && inShortRange == false) {
				throw new ArgumentOutOfRangeException("Value", "Value is invalid for DataValue");
			}
			if ((testValue < short.MinValue)) { testValue = short.MinValue; }
			if ((testValue > short.MaxValue)) { testValue = short.MaxValue; }
			short result = (short)testValue;

			mData.EntireWord = (ushort)result;
		}

		#region Factory Methods
		public static PmBusDataValue CreateLinearFloat5_11(float value) {
			return new PmBusDataValue(value, eDataType.LinearFloat5_11);
		}

		/// <summary>
		/// Uses the constructor overload that takes the exponent, which is kept in the field that
		/// FixedExponent exposes and serialization saves.
		/// </summary>
		public static PmBusDataValue CreateFixedExponentLinear11(float value, sbyte fixedExponent) {
			return new PmBusDataValue(value, fixedExponent);
		}

		/// <summary>
		/// Creates the byte-typed value first, then sets its contents through ByteValue.
		/// </summary>
		public static PmBusDataValue CreateByte(byte val) {
			PmBusDataValue newDv = mCreateByte();
			newDv.ByteValue = val;
			return (newDv);
		}

		public static PmBusDataValue CreateWord(ushort val) {
			PmBusDataValue newDv = mCreateWord();
			newDv.WordValue.EntireWord = val;
			return (newDv);
		}

		/// <summary>
		/// A clear-faults request carries no data, so it is only the value returned by
		/// mCreateSendByte.
		/// </summary>
		public static PmBusDataValue CreateClearFaults() {
			return mCreateSendByte();
		}

		/// <summary>
		/// Packs the mode into bits 7 to 5 and the exponent into bits 4 to 0 as 5-bit two's
		/// complement. Exponent -12 gives -12 &amp; 31 = 20 (0x14), and a mode whose numeric value
		/// is 2 gives 0x40 | 0x14 = 0x54. Mode values above 7 lose their upper bits in the final
		/// byte cast.
		/// </summary>
		public static PmBusDataValue CreateVOutMode(eVoutMode mode, int exponent) {
			PmBusDataValue newDv = mCreateByte();
			newDv.ByteValue = (byte)((byte)(int)mode << 5 | (exponent & 31));
			return (newDv);
		}
		#endregion
	}
}
