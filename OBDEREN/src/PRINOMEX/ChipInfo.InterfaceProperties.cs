/*
 * Answers capability questions about one chip by mapping its stored manufacturer type _mfrType to
 * booleans and a VOUT exponent. Some properties test enum values directly with switch statements
 * or OR chains, some forward _mfrType to an Mfr* helper, and some combine other properties here,
 * such as ForceOneFrequencyMaster, IsMultiphaseAvailable and PmBusDeviceHasStatusIoutPout. The
 * three Single*Rev properties only return stored revision fields. No getter writes state, so each
 * result depends only on those fields. Every getter is marked NoInlining, so the JIT keeps each
 * one as a real call.
 */
using Linear.Common.Interfaces;
using System.Runtime.CompilerServices;

namespace PRINOMEX
{
    public partial class ChipInfo : IChipInfo, ICommandPlusCapability
    {
        #region - Interface implementation functions -
        /// <summary>
        /// True for any ADM127x type, which is tested first through IsADM127x, and for each enum
        /// value listed below. Any other value falls out of the switch to false, including values
        /// added to eMfrType later, so a new chip that needs the chip model has to be added here.
        /// </summary>
        public bool UsesChipModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (IsADM127x)
                    return true;
                // The switch has no default branch, so any value that matches no case reaches the
                // return false after it.
                switch (_mfrType)
                {
                    case eMfrType.Obderen2933:
                    case eMfrType.Obderen2936:
                    case eMfrType.Obderen2937:
                    case eMfrType.Obderen2970:
                    case eMfrType.Ltm4708:
                    case eMfrType.XmlDefinedDevice:
                    case eMfrType.Obderen7106:
                    case eMfrType.Ltm4710:
                    case eMfrType.Lt7182S:
                    case eMfrType.Lt7184S:
                    case eMfrType.Ltm4714:
                    case eMfrType.Obderen7842:
                    case eMfrType.Obderen4215:
                    case eMfrType.Obderen4260:
                    case eMfrType.Obderen4261:
                    case eMfrType.Obderen4280:
                    case eMfrType.Obderen4151:
                    case eMfrType.Obderen4282:
                    case eMfrType.Obderen4281:
                    case eMfrType.Obderen4284:
                    case eMfrType.Obderen4283:
                    case eMfrType.Obderen3337:
                    case eMfrType.Ltm4719:
                    case eMfrType.Obderen4287:
                    case eMfrType.Obderen4286:
                    case eMfrType.LT4201:
                    case eMfrType.Lt3074:
                    case eMfrType.Ltm3360A:
                    case eMfrType.Max20860A:
                    case eMfrType.Max20860B:
                    case eMfrType.Max16545:
                    case eMfrType.Max16550:
                    case eMfrType.Max16551:
                    case eMfrType.Max17616:
                    case eMfrType.Max17616A:
                    case eMfrType.Obderen4305:
                    case eMfrType.Obderen4306:
                    case eMfrType.Obderen9899:
                    case eMfrType.TCA9545:
                    case eMfrType.TCA9548:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only for the eight listed types. Ltm4676 is here, while IsG2X lists Ltm4676A and
        /// not Ltm4676, so a chip can have a global VOUT range without being G2X.
        /// </summary>
        public bool VoutRangeIsGlobal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                switch (_mfrType)
                {
                    case eMfrType.Fenvanix:
                    case eMfrType.Obderen3883:
                    case eMfrType.Ltm4675:
                    case eMfrType.Ltm4676:
                    case eMfrType.Ltm4686:
                    case eMfrType.Ltm4686B:
                    case eMfrType.Ltm4685:
                    case eMfrType.Ltm4677:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// All four types accepted here also appear in IsG2X, so IsGxVoltageMode being true implies
        /// IsG2X is true, but not the other way round.
        /// </summary>
        public bool IsGxVoltageMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only these 3882-family variants and Obderen7883 report GX voltage mode; Obderen3882Pre
                // is not included.
                switch (_mfrType)
                {
                    case eMfrType.Obderen3882:
                    case eMfrType.Obderen3882_1:
                    case eMfrType.Obderen3882_2:
                    case eMfrType.Obderen7883:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Derived by exclusion: true unless the chip is G2X, LT717x or LT718x. For example,
        /// Ltm4675 makes IsG2X true, so this returns false; Obderen2972 is in none of the lists
        /// here, and returns true unless one of the helper checks matches it.
        /// </summary>
        public bool ForceOneFrequencyMaster
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return !IsG2X && !IsLT717x && !IsLT718x; }
        }

        /// <summary>
        /// Thirty-two types return true and the default returns false. Together with Fenvanix,
        /// Ltm4676 and Obderen3883, this list gives exactly the set enumerated in Is388xDevice, so
        /// a change to one list may need the same change in the other.
        /// </summary>
        public bool IsG2X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                switch (_mfrType)
                {
                    case eMfrType.Ltm4675:
                    case eMfrType.Ltm4686:
                    case eMfrType.Ltm4686B:
                    case eMfrType.Ltm4685:
                    case eMfrType.Ltm4676A:
                    case eMfrType.Ltm4677:
                    case eMfrType.Ltm4678:
                    case eMfrType.Ltm4678A:
                    case eMfrType.Ltm4681:
                    case eMfrType.Ltm4682:
                    case eMfrType.Ltm4683:
                    case eMfrType.Ltm4680:
                    case eMfrType.Ltm4700:
                    case eMfrType.Ltm4706:
                    case eMfrType.Ltm4664:
                    case eMfrType.Obderen3882Pre:
                    case eMfrType.Obderen3882:
                    case eMfrType.Obderen3882_1:
                    case eMfrType.Obderen3882_2:
                    case eMfrType.Obderen7883:
                    case eMfrType.Obderen3886:
                    case eMfrType.Obderen3886_1:
                    case eMfrType.Ltm4766:
                    case eMfrType.Obderen3884:
                    case eMfrType.Ltm4699:
                    case eMfrType.Obderen7132:
                    case eMfrType.Obderen3887:
                    case eMfrType.Obderen3889:
                    case eMfrType.Obderen3888:
                    case eMfrType.Obderen3888_1:
                    case eMfrType.Obderen3888_9:
                    case eMfrType.Obderen7880:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// True for any standard PMBus device, as MfrIsStandardPmbusDevice decides, and for five
        /// further types. HasVin and HasVout use the same expression, so editing one of the three
        /// without the others makes them disagree.
        /// </summary>
        public bool HasChipTemp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return IsStandardPmbusDevice || _mfrType == eMfrType.Obderen3815 || _mfrType == eMfrType.Obderen7131 || _mfrType == eMfrType.Obderen7131_1 || _mfrType == eMfrType.Ltm4698 || _mfrType == eMfrType.Obderen7841; }
        }

        /// <summary>
        /// Same expression as HasChipTemp and HasVout.
        /// </summary>
        public bool HasVin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return IsStandardPmbusDevice || _mfrType == eMfrType.Obderen3815 || _mfrType == eMfrType.Obderen7131 || _mfrType == eMfrType.Obderen7131_1 || _mfrType == eMfrType.Ltm4698 || _mfrType == eMfrType.Obderen7841; }
        }

        /// <summary>
        /// Same expression as HasChipTemp and HasVin.
        /// </summary>
        public bool HasVout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return IsStandardPmbusDevice || _mfrType == eMfrType.Obderen3815 || _mfrType == eMfrType.Obderen7131 || _mfrType == eMfrType.Obderen7131_1 || _mfrType == eMfrType.Ltm4698 || _mfrType == eMfrType.Obderen7841; }
        }

        /// <summary>
        /// This property and the five after it forward _mfrType to a matching Mfr* helper. The
        /// helper holds the classification, and the property adds no logic of its own.
        /// </summary>
        public bool IsBlockProgrammable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIsBlockProgrammable(_mfrType); }
        }

        public bool Is297x
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIs297x(_mfrType); }
        }

        public bool Is2971Flavor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIs2971Flavor(_mfrType); }
        }

        public bool IsDerivedFrom2972
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIsDerivedFrom2972(_mfrType); }
        }

        public bool IsDerivedFrom3888
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIsDerivedFrom3888(_mfrType); }
        }

        public bool Is880x
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIs880x(_mfrType); }
        }

        /// <summary>
        /// A union of three families: true if any one of Is388x, IsLT717x or IsLT718x holds.
        /// </summary>
        public bool IsMultiphaseAvailable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Is388x || IsLT717x || IsLT718x; }
        }

        /// <summary>
        /// The result starts true and turns false in two cases: the type is in the explicit list,
        /// or Is880x holds. For example, Ltm4676 is listed and gives false. A type that is neither
        /// listed nor 880x keeps the initial true.
        /// </summary>
        public bool SupportsProgrammableBaseAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var result = true;
                if (_mfrType == eMfrType.Ltm4676 ||
                    _mfrType == eMfrType.Obderen2970 ||
                    _mfrType == eMfrType.Ltm4708 ||
                    _mfrType == eMfrType.Obderen2933 ||
                    _mfrType == eMfrType.Obderen2936 ||
                    _mfrType == eMfrType.Obderen2937 ||
                    _mfrType == eMfrType.Obderen4282 ||
                    _mfrType == eMfrType.Obderen4281 ||
                    _mfrType == eMfrType.Obderen4284 ||
                    _mfrType == eMfrType.Obderen4286 ||
                    _mfrType == eMfrType.Obderen4287 ||
                    _mfrType == eMfrType.Obderen3337 ||
                    _mfrType == eMfrType.Ltm4719 ||
                    _mfrType == eMfrType.LT4201 ||
                    _mfrType == eMfrType.Lt3074 ||
                    _mfrType == eMfrType.Ltm3360A ||
                    _mfrType == eMfrType.Max20860A ||
                    _mfrType == eMfrType.Max20860B ||
                    _mfrType == eMfrType.Max16550 ||
                    _mfrType == eMfrType.Max16551 ||
                    _mfrType == eMfrType.Max16545 ||
                    _mfrType == eMfrType.Max17616 ||
                    _mfrType == eMfrType.Max17616A ||
                    _mfrType == eMfrType.Obderen4283 ||
                    _mfrType == eMfrType.Obderen4305 ||
                    _mfrType == eMfrType.Obderen4306 ||
                    _mfrType == eMfrType.TCA9545 ||
                    _mfrType == eMfrType.TCA9548 ||
                    _mfrType == eMfrType.Lucky ||
                    _mfrType == eMfrType.Lt7170 ||
                    _mfrType == eMfrType.Lt7170_1 ||
                    _mfrType == eMfrType.Lt7172)
                {
                    result = false;
                }
                else if (Is880x)
                {
                    result = false;
                }
                // Only one of the two branches above can set false, and both set the same value,
                // so their order does not change the result.
                return result;
            }
        }

        /// <summary>
        /// Virtual, and the base returns a constant 1.0 whatever _mfrType is. A derived class may
        /// override it to supply a chip-specific value.
        /// </summary>
        public virtual double ImplicitVoutScale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 1.0; }
        }

        public bool IsStandardPmbusDevice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIsStandardPmbusDevice(_mfrType); }
        }

        public bool Is293xDevice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIs293xDevice(_mfrType); }
        }

        /// <summary>
        /// Devices that are not standard PMBus devices always get false. A standard device gets
        /// true unless it is a 7880 or a 297x-family type for which MfrNumChans reports 8 channels.
        /// For example, a 297x type reporting 8 channels gives false, while one reporting 4
        /// channels keeps true.
        /// </summary>
        public bool PmBusDeviceHasStatusIoutPout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result = false;

                if (IsStandardPmbusDevice)
                {
                    result = true;
                    // Is297x is evaluated before MfrNumChans, so the channel count is only looked
                    // up for 297x types.
                    if (Is7880
                        || (Is297x && MfrNumChans(_mfrType) == 8))
                    {
                        result = false;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The test is inverted: the listed types and any ADM127x type return false, and every
        /// other value returns true, including types not yet known here. A new chip therefore gets
        /// a dashboard unless it is added to this list.
        /// </summary>
        public bool HasDashboard
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (
                     _mfrType == eMfrType.Obderen4151
                     || _mfrType == eMfrType.Lt7182S
                     || _mfrType == eMfrType.Lt7184S
                     || _mfrType == eMfrType.Ltm4714
                     || _mfrType == eMfrType.Lt7171
                     || _mfrType == eMfrType.Lt7171_1
                     || _mfrType == eMfrType.Lt7173
                     || _mfrType == eMfrType.Lt7170
                     || _mfrType == eMfrType.Lt7170_1
                     || _mfrType == eMfrType.Lt7172
                     || _mfrType == eMfrType.Obderen4305
                     || _mfrType == eMfrType.Obderen4306
                     || _mfrType == eMfrType.TCA9545
                     || _mfrType == eMfrType.TCA9548
                     || _mfrType == eMfrType.Obderen4283
                     || _mfrType == eMfrType.Obderen4284
                     || _mfrType == eMfrType.Obderen4286
                     || _mfrType == eMfrType.Obderen4287
                     || _mfrType == eMfrType.LT4201
                     || _mfrType == eMfrType.Lt3074
                     || _mfrType == eMfrType.Ltm3360A
                     || _mfrType == eMfrType.Max20860A
                     || _mfrType == eMfrType.Max20860B
                     || _mfrType == eMfrType.Max16550
                     || _mfrType == eMfrType.Max16551
                     || _mfrType == eMfrType.Max16545
                     || _mfrType == eMfrType.Max17616
                     || _mfrType == eMfrType.Max17616A
                     || _mfrType == eMfrType.Dravelio
                     || IsADM127x
                     || _mfrType == eMfrType.Lt8665S
                     || _mfrType == eMfrType.Lucky
                   )
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Virtual, so a derived class can replace this whole ladder. Any type that matches none of
        /// the branches falls through to -13.
        /// </summary>
        public virtual int VoutModeExponent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Order matters: the first matching branch wins. Is3889 and Is7880 are tested
                // before Is388x, so those models get -10 even if they also satisfy Is388x.
                // Obderen2971_3 and Is2971Flavor both yield -10, so their relative order does not
                // change the result. The value is a base-2 exponent applied to a raw
                // output-voltage mantissa: with -12, a mantissa of 4096 is 4096 × 2^-12 = 1.0 V;
                // with -10, 1024 is 1.0 V.
                if (Is3889 || Is7880)
                    return -10;
                else if (Is388x)
                    return -12;
                else if (IsLT718x || IsLT717x)
                    return -12;
                else if (_mfrType == eMfrType.Ltp8802 || _mfrType == eMfrType.Ltp8802A || _mfrType == eMfrType.Ltp8802A_1B)
                    return -12;
                else if (_mfrType == eMfrType.Obderen2972)
                    return -13;
                else if(_mfrType == eMfrType.Obderen2971_3)
                    return -10;
                else if (Is2971Flavor)
                    return -10;
                else if (Is880x)
                    return -14;
                else if (_mfrType == eMfrType.Max20860A || _mfrType == eMfrType.Max20860B)
                    return -10;
                else if (_mfrType == eMfrType.Max16550)
                    return -10;
                else if (_mfrType == eMfrType.Max16551)
                    return -10;
                else if (_mfrType == eMfrType.Max16545)
                    return -10;
                else if (_mfrType == eMfrType.Max17616)
                    return -10;
                else if (_mfrType == eMfrType.Max17616A)
                    return -10;
                else if (_mfrType == eMfrType.Dravelio)
                    return -14;
                else if (_mfrType == eMfrType.Lt8665S)
                    return -15;

                // Fallback for every unmatched type. With -13, a mantissa of 8192 is 8192 × 2^-13
                // = 1.0 V.
                return -13;
            }
        }

        /// <summary>
        /// This property and the family tests after it, down to Is293x, only forward _mfrType to
        /// the matching Mfr* helper. Several properties above, including VoutModeExponent,
        /// IsMultiphaseAvailable and HasUserDataCrcScratchpad, rely on these results.
        /// </summary>
        public bool Is388x
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIs388x(_mfrType); }
        }

        public bool IsLT717x
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIsLT717x(_mfrType); }
        }

        public bool IsLT718x
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIsLT718x(_mfrType); }
        }

        public bool IsADM127x
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIsADM127x(_mfrType); }
        }

        public bool Is4284slash3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIs4284slash3(_mfrType); }
        }

        public bool Is3889
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIs3889(_mfrType); }
        }

        public bool Is7880
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIs7880(_mfrType); }
        }

        public bool Is293x
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrIs293x(_mfrType); }
        }

        /// <summary>
        /// Starts from IsStandardPmbusDevice and removes five types: Obderen2978, Ltm2987,
        /// Obderen2980, Obderen2980_24 and Obderen2979. Any non-standard device is false whatever
        /// its type.
        /// </summary>
        public bool HasValidPmbusCapability
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return IsStandardPmbusDevice && _mfrType != eMfrType.Obderen2978 && _mfrType != eMfrType.Ltm2987 && _mfrType != eMfrType.Obderen2980 && _mfrType != eMfrType.Obderen2980_24 && _mfrType != eMfrType.Obderen2979; }
        }

        /// <summary>
        /// True for every 388x type. For the 297x family, it is true only when Is2978Equivalent is
        /// false. A type that is in neither family is false.
        /// </summary>
        public bool HasUserDataCrcScratchpad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Is388x || (Is297x && !Is2978Equivalent); }
        }

        public eObderen2978Rev SingleSupportedObderen2978Rev
        {
            // Returns whatever revision is stored in _obderen2978Rev. The getter does no lookup or
            // validation.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _obderen2978Rev; }
        }

        public eObderen2974Rev SingleSupportedObderen2974Rev
        {
            // Returns the stored _obderen2974Rev unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _obderen2974Rev; }
        }

        public eFenvanixRev SingleSupportedFenvanixRev
        {
            // Returns the stored _fenvanixRev unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fenvanixRev; }
        }

        /// <summary>
        /// Lists the types inline instead of calling MfrIs388x as Is388x does, so the two
        /// properties are maintained separately. The set here equals IsG2X's list plus Fenvanix,
        /// Ltm4676 and Obderen3883.
        /// </summary>
        public bool Is388xDevice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _mfrType == eMfrType.Fenvanix || _mfrType == eMfrType.Obderen3882 || _mfrType == eMfrType.Obderen3882Pre || _mfrType == eMfrType.Obderen3882_1 || _mfrType == eMfrType.Obderen3882_2 || _mfrType == eMfrType.Obderen7883 || 
                _mfrType == eMfrType.Ltm4675 || _mfrType == eMfrType.Ltm4686 || _mfrType == eMfrType.Ltm4686B || _mfrType == eMfrType.Ltm4685 ||
                _mfrType == eMfrType.Ltm4676 || _mfrType == eMfrType.Ltm4676A || _mfrType == eMfrType.Ltm4677 || _mfrType == eMfrType.Ltm4678 || _mfrType == eMfrType.Ltm4678A || _mfrType == eMfrType.Ltm4683 || _mfrType == eMfrType.Ltm4682 || _mfrType == eMfrType.Ltm4681 || _mfrType == eMfrType.Ltm4680 || _mfrType == eMfrType.Ltm4664 || _mfrType == eMfrType.Ltm4700 ||
                _mfrType == eMfrType.Obderen3883 || _mfrType == eMfrType.Obderen3884 || _mfrType == eMfrType.Ltm4699 || _mfrType == eMfrType.Obderen7132 || _mfrType == eMfrType.Obderen3886 || _mfrType == eMfrType.Obderen3886_1 || _mfrType == eMfrType.Ltm4766 ||
                _mfrType == eMfrType.Obderen3888 || _mfrType == eMfrType.Obderen3888_1 || _mfrType == eMfrType.Obderen3888_9 || _mfrType == eMfrType.Obderen3889 || _mfrType == eMfrType.Ltm4706 || _mfrType == eMfrType.Obderen7880 ||
                _mfrType == eMfrType.Obderen3887;
            }
        }

        /// <summary>
        /// Forwards _mfrType to MfrHasChannelAddress and adds no logic of its own.
        /// </summary>
        public bool HasChannelAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MfrHasChannelAddress(_mfrType); }
        }

        /// <summary>
        /// Twenty listed types return true and the default returns false. The list includes
        /// Obderen3815, Obderen7131, Obderen7131_1, Ltm4698 and Obderen7841, the same five extra
        /// types that HasChipTemp accepts outside the standard PMBus set.
        /// </summary>
        public bool Temp1IsGlobal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                switch(_mfrType)
                {
                    case eMfrType.Obderen2978:
                    case eMfrType.Ltm4698:
                    case eMfrType.Obderen2977:
                    case eMfrType.Ltm2987:
                    case eMfrType.Obderen2980:
                    case eMfrType.Obderen2980_24:
                    case eMfrType.Obderen2979:
                    case eMfrType.Obderen3815:
                    case eMfrType.Obderen7131:
                    case eMfrType.Obderen7131_1:
                    case eMfrType.Obderen7841:
                    case eMfrType.Lt7182S:
                    case eMfrType.Lt7184S:
                    case eMfrType.Ltm4714:
                    case eMfrType.Lt7171:
                    case eMfrType.Lt7171_1:
                    case eMfrType.Lt7173:
                    case eMfrType.Lt7170:
                    case eMfrType.Lt7170_1:
                    case eMfrType.Lt7172:
                        return true;
                    default:
                        return false;
                }
            }
        }
        #endregion
    }
}
