/*
 * Presents one PmBus register value, held in mData, through typed accessors. OperationValue and
 * PmBusRevisionValue decode the low byte of mData into enumeration members on read, and encode a
 * member back into that byte on write. UIDataType picks a .NET type for display from IsFloatType
 * and mDataType. Every other property builds a helper view object on its first read, stores it in
 * a field of this instance and returns that same object on later reads. Every view except the
 * fault response one is handed this instance itself; the fault response view is built from
 * ByteValue as read when it is created.
 */
using System;
using System.Runtime.CompilerServices;
using Linear.Common.Interfaces;
using System.Runtime.Serialization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class PmBusDataValue : IRawUshortAccess, ISerializable
    {

        /// <summary>
        /// Reading tests the low byte against seven patterns with mBitsEqual in a fixed order and
        /// stops at the first test that holds, so where two tests could both accept a byte, the
        /// earlier one decides. The third argument rises from 2 to 4 to 6 down the chain, and the
        /// patterns 0x94, 0x98, 0xA4 and 0xA8 are reached only after 0x00, 0x40 and 0x80 have
        /// failed. Moving a test to another place in the chain can change what a byte decodes to.
        /// </summary>
        public eOperation OperationValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Starting from On means a low byte that passes none of the seven tests reads as
                // On, not as an error or an unknown state. A caller cannot tell an unmatched byte
                // from a real On this way.
                eOperation lOp = eOperation.On;

                // Only LowByte is decoded; nothing else held in mData affects the result.
                byte lrData = mData.LowByte;

                // This first test, against 0x00, takes priority over every later test in the
                // chain.
                if (mBitsEqual(lrData, 7, 2, 0x00))
                {
                    lOp = eOperation.ImmediateOff;
                }
                else if (mBitsEqual(lrData, 7, 2, 0x40))
                {
                    lOp = eOperation.SoftOff;
                }
                else if (mBitsEqual(lrData, 7, 4, 0x80))
                {
                    lOp = eOperation.On;
                }
                else if (mBitsEqual(lrData, 7, 6, 0x94))
                {
                    lOp = eOperation.MarginLowIgnoreFaults;
                }
                else if (mBitsEqual(lrData, 7, 6, 0x98))
                {
                    lOp = eOperation.MarginLow;
                }
                else if (mBitsEqual(lrData, 7, 6, 0xA4))
                {
                    lOp = eOperation.MarginHighIgnoreFaults;
                }
                else if (mBitsEqual(lrData, 7, 6, 0xA8))
                {
                    lOp = eOperation.MarginHigh;
                }

                // Returns the member from the first test that held, or the On default if none did.
                return lOp;
            }
            // Writing maps each of the seven members to the same byte constant that the getter
            // compares against, then stores that byte. Example: setting MarginLow puts 0x98 into
            // LowByte, which is the constant the getter's MarginLow test uses.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The byte starts at 0x00 and the switch has no default branch. Any member outside
                // the seven listed cases therefore writes 0x00, the ImmediateOff constant, rather
                // than throwing the way the PmBusRevisionValue setter does.
                byte data = 0x00;

                switch (value)
                {
                    case eOperation.ImmediateOff:
                        data = 0x00;
                        break;
                    case eOperation.SoftOff:
                        data = 0x40;
                        break;
                    case eOperation.On:
                        data = 0x80;
                        break;
                    case eOperation.MarginLowIgnoreFaults:
                        data = 0x94;
                        break;
                    case eOperation.MarginLow:
                        data = 0x98;
                        break;
                    case eOperation.MarginHighIgnoreFaults:
                        data = 0xA4;
                        break;
                    case eOperation.MarginHigh:
                        data = 0xA8;
                        break;
                }

                
                // Only LowByte is assigned here; this setter leaves every other part of mData
                // alone.
                mData.LowByte = data;
            }
        }

        /// <summary>
        /// Revision reading compares the whole low byte exactly, unlike OperationValue's mBitsEqual
        /// tests. 0x00 reads as REV_1_0, 0x11 reads as REV_1_1, and any other byte, such as 0x22,
        /// reads as Unrecognized.
        /// </summary>
        public ePmBusRevision PmBusRevisionValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unrecognized is a result only the getter produces; the setter below rejects it.
                ePmBusRevision revision = ePmBusRevision.Unrecognized;

                // As in OperationValue, only the low byte of mData is examined.
                byte data = mData.LowByte;

                if (data == 0x00)
                {
                    revision = ePmBusRevision.REV_1_0;
                }
                else if (data == 0x11)
                {
                    revision = ePmBusRevision.REV_1_1;
                }

                return revision;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Writing accepts only REV_1_0 and REV_1_1 and stores 0x00 or 0x11, the same two
                // bytes the getter recognises.
                ePmBusRevision revision = value;

                if (revision == ePmBusRevision.REV_1_0)
                {
                    mData.LowByte = 0x00;
                } else if (revision == ePmBusRevision.REV_1_1)
                {
                    mData.LowByte = 0x11;
                } else
                {
                    // Any other member, Unrecognized included, throws ArgumentOutOfRangeException
                    // naming the parameter "value". This happens before any assignment, so a
                    // rejected write leaves the low byte as it was.
                    throw new ArgumentOutOfRangeException("value");
                }
            }
        }

        /// <summary>
        /// Chooses the type a user interface should use for this value. The checks run in order,
        /// and the first that holds sets the result.
        /// </summary>
        public Type UIDataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Type lType;

                // IsFloatType is checked before mDataType, so when it is true the result is float
                // whatever mDataType holds.
                if (IsFloatType == true)
                {
                    lType = typeof(float);
                }
                else if ((mDataType == eDataType.PseudoFloat)
                    || (mDataType == eDataType.PmBusDirect)
                    || (mDataType == eDataType.Direct)
                    || (mDataType == eDataType.DirectByte))
                {
                    // Even when IsFloatType is false, these four data types still map to float:
                    // PseudoFloat, PmBusDirect, Direct and DirectByte.
                    lType = typeof(float);
                }
                else if (mDataType == eDataType.Byte)
                {
                    // A Byte data type maps to byte, and Word below maps to the 16-bit unsigned
                    // UInt16.
                    lType = typeof(byte);
                }
                else if (mDataType == eDataType.Word)
                {
                    lType = typeof(UInt16);
                }
                else
                {
                    // Any eDataType value not named in the checks above falls back to string. For
                    // example, a type that is neither float-flagged nor one of the six listed
                    // types is shown as text.
                    lType = typeof(string);
                }

                return lType;
            }
        }

        /// <summary>
        /// Built on the first read from two null arguments and the current ByteValue, then cached.
        /// Later reads return the cached object and do not pass ByteValue again, so whether this
        /// view follows later changes to the value depends on CltFaultResponseBase, not on this
        /// getter.
        /// </summary>
        public CltFaultResponseBase FaultResponseData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mFaultResponseData == null)
                {
                    // Unlike every other view in this file, this one is not given this; it is
                    // created from ByteValue alone.
                    mFaultResponseData = new CltFaultResponseBase(null, null, ByteValue);
                }
                return mFaultResponseData;
            }
        }

        /// <summary>
        /// Built with this as its only constructor argument, unlike the two- and three-argument
        /// views further down. It is created on the first read and reused while the field stays
        /// set.
        /// </summary>
        public CltVOutModeValue VoutModeData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mVOutModeValue == null)
                {
                    // Passing this hands the view a reference to this value object itself, not the
                    // byte it currently holds.
                    mVOutModeValue = new CltVOutModeValue(this);
                }

                return mVOutModeValue;
            }
        }

        /// <summary>
        /// Uses the same one-argument construction as VoutModeData.
        /// </summary>
        public CltMfrFirstFaultValue MfrFirstFaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrFirstFaultValue == null)
                {
                    mMfrFirstFaultValue = new CltMfrFirstFaultValue(this);
                }
                return mMfrFirstFaultValue;
            }
        }

        /// <summary>
        /// From here on, most views are built with null as the first argument and this as the
        /// second. Each getter checks only its own field, so reading one view never creates
        /// another.
        /// </summary>
        public CltObderen2978MfrConfigDataValue MfrConfigObderen2978Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrConfigObderen2978Value == null)
                {
                    // The first read creates the view and stores it; every read after that returns
                    // the stored object, so all callers on one instance share it.
                    mMfrConfigObderen2978Value = new CltObderen2978MfrConfigDataValue(null, this);
                }
                return mMfrConfigObderen2978Value;
            }
        }

        /// <summary>
        /// The backing field carries an underscore prefix, unlike mMfrConfigObderen2978Value above.
        /// Field names here do not follow one pattern, so a maintainer must read each getter to
        /// find its field rather than derive the field from the property name.
        /// </summary>
        public CltObderen2977MfrConfigDataValue MfrConfigObderen2977Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_mMfrConfigObderen2977Value == null)
                {
                    _mMfrConfigObderen2977Value = new CltObderen2977MfrConfigDataValue(null, this);
                }
                return _mMfrConfigObderen2977Value;
            }
        }

        /// <summary>
        /// Same lazy construction, with its own field, mMfrConfigObderen2974Value.
        /// </summary>
        public CltObderen2974MfrConfigDataValue MfrConfigObderen2974Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrConfigObderen2974Value == null)
                {
                    mMfrConfigObderen2974Value = new CltObderen2974MfrConfigDataValue(null, this);
                }
                return mMfrConfigObderen2974Value;
            }
        }

        /// <summary>
        /// The MethodImpl attribute sits on the brace line here, but it applies to the getter just
        /// as it does in the other properties.
        /// </summary>
        public CltObderen2972MfrConfigDataValue MfrConfigObderen2972Value
        { [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrConfigObderen2972Value == null)
                {
                    mMfrConfigObderen2972Value = new CltObderen2972MfrConfigDataValue(null, this);
                }
                return mMfrConfigObderen2972Value;
            }
        }
        
        /// <summary>
        /// Cached in mMfrConfigObderen7841Value and created with the same null-and-this arguments
        /// as the other config views.
        /// </summary>
        public CltObderen7841MfrConfigDataValue MfrConfigObderen7841Value
        { [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrConfigObderen7841Value == null)
                {
                    mMfrConfigObderen7841Value = new CltObderen7841MfrConfigDataValue(null, this);
                }
                return mMfrConfigObderen7841Value;
            }
        }


        /// <summary>
        /// PWM mode views follow, one property and one backing field per device type. Each of them
        /// is created independently on its first read.
        /// </summary>
        public CltPwmModeFenvanixDataValue PwmModeFenvanixValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPwmModeFenvanixValue == null)
                {
                    // Construction happens only while the field is null; once it is set, this line
                    // is skipped on every later read.
                    mPwmModeFenvanixValue = new CltPwmModeFenvanixDataValue(null, this);
                }
                return mPwmModeFenvanixValue;
            }
        }

        public CltPwmModeObderen3882DataValue PwmModeObderen3882Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPwmModeObderen3882Value == null)
                {
                    mPwmModeObderen3882Value = new CltPwmModeObderen3882DataValue(null, this);
                }
                return mPwmModeObderen3882Value;
            }
        }

        /// <summary>
        /// The _1 variant has a field and type separate from PwmModeObderen3882Value. Reading both
        /// properties creates two distinct view objects over the same instance.
        /// </summary>
        public CltPwmModeObderen3882_1DataValue PwmModeObderen3882_1Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPwmModeObderen3882_1Value == null)
                {
                    mPwmModeObderen3882_1Value = new CltPwmModeObderen3882_1DataValue(null, this);
                }
                return mPwmModeObderen3882_1Value;
            }
        }

        public CltPwmModeObderen3883DataValue PwmModeObderen3883Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPwmModeObderen3883Value == null)
                {
                    mPwmModeObderen3883Value = new CltPwmModeObderen3883DataValue(null, this);
                }
                return mPwmModeObderen3883Value;
            }
        }

        public CltPwmModeObderen3886DataValue PwmModeObderen3886Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPwmModeObderen3886Value == null)
                {
                    mPwmModeObderen3886Value = new CltPwmModeObderen3886DataValue(null, this);
                }
                return mPwmModeObderen3886Value;
            }
        }

        /// <summary>
        /// This backing field, like the two Lt718 fields below, uses the underscore prefix.
        /// </summary>
        public CltPwmModeLt717xDataValue PwmModeLt717xValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_mPwmModeLt717xValue == null)
                {
                    _mPwmModeLt717xValue = new CltPwmModeLt717xDataValue(null, this);
                }
                return _mPwmModeLt717xValue;
            }
        }

        public CltPwmModeLt7182SDataValue PwmModeLt7182SValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_mPwmModeLt7182SValue == null)
                {
                    _mPwmModeLt7182SValue = new CltPwmModeLt7182SDataValue(null, this);
                }
                return _mPwmModeLt7182SValue;
            }
        }

        public CltPwmModeLt7184SDataValue PwmModeLt7184SValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_mPwmModeLt7184SValue == null)
                {
                    _mPwmModeLt7184SValue = new CltPwmModeLt7184SDataValue(null, this);
                }
                return _mPwmModeLt7184SValue;
            }
        }

        /// <summary>
        /// Same pattern, cached in mPwmModeObderen7880Value.
        /// </summary>
        public CltPwmModeObderen7880DataValue PwmModeObderen7880Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPwmModeObderen7880Value == null)
                {
                    mPwmModeObderen7880Value = new CltPwmModeObderen7880DataValue(null, this);
                }
                return mPwmModeObderen7880Value;
            }
        }

        public CltPwmModeObderen3889DataValue PwmModeObderen3889Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPwmModeObderen3889Value == null)
                {
                    mPwmModeObderen3889Value = new CltPwmModeObderen3889DataValue(null, this);
                }
                return mPwmModeObderen3889Value;
            }
        }

        public CltPwmModeObderen3888DataValue PwmModeObderen3888Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPwmModeObderen3888Value == null)
                {
                    mPwmModeObderen3888Value = new CltPwmModeObderen3888DataValue(null, this);
                }
                return mPwmModeObderen3888Value;
            }
        }

        /// <summary>
        /// The attribute again shares the opening brace line, with no change in behaviour.
        /// </summary>
        public CltPwmModeObderen3884DataValue PwmModeObderen3884Value
        { [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPwmModeObderen3884Value == null)
                {
                    mPwmModeObderen3884Value = new CltPwmModeObderen3884DataValue(null, this);
                }
                return mPwmModeObderen3884Value;
            }
        }

        public CltPwmModeObderen3887DataValue PwmModeObderen3887Value
        { [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPwmModeObderen3887Value == null)
                {
                    mPwmModeObderen3887Value = new CltPwmModeObderen3887DataValue(null, this);
                }
                return mPwmModeObderen3887Value;
            }
        }

        /// <summary>
        /// Cached in mPwmModeLtm4676Value; it is the last of the PWM mode views.
        /// </summary>
        public CltPwmModeLtm4676DataValue PwmModeLtm4676Value
        { [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPwmModeLtm4676Value == null)
                {
                    mPwmModeLtm4676Value = new CltPwmModeLtm4676DataValue(null, this);
                }
                return mPwmModeLtm4676Value;
            }
        }

        /// <summary>
        /// Phase and compensation views follow. Like the views above, each is built with null and
        /// this and cached in its own field.
        /// </summary>
        public CltMfrPhaseFenvanixDataValue MfrPhaseFenvanixValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrPhaseFenvanixValue == null)
                {
                    mMfrPhaseFenvanixValue = new CltMfrPhaseFenvanixDataValue(null, this);
                }
                return mMfrPhaseFenvanixValue;
            }
        }

        /// <summary>
        /// This is the generic compensation view, MfrPwmCompValue. The 3888 and 7132 variants below
        /// have their own types and fields, so each variant yields a separate object.
        /// </summary>
        public CltMfrPwmCompDataValue MfrPwmCompValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrPwmCompValue == null)
                {
                    mMfrPwmCompValue = new CltMfrPwmCompDataValue(null, this);
                }
                return mMfrPwmCompValue;
            }
        }

        /// <summary>
        /// The property's name matches its type's name without the Clt prefix. Its backing field
        /// repeats that name with an m prefix.
        /// </summary>
        public CltMfrObderen3888_1VoutScaleLoopDataValue MfrObderen3888_1VoutScaleLoopDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrObderen3888_1VoutScaleLoopDataValue == null)
                {
                    mMfrObderen3888_1VoutScaleLoopDataValue = new CltMfrObderen3888_1VoutScaleLoopDataValue(null, this);
                }
                return mMfrObderen3888_1VoutScaleLoopDataValue;
            }
        }

        public CltMfrPwmCompObderen3888DataValue MfrPwmCompObderen3888Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrPwmCompObderen3888Value == null)
                {
                    mMfrPwmCompObderen3888Value = new CltMfrPwmCompObderen3888DataValue(null, this);
                }
                return mMfrPwmCompObderen3888Value;
            }
        }

        /// <summary>
        /// Cached in mMfrObderen3888ExtPowerStageFaultValue and created only on the first read.
        /// </summary>
        public CltMfrObderen3888ExtPowerStageFaultValue MfrObderen3888ExtPowerStageFaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrObderen3888ExtPowerStageFaultValue == null)
                {
                    mMfrObderen3888ExtPowerStageFaultValue = new CltMfrObderen3888ExtPowerStageFaultValue(null, this);
                }
                return mMfrObderen3888ExtPowerStageFaultValue;
            }
        }

        public CltMfrPwmCompObderen7132DataValue MfrPwmCompObderen7132Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrPwmCompObderen7132Value == null)
                {
                    mMfrPwmCompObderen7132Value = new CltMfrPwmCompObderen7132DataValue(null, this);
                }
                return mMfrPwmCompObderen7132Value;
            }
        }

        /// <summary>
        /// The backing field is spelled mMfrDelaytimeUnitLtp8800Value, with a lowercase t, unlike
        /// the property name. A search by the property's spelling does not find the field.
        /// </summary>
        public CltMfrDelayTimeUnitLtp8800DataValue MfrDelayTimeUnitLtp8800Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrDelaytimeUnitLtp8800Value == null)
                {
                    mMfrDelaytimeUnitLtp8800Value = new CltMfrDelayTimeUnitLtp8800DataValue(null, this);
                }
                return mMfrDelaytimeUnitLtp8800Value;
            }
        }

        /// <summary>
        /// The backing field name, mMfrSRSettingLtp8800DataValue, ends in DataValue, although the
        /// property name ends in Value.
        /// </summary>
        public CltMfrSRSettingLtp8800DataValue MfrSRSettingLtp8800Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrSRSettingLtp8800DataValue == null)
                {
                    mMfrSRSettingLtp8800DataValue = new CltMfrSRSettingLtp8800DataValue(null, this);
                }
                return mMfrSRSettingLtp8800DataValue;
            }
        }

        /// <summary>
        /// The type is DataValue nested inside CltInterleaveLtp8800 rather than a top-level class.
        /// The blackbox, sync and Dravelio views below use the same nested form.
        /// </summary>
        public CltInterleaveLtp8800.DataValue InterleaveLtp8800Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mInterleaveLtp8800Value == null)
                {
                    mInterleaveLtp8800Value = new CltInterleaveLtp8800.DataValue(null, this);
                }
                return mInterleaveLtp8800Value;
            }
        }

        public CltMfrBlackboxSettingLtp8800.DataValue MfrBlackboxSettingLtp8800Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrBlackboxSettingLtp8800Value == null)
                {
                    mMfrBlackboxSettingLtp8800Value = new CltMfrBlackboxSettingLtp8800.DataValue(null, this);
                }
                return mMfrBlackboxSettingLtp8800Value;
            }
        }

        /// <summary>
        /// Cached in mMfrSyncLtp8800Value and constructed the same way as the interleave and
        /// blackbox views.
        /// </summary>
        public CltMfrSyncLtp8800.DataValue MfrSyncLtp8800Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrSyncLtp8800Value == null)
                {
                    mMfrSyncLtp8800Value = new CltMfrSyncLtp8800.DataValue(null, this);
                }
                return mMfrSyncLtp8800Value;
            }
        }

        /// <summary>
        /// Shares no field with any other view, so it is created on its own first read.
        /// </summary>
        public CltMfrDoubleUpdRateDataValue MfrDoubleUpdRateDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrDoubleUpdRateDataValue == null)
                {
                    mMfrDoubleUpdRateDataValue = new CltMfrDoubleUpdRateDataValue(null, this);
                }
                return mMfrDoubleUpdRateDataValue;
            }
        }

        /// <summary>
        /// Same lazy construction, stored in mMfrTsnsSettingDataValue.
        /// </summary>
        public CltMfrTsnsSettingDataValue MfrTsnsSettingDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrTsnsSettingDataValue == null)
                {
                    mMfrTsnsSettingDataValue = new CltMfrTsnsSettingDataValue(null, this);
                }
                return mMfrTsnsSettingDataValue;
            }
        }

        /// <summary>
        /// Cached in mMfrDeepLLMDisableSettingLtp8800Value, created with null and this.
        /// </summary>
        public CltMfrDeepLLMDisableSettingLtp8800Value MfrDeepLLMDisableSettingLtp8800Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrDeepLLMDisableSettingLtp8800Value == null)
                {
                    mMfrDeepLLMDisableSettingLtp8800Value = new CltMfrDeepLLMDisableSettingLtp8800Value(null, this);
                }
                return mMfrDeepLLMDisableSettingLtp8800Value;
            }
        }
        /// <summary>
        /// Phase views for individual device types, each with a separate type and field, continue
        /// here.
        /// </summary>
        public CltMfrPhaseObderen3886DataValue MfrPhaseObderen3886Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrPhaseObderen3886Value == null)
                {
                    mMfrPhaseObderen3886Value = new CltMfrPhaseObderen3886DataValue(null, this);
                }
                return mMfrPhaseObderen3886Value;
            }
        }

        public CltMfrPhaseObderen3884DataValue MfrPhaseObderen3884Value
        { [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrPhaseObderen3884Value == null)
                {
                    mMfrPhaseObderen3884Value = new CltMfrPhaseObderen3884DataValue(null, this);
                }
                return mMfrPhaseObderen3884Value;
            }
        }

        public CltMfrPhaseObderen3888DataValue MfrPhaseObderen3888Value
        { [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrPhaseObderen3888Value == null)
                {
                    mMfrPhaseObderen3888Value = new CltMfrPhaseObderen3888DataValue(null, this);
                }
                return mMfrPhaseObderen3888Value;
            }
        }
        /// <summary>
        /// Backing field _mfrPwmPhaseLt717xValue drops the m that the other underscore-prefixed
        /// fields keep.
        /// </summary>
        public CltMfrPwmPhaseLt717xDataValue MfrPwmPhaseLt717xValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_mfrPwmPhaseLt717xValue == null)
                {
                    _mfrPwmPhaseLt717xValue = new CltMfrPwmPhaseLt717xDataValue(null, this);
                }
                return _mfrPwmPhaseLt717xValue;
            }
        }

        public CltMfrLoadEmulationDataValue MfrLoadEmulationValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrLoadEmulationValue == null)
                {
                    mMfrLoadEmulationValue = new CltMfrLoadEmulationDataValue(null, this);
                }
                return mMfrLoadEmulationValue;
            }
        }

        /// <summary>
        /// The property name puts Ltp8800 before FastFault, while the type name puts Ltp8800 before
        /// Mfr. The backing field follows the property's ordering.
        /// </summary>
        public CltLtp8800MfrFastFaultSettingDataValue MfrLtp8800FastFaultSettingDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrLtp8800FastFaultSettingDataValue == null)
                {
                    mMfrLtp8800FastFaultSettingDataValue = new CltLtp8800MfrFastFaultSettingDataValue(null, this);
                }
                return mMfrLtp8800FastFaultSettingDataValue;
            }
        }

        public CltMfrPhaseObderen3887DataValue MfrPhaseObderen3887Value
        { [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrPhaseObderen3887Value == null)
                {
                    mMfrPhaseObderen3887Value = new CltMfrPhaseObderen3887DataValue(null, this);
                }
                return mMfrPhaseObderen3887Value;
            }
        }

        /// <summary>
        /// This field and the Pre field below both use the underscore prefix.
        /// </summary>
        public CltMfrPhaseObderen3882DataValue MfrPhaseObderen3882Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_mMfrPhaseObderen3882Value == null)
                {
                    _mMfrPhaseObderen3882Value = new CltMfrPhaseObderen3882DataValue(null, this);
                }
                return _mMfrPhaseObderen3882Value;
            }
        }

        /// <summary>
        /// The Pre view is a separate type with a separate field from MfrPhaseObderen3882Value.
        /// Reading both builds two objects.
        /// </summary>
        public CltMfrPhaseObderen3882PreDataValue MfrPhaseObderen3882PreValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_mMfrPhaseObderen3882PreValue == null)
                {
                    _mMfrPhaseObderen3882PreValue = new CltMfrPhaseObderen3882PreDataValue(null, this);
                }
                return _mMfrPhaseObderen3882PreValue;
            }
        }

        public CltMfrPhaseObderen3883DataValue MfrPhaseObderen3883Value
        { [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrPhaseObderen3883Value == null)
                {
                    mMfrPhaseObderen3883Value = new CltMfrPhaseObderen3883DataValue(null, this);
                }
                return mMfrPhaseObderen3883Value;
            }
        }

        /// <summary>
        /// Returns the V1 configuration type although the property name has no V1, and it is backed
        /// by mMfrEinDataValue. The V2 property below has its own type and field, so reading both
        /// creates two views.
        /// </summary>
        public CltMfrEinConfigV1DataValue MfrEinConfigDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrEinDataValue == null)
                {
                    mMfrEinDataValue = new CltMfrEinConfigV1DataValue(null, this);
                }
                return mMfrEinDataValue;
            }
        }

        /// <summary>
        /// Backed by mMfrEinV2DataValue, independent of the V1 field above.
        /// </summary>
        public CltMfrEinConfigV2DataValue MfrEinConfigV2DataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrEinV2DataValue == null)
                {
                    mMfrEinV2DataValue = new CltMfrEinConfigV2DataValue(null, this);
                }
                return mMfrEinV2DataValue;
            }
        }

        public CltMfrPgConfigDataValue MfrPgConfigDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrPgConfigDataValue == null)
                {
                    mMfrPgConfigDataValue = new CltMfrPgConfigDataValue(null, this);
                }
                return mMfrPgConfigDataValue;
            }
        }

        /// <summary>
        /// Cached in mMfrPgGpoDataValue; it is separate from the MfrPgConfigDataValue view above.
        /// </summary>
        public CltMfrPgGpoDataValue MfrPgGpoDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrPgGpoDataValue == null)
                {
                    mMfrPgGpoDataValue = new CltMfrPgGpoDataValue(null, this);
                }
                return mMfrPgGpoDataValue;
            }
        }

        /// <summary>
        /// Same lazy construction, stored in mMfrGpsDataValue.
        /// </summary>
        public CltMfrGpsDataValue MfrGpsDataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrGpsDataValue == null)
                {
                    mMfrGpsDataValue = new CltMfrGpsDataValue(null, this);
                }
                return mMfrGpsDataValue;
            }
        }
        /// <summary>
        /// The Dravelio views come from the Dravelio namespace imported above. They use the same
        /// construct-once pattern.
        /// </summary>
        public CltCapabilityDravelio.DataValue CapabilityDravelioValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mCapabilityDravelioValue == null)
                {
                    mCapabilityDravelioValue = new CltCapabilityDravelio.DataValue(null, this);
                }
                return mCapabilityDravelioValue;
            }
        }

        /// <summary>
        /// Like every Dravelio view, the type is a DataValue nested in its Clt class, built with
        /// null and this on the first read.
        /// </summary>
        public CltOperationDravelio.DataValue OperationDravelioValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mOperationDravelioValue == null)
                {
                    mOperationDravelioValue = new CltOperationDravelio.DataValue(null, this);
                }
                return mOperationDravelioValue;
            }
        }

        public CltMfrConfigDravelio.DataValue MfrConfigDravelioValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrConfigDravelioValue == null)
                {
                    mMfrConfigDravelioValue = new CltMfrConfigDravelio.DataValue(null, this);
                }
                return mMfrConfigDravelioValue;
            }
        }

        public CltMfrConfigAllDravelio.DataValue MfrConfigAllDravelioValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrConfigAllDravelioValue == null)
                {
                    mMfrConfigAllDravelioValue = new CltMfrConfigAllDravelio.DataValue(null, this);
                }
                return mMfrConfigAllDravelioValue;
            }
        }

        /// <summary>
        /// The Config2 view has its own field, separate from MfrConfigDravelioValue and
        /// MfrConfigAllDravelioValue, so the three never share an object.
        /// </summary>
        public CltMfrConfig2Dravelio.DataValue MfrConfig2DravelioValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrConfig2DravelioValue == null)
                {
                    mMfrConfig2DravelioValue = new CltMfrConfig2Dravelio.DataValue(null, this);
                }
                return mMfrConfig2DravelioValue;
            }
        }

        public CltPowerModeDravelio.DataValue PowerModeDravelioValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mPowerModeDravelioValue == null)
                {
                    mPowerModeDravelioValue = new CltPowerModeDravelio.DataValue(null, this);
                }
                return mPowerModeDravelioValue;
            }
        }

        public CltMfrEventLogControlDravelio.DataValue MfrEventLogControlDravelioValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrEventLogControlDravelioValue == null)
                {
                    mMfrEventLogControlDravelioValue = new CltMfrEventLogControlDravelio.DataValue(null, this);
                }
                return mMfrEventLogControlDravelioValue;
            }
        }

        /// <summary>
        /// Unlike the two-argument views, this one passes a third argument, false, to its
        /// constructor. What that argument controls is decided by the DataValue constructor, not by
        /// this getter.
        /// </summary>
        public CltMfrEventLogInfoDravelio.DataValue MfrEventLogInfoDravelioValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrEventLogInfoDravelioValue == null)
                {
                    // The false argument is fixed here, so every instance's cached event log info
                    // view is built with the same setting.
                    mMfrEventLogInfoDravelioValue = new CltMfrEventLogInfoDravelio.DataValue(null, this, false);
                }
                return mMfrEventLogInfoDravelioValue;
            }
        }

        public CltMfrUserTrimDravelio.DataValue MfrUserTrimDravelioValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrUserTrimDravelioValue == null)
                {
                    mMfrUserTrimDravelioValue = new CltMfrUserTrimDravelio.DataValue(null, this);
                }
                return mMfrUserTrimDravelioValue;
            }
        }

        /// <summary>
        /// Also constructed with the extra false argument, as are the event log info view above and
        /// the read health view below.
        /// </summary>
        public CltMfrHealthDravelio.DataValue MfrHealthDravelioValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrHealthDravelioValue == null)
                {
                    mMfrHealthDravelioValue = new CltMfrHealthDravelio.DataValue(null, this, false);
                }
                return mMfrHealthDravelioValue;
            }
        }

        public CltMfrReadHealthDravelio.DataValue MfrReadHealthDravelioValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (mMfrReadHealthDravelioValue == null)
                {
                    // Created once with null, this and false, and then returned from the field on
                    // every later read of this instance.
                    mMfrReadHealthDravelioValue = new CltMfrReadHealthDravelio.DataValue(null, this, false);
                }
                return mMfrReadHealthDravelioValue;
            }
        }
    }
}
