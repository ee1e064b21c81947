/*
 * Holds one chip's multiphase settings (address, switching frequency, phase angles and a
 * family-specific phase enum) and builds them from three sources. AddFromV3Config takes a V3
 * project entry located by chip number plus an offset, CreateFromV3Config takes a V3 entry located
 * by seven-bit address, and CreateFromChip reads the current field values in a chip's property
 * bag. Each builder resolves the IChip, then switches on the chip's MfrType to decide which phase
 * enum to fill and how to parse the configuration text. Static helpers convert between those
 * enums, comma-separated angle strings and max-duty labels, and they parse enum member names such
 * as Phase0_120_MD83P3 to recover the angles and the duty. The display setters derive PhaseAngles
 * from the enum name, so writing a phase field directly leaves PhaseAngles untouched.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// Only one of the five phase enum fields matters for a given chip. The MfrType switch in each
    /// builder picks it, and the others keep their default value.
    /// </summary>
    public class MultiphaseChipConfig
    {
        private IChip _chip;
        /// <summary>
        /// Angle values parsed from an enum name or from V3 text. This is null after PhaseConfig88
        /// is assigned. It is also left as it was when a builder writes a phase enum field directly
        /// instead of going through its property.
        /// </summary>
        private float[] _phaseAngles;
        private float _maxDuty;
        private Byte _chipAddress;
        /// <summary>
        /// A value of 0 stands for an external oscillator, matching convertToFreqIntegerHz and
        /// IntegerFrequencyHzToString.
        /// </summary>
        private Int32 _frequencyInkHz;
        /// <summary>
        /// Raw underlying value of the eMfrPhase3888 setting, written by the PhaseConfig88 setter;
        /// it is the kind of value ConverPhaseAnglesObderen3888 indexes by.
        /// </summary>
        private ushort _chipPhaseValue;

        private eMfrPhase3880 _phaseConfig;
        private eMfrPhase3883 _phaseConfig83;
        private eMfrPhase3888 _phaseConfig88;
        private eMfrPhase3882Pre _phaseConfig82Pre;
        private eMfrPhase3882 _phaseConfig82;
        private bool _connectCh1VfbToCh0DifferentialVfb;

        #region Dsiplay Properties

        /// <summary>
        /// Every builder copies this seven-bit address from the resolved chip, except
        /// CreateFromV3Config, which copies it from the entry before matching.
        /// </summary>
        public Byte ChipAddress
        {
            get { return _chipAddress; }
            set { _chipAddress = value; }
        }

        public Int32 FrequencyInkHz
        {
            get { return _frequencyInkHz; }
            set { _frequencyInkHz = value; }
        }

        public eMfrPhase3880 PhaseConfig
        {
            get { return _phaseConfig; }
            set 
            {
                _phaseConfig = value;
                // Underscores become commas so the name parses as a list. Phase0_120 gives
                // "Phase0,120", which ConverPhaseAnglesString turns into {0, 120}.
                _phaseAngles = ConverPhaseAnglesString(value.ToString().Replace("_", ","));
            }
        }

        public eMfrPhase3883 PhaseConfig83
        {
            get { return _phaseConfig83; }
            set 
            { 
                _phaseConfig83 = value;
                // Single-angle names need no splitting, so Phase270 becomes {270}.
                _phaseAngles = ConverPhaseAnglesString(value.ToString().Replace("_", ","));
            }
        }

        public eMfrPhase3888 PhaseConfig88
        {
            get { return _phaseConfig88; }
            set
            {
                // This variant's angles do not come from the enum name. Angles are cleared here,
                // and the raw enum value is kept in ChipPhaseValue. ConverPhaseAnglesObderen3888
                // maps the value to angles.
                _phaseConfig88 = value;
                _chipPhaseValue = (ushort)value;
                _phaseAngles = null;
            }
        }

        public eMfrPhase3882Pre PhaseConfig82Pre
        {
            get { return _phaseConfig82Pre; }
            set 
            {
                _phaseConfig82Pre = value;
                string valueString = value.ToString();
                // The name must contain "MD", and the -1 also drops the underscore before it. For
                // Phase0_120_MD83P3, "MD" is at index 11, the substring is "Phase0_120" and the
                // angles are {0, 120}. If "MD" is absent, IndexOf returns -1 and Substring throws
                // ArgumentOutOfRangeException.
                _phaseAngles = ConverPhaseAnglesString(valueString.Substring(0, valueString.IndexOf("MD") - 1).Replace("_", ","));
            }
        }

        public eMfrPhase3882 PhaseConfig82
        {
            get { return _phaseConfig82; }
            set
            {
                _phaseConfig82 = value;
                string valueString = value.ToString();
                // Same trimming as PhaseConfig82Pre: everything from the underscore before "MD" is
                // dropped, so the duty label never reaches the angle parser.
                _phaseAngles = ConverPhaseAnglesString(valueString.Substring(0, valueString.IndexOf("MD") - 1).Replace("_", ","));
            }
        }
        #endregion

        #region Non-Dsiplay Properties
        public IChip Chip { get { return _chip; } }

        /// <summary>
        /// The setter stores the array reference as given. The V3 builders use it for families
        /// whose angles come straight from text rather than from an enum.
        /// </summary>
        public float[] PhaseAngles 
        {
            get { return _phaseAngles; }
            set
            {
                _phaseAngles = value;
            }
        }

        /// <summary>
        /// Assigning this alone does not change _phaseConfig88. Only the PhaseConfig88 setter keeps
        /// the two in step.
        /// </summary>
        public ushort ChipPhaseValue
        {
            get { return _chipPhaseValue; }
            set
            {
                _chipPhaseValue = value;
            }
        }

        public float MaxDuty
        {
            get { return _maxDuty; }
            set { _maxDuty = value; }
        }
        #endregion
      
        /// <summary>
        /// Resolves the chip by number: the digits after the first character of ChipId, plus
        /// uOffset. For example, ChipId "U3" with uOffset 2 looks up chip 5. The chip actually
        /// stored is the first in AllChips that shares that chip's seven-bit address, which need
        /// not be the object that was looked up. Phase parsing then follows the chip's MfrType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MultiphaseChipConfig AddFromV3Config(MultiphaseChipConfigV3 cfg, int uOffset)
        {
            var mphCfg = new MultiphaseChipConfig();
            string strChipId = cfg.ChipId;
            var iPrjHier = ObjectFactory.GetInstance<IProjectHierarchy>();
            // int.Parse throws FormatException if anything after the first character is not an
            // integer.
            int uChip = int.Parse(strChipId.Substring(1)) + uOffset;
            var theChip = iPrjHier.GetChipByNumber(uChip);
            
            Trace.WriteLine(String.Format("Mapping MPC ChipId({0:}) to chip: {1:}. Chip is: {2}", strChipId, uChip, theChip.ChipId));
            mphCfg._chipAddress = theChip.Address.SevenBitAddress;
            // The scan stops at the first address match, so when addresses are duplicated the
            // earliest chip in AllChips wins.
            foreach (var it in ObjectFactory.GetInstance<IProjectHierarchy>().AllChips)
            {
                if (it.Address.SevenBitAddress == theChip.Address.SevenBitAddress)
                {
                    mphCfg._chip = it;
                    break;
                }
            }

            // Reached when no chip in AllChips has that address.
            if (null == mphCfg._chip)
            {
                throw new Exception(String.Format("Chip address not defined or invalid in chip: {0}", cfg.ChipId));
            }

            // The text "External Osc" becomes 0; any other value must be an integer string or
            // int.Parse throws.
            mphCfg._frequencyInkHz = convertToFreqIntegerHz(cfg.FrequencyInkHz);

            switch (mphCfg.Chip.GetChipInfo.MfrType)
            {
                case eMfrType.Fenvanix:
                case eMfrType.Ltm4675:
                case eMfrType.Ltm4676:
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
                case eMfrType.Obderen3886:
                case eMfrType.Obderen3886_1:
                case eMfrType.Ltm4766:
                case eMfrType.Obderen3884:
                case eMfrType.Ltm4699:
                case eMfrType.Obderen7132:
                case eMfrType.Obderen3887:
                case eMfrType.Obderen3889:
                case eMfrType.Obderen7880:
                    // The enum families write backing fields directly, so the display setters do
                    // not run and _phaseAngles is not derived here.
                    mphCfg._phaseConfig = convertoToPhaseEnum(cfg.PhaseConfig);
                    break;
                case eMfrType.Obderen3882Pre:
                    // cfg.MaxDuty supplies the duty label when PhaseConfig carries none. When both
                    // are missing, the highest-duty member for the two angles is chosen.
                    mphCfg._phaseConfig82Pre = convertoToPhaseEnum82Pre(cfg.PhaseConfig, cfg.MaxDuty);
                    break;
                case eMfrType.Obderen3882:
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    mphCfg._phaseConfig82 = convertoToPhaseEnum82(cfg.PhaseConfig, cfg.MaxDuty);
                    break;
                case eMfrType.Obderen3883:
                    mphCfg._phaseConfig83 = convertoToPhaseEnum83(cfg.PhaseConfig);
                    break;
                case eMfrType.Obderen3888:
                case eMfrType.Obderen3888_1:
                case eMfrType.Obderen3888_9:
                    // Going through the PhaseConfig88 property keeps ChipPhaseValue in step with
                    // the enum and clears any earlier angles.
                    mphCfg.PhaseConfig88 = convertoToPhaseEnum88(cfg.PhaseConfig);
                    break;
                case eMfrType.Lt7182S:
                case eMfrType.Lt7184S:
                case eMfrType.Ltm4714:
                    // For two-angle families, "45,225" yields {45, 225}. A part that fails
                    // float.TryParse becomes 0 instead of throwing, but any part count other than
                    // two throws.
                    var strs = cfg.PhaseConfig.Split(',');
                    if (strs.Length == 2)
                    {
                        float f0, f1;
                        mphCfg.PhaseAngles = new float[]
                        {
                             (float.TryParse(strs[0], out f0)) ? f0 : (float)0.0,
                             (float.TryParse(strs[1], out f1)) ? f1 : (float)0.0
                        };
                    }
                    else
                    {
                        throw new Exception(String.Format("MpcV3/V4 file Phase configuration for Lt7182/84 in invalid format: {0}", cfg.PhaseConfig));
                    }
                    break;
                case eMfrType.Lt7171:
                case eMfrType.Lt7171_1:
                case eMfrType.Lt7173:
                case eMfrType.Lt7170:
                case eMfrType.Lt7170_1:
                case eMfrType.Lt7172:
                    // Single-angle families parse the whole PhaseConfig text, and text that does
                    // not parse gives an angle of 0.
                    float f;
                    mphCfg.PhaseAngles = new float[] 
                        {
                            (float.TryParse(cfg.PhaseConfig, out f)) ? f : (float)0.0
                        };
                    break;
                default:
                    // Any MfrType not listed above is rejected here. CreateFromChip, by contrast,
                    // leaves such chips without phase settings.
                    throw new NotImplementedException();
            }
            
            return mphCfg;
        }

        /// <summary>
        /// Resolves the chip by the ChipAddress in the V3 entry instead of by chip number. The
        /// first chip found at that address must also have a NameWithoutAddress equal to ChipId,
        /// otherwise the entry is rejected. Only that first match is checked. The MfrType switch
        /// that follows applies the same parsing rules as AddFromV3Config.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MultiphaseChipConfig CreateFromV3Config(MultiphaseChipConfigV3 cfg)
        {
            var mphCfg = new MultiphaseChipConfig();
            mphCfg._chipAddress = cfg.ChipAddress;
            IChip foundChip = null;
            foreach (IChip chip in ObjectFactory.GetInstance<IProjectHierarchy>().AllChips)
            {
                if (chip.Address.SevenBitAddress == cfg.ChipAddress)
                {
                    // A name mismatch throws at once instead of going on to later chips with the
                    // same address.
                    if (chip.NameWithoutAddress != cfg.ChipId)
                    {
                        throw new Exception("Settings.bsm_GUI external configuration file deprecated and does not contain V3/V4 ChipId syntax.");  
                    }
                    foundChip = chip;
                    break;
                }
            }
            mphCfg._chip = foundChip;

            // Reached when no chip has the configured address.
            if (mphCfg._chip == null)
            {
                //show invalid xls chipaddress
                throw new Exception(String.Format("Chip address not defined or invalid in chip: {0}", cfg.ChipId));
            }
            mphCfg._frequencyInkHz = convertToFreqIntegerHz(cfg.FrequencyInkHz);

            switch (mphCfg.Chip.GetChipInfo.MfrType)
            {
                case eMfrType.Fenvanix:
                case eMfrType.Ltm4675:
                case eMfrType.Ltm4676:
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
                case eMfrType.Obderen3886:
                case eMfrType.Obderen3886_1:
                case eMfrType.Ltm4766:
                case eMfrType.Obderen3884:
                case eMfrType.Ltm4699:
                case eMfrType.Obderen7132:
                case eMfrType.Obderen3887:
                case eMfrType.Obderen3889:
                case eMfrType.Obderen7880:
                    mphCfg._phaseConfig = convertoToPhaseEnum(cfg.PhaseConfig);
                    break;
                case eMfrType.Obderen3882:
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    mphCfg._phaseConfig82 = convertoToPhaseEnum82(cfg.PhaseConfig, cfg.MaxDuty);
                    break;
                case eMfrType.Obderen3882Pre:
                    mphCfg._phaseConfig82Pre = convertoToPhaseEnum82Pre(cfg.PhaseConfig, cfg.MaxDuty);
                    break;
                case eMfrType.Obderen3883:
                    mphCfg._phaseConfig83 = convertoToPhaseEnum83(cfg.PhaseConfig);
                    break;
                case eMfrType.Obderen3888:
                case eMfrType.Obderen3888_1:
                case eMfrType.Obderen3888_9:
                    mphCfg.PhaseConfig88 = convertoToPhaseEnum88(cfg.PhaseConfig);
                    break;
                case eMfrType.Lt7182S:
                case eMfrType.Lt7184S:
                case eMfrType.Ltm4714:
                    // Same two-angle rule as AddFromV3Config: exactly two comma-separated parts,
                    // and a part that does not parse becomes 0.
                    var strs = cfg.PhaseConfig.Split(',');
                    if (strs.Length == 2)
                    {
                        float f0, f1;
                        mphCfg.PhaseAngles = new float[]
                        {
                             (float.TryParse(strs[0], out f0)) ? f0 : (float)0.0,
                             (float.TryParse(strs[1], out f1)) ? f1 : (float)0.0
                        };
                    }
                    else
                    {
                        throw new Exception(String.Format("MpcV3/V4 file Phase configuration for Lt7182/84 in invalid format: {0}", cfg.PhaseConfig));
                    }
                    break;
                case eMfrType.Lt7171:
                case eMfrType.Lt7171_1:
                case eMfrType.Lt7173:
                case eMfrType.Lt7170:
                case eMfrType.Lt7170_1:
                case eMfrType.Lt7172:
                    float f;
                    mphCfg.PhaseAngles = new float[] 
                        {
                            (float.TryParse(cfg.PhaseConfig, out f)) ? f : (float)0.0
                        };
                    break;
                default:
                    throw new NotImplementedException();
            }

            return mphCfg;
        }

        /// <summary>
        /// Writes the two angles larger first, with 0 written as 360. Phase120_240 gives "240,120"
        /// and Phase0_180 gives "360,180". Members without a case throw NotImplementedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ConverPhaseEnumToString(eMfrPhase3880 config)
        {
            switch (config)
            {
                case eMfrPhase3880.Phase0_120:
                    return "360,120";
                case eMfrPhase3880.Phase0_180:
                    return "360,180";
                case eMfrPhase3880.Phase0_240:
                    return "360,240";
                case eMfrPhase3880.Phase120_240:
                    return "240,120";
                case eMfrPhase3880.Phase120_300:
                    return "300,120";
                case eMfrPhase3880.Phase60_240:
                    return "240,60";
                case eMfrPhase3880.Phase90_270:
                    return "270,90";
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Phase270 gives "270", which is the format convertoToPhaseEnum83 accepts, so the two
        /// convert back and forth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ConverPhaseEnumToString83(eMfrPhase3883 config)
        {
            switch (config)
            {
                case eMfrPhase3883.Phase0:
                    return "0";
                case eMfrPhase3883.Phase120:
                    return "120";
                case eMfrPhase3883.Phase180:
                    return "180";
                case eMfrPhase3883.Phase240:
                    return "240";
                case eMfrPhase3883.Phase270:
                    return "270";
                case eMfrPhase3883.Phase300:
                    return "300";
                case eMfrPhase3883.Phase60:
                    return "60";
                case eMfrPhase3883.Phase90:
                    return "90";
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Appends the duty label to the angle pair, larger angle first with 0 written as 360. Each
        /// _1 and _2 member pair maps to identical text, for example both Phase0_180_MD87P5 members
        /// give "360,180,MD87_5", so the string alone cannot tell them apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ConvertPhaseEnumToString82Pre(eMfrPhase3882Pre config)
        {
            switch (config)
            {
                case eMfrPhase3882Pre.Phase0_120_MD91P5:
                    return "360,120,MD91_5";
                case eMfrPhase3882Pre.Phase0_180_MD87P5_1:
                    return "360,180,MD87_5";
                case eMfrPhase3882Pre.Phase0_180_MD87P5_2:
                    return "360,180,MD87_5";
                case eMfrPhase3882Pre.Phase0_180_MD91P5:
                    return "360,180,MD91_5";
                case eMfrPhase3882Pre.Phase120_300_MD91P5:
                    return "300,120,MD91_5";
                case eMfrPhase3882Pre.Phase135_315_MD87P5_1:
                    return "315,135,MD87_5";
                case eMfrPhase3882Pre.Phase135_315_MD87P5_2:
                    return "315,135,MD87_5";
                case eMfrPhase3882Pre.Phase150_330_MD91P5:
                    return "330,150,MD91_5";
                case eMfrPhase3882Pre.Phase180_300_MD91P5:
                    return "300,180,MD91_5";
                case eMfrPhase3882Pre.Phase30_210_MD91P5:
                    return "210,30,MD91_5";
                case eMfrPhase3882Pre.Phase45_225_MD87P5_1:
                    return "225,45,MD87_5";
                case eMfrPhase3882Pre.Phase45_225_MD87P5_2:
                    return "225,45,MD87_5";
                case eMfrPhase3882Pre.Phase60_240_MD91P5:
                    return "240,60,MD91_5";
                case eMfrPhase3882Pre.Phase90_270_MD87P5_1:
                    return "270,90,MD87_5";
                case eMfrPhase3882Pre.Phase90_270_MD87P5_2:
                    return "270,90,MD87_5";
                case eMfrPhase3882Pre.Phase90_270_MD91P5:
                    return "270,90,MD91_5";
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Same layout as the 3882Pre version; Phase45_225_MD87P5 gives "225,45,MD87_5".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ConvertPhaseEnumToString82(eMfrPhase3882 config)
        {
            switch (config)
            {
                case eMfrPhase3882.Phase0_120_MD83P3:
                    return "360,120,MD83_3";
                case eMfrPhase3882.Phase0_180_MD83P3:
                    return "360,180,MD83_3";
                case eMfrPhase3882.Phase0_180_MD87P5:
                    return "360,180,MD87_5";
                case eMfrPhase3882.Phase120_300_MD83P3:
                    return "300,120,MD83_3";
                case eMfrPhase3882.Phase135_315_MD87P5:
                    return "315,135,MD87_5";
                case eMfrPhase3882.Phase45_225_MD87P5:
                    return "225,45,MD87_5";
                case eMfrPhase3882.Phase60_240_MD83P3:
                    return "240,60,MD83_3";
                case eMfrPhase3882.Phase90_270_MD87P5:
                    return "270,90,MD87_5";
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// ExternalOscillator yields "External Osc", the same text that convertToFreqIntegerHz maps
        /// to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String FreqEnumToString80(eFrequencySwitch3880_2_0 freq)
        {
            switch (freq)
            {
                case eFrequencySwitch3880_2_0.Khz1000:
                    return "1000";
                case eFrequencySwitch3880_2_0.Khz250:
                    return "250";
                case eFrequencySwitch3880_2_0.Khz350:
                    return "350";
                case eFrequencySwitch3880_2_0.Khz425:
                    return "425";
                case eFrequencySwitch3880_2_0.Khz500:
                    return "500";
                case eFrequencySwitch3880_2_0.Khz575:
                    return "575";
                case eFrequencySwitch3880_2_0.Khz650:
                    return "650";
                case eFrequencySwitch3880_2_0.Khz750:
                    return "750";
                case eFrequencySwitch3880_2_0.ExternalOscillator:
                    return "External Osc";
                default:
                    throw new NotImplementedException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String IntegerFrequencyHzToString(Int32 freq)
        {
            // 0 is the external-oscillator marker; any other value, negatives included, is printed
            // as its number.
            return freq != 0 ? freq.ToString() : "External Osc";
        }

        /// <summary>
        /// Copies field by field. _chip and _phaseAngles are references, so the copy shares the
        /// same chip object and the same angle array. Changing an element of PhaseAngles on one
        /// shows in the other, while assigning a new array through the setter affects only that
        /// instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiphaseChipConfig Copy()
        {
            var Copy = new MultiphaseChipConfig();

            Copy._chip = this._chip;
            Copy._chipAddress = this._chipAddress;
            Copy._chipPhaseValue = this._chipPhaseValue;
            Copy._connectCh1VfbToCh0DifferentialVfb = this._connectCh1VfbToCh0DifferentialVfb;
            Copy._frequencyInkHz = this._frequencyInkHz;
            Copy._maxDuty = this._maxDuty;
            Copy._phaseAngles = this._phaseAngles;
            Copy._phaseConfig = this._phaseConfig;
            Copy._phaseConfig83 = this._phaseConfig83;
            Copy._phaseConfig88 = this._phaseConfig88;
            Copy._phaseConfig82Pre = this._phaseConfig82Pre;
            Copy._phaseConfig82 = this._phaseConfig82;

            return Copy;
        }
        /// <summary>
        /// Builds the configuration from a chip's current property-bag values instead of from a
        /// file. Frequency is taken only when the bag has a frequency switch value; otherwise it
        /// stays 0, which displays as external oscillator. Families that are not handled fall
        /// through with no phase set, instead of throwing NotImplementedException as the V3
        /// builders do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MultiphaseChipConfig CreateFromChip(IChip chip)
        {
            var chipbag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(chip);
            var mphCfg = new MultiphaseChipConfig();

            mphCfg._chip = chip;
            mphCfg._chipAddress = chip.Address.SevenBitAddress;

            mphCfg._connectCh1VfbToCh0DifferentialVfb = false;
            var freqSwitch = chipbag.GetFrequencySwitch();
            if (freqSwitch.HasValue)
            {
                mphCfg._frequencyInkHz = freqSwitch.Value;
            }

            // Each branch either writes a backing field directly or sets PhaseConfig88, which
            // clears the angles, so PhaseAngles is null on return for every family.
            switch (chip.MfrAndRev.MfrType)
            {
                case eMfrType.Fenvanix:
                case eMfrType.Ltm4675:
                case eMfrType.Ltm4676:
                case eMfrType.Ltm4686:
                case eMfrType.Ltm4686B:
                case eMfrType.Ltm4685:
                case eMfrType.Ltm4676A:
                case eMfrType.Ltm4677:
                case eMfrType.Obderen3887:
                    // This group looks the field up by command byte cast to Int32; the groups
                    // below look it up by command name.
                    mphCfg._phaseConfig = chipbag.GetFieldValue((Int32)(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.CommandByte)).CurrentValue.MfrPhaseFenvanixValue.PHASE;
                    break;

                case eMfrType.Obderen3888:
                case eMfrType.Obderen3888_1:
                case eMfrType.Obderen3888_9:
                    // Uses the property so that ChipPhaseValue is set from the read enum value.
                    mphCfg.PhaseConfig88 = chipbag.GetFieldValue((Int32)(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.CommandByte)).CurrentValue.MfrPhaseObderen3888Value.PHASE;
                    break;

                case eMfrType.Ltm4706:
                case eMfrType.Obderen3886:
                case eMfrType.Obderen3886_1:
                case eMfrType.Ltm4766:
                case eMfrType.Obderen3889:
                case eMfrType.Obderen7880:
                    mphCfg._phaseConfig = chipbag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886.Name).CurrentValue.MfrPhaseObderen3886Value.PHASE;
                    break;

                case eMfrType.Ltm4678:
                case eMfrType.Ltm4678A:
                case eMfrType.Ltm4681:
                case eMfrType.Ltm4682:
                case eMfrType.Ltm4683:
                case eMfrType.Ltm4680:
                case eMfrType.Ltm4700:
                case eMfrType.Ltm4664:
                case eMfrType.Obderen3884:
                case eMfrType.Ltm4699:
                case eMfrType.Obderen7132:
                    mphCfg._phaseConfig = chipbag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3884.Name).CurrentValue.MfrPhaseObderen3884Value.PHASE;
                    break;

                case eMfrType.Obderen3882Pre:
                    mphCfg._phaseConfig82Pre = chipbag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882PRE.Name).CurrentValue.MfrPhaseObderen3882PreValue.PHASE;
                    break;

                case eMfrType.Obderen3882:
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    mphCfg._phaseConfig82 = chipbag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Name).CurrentValue.MfrPhaseObderen3882Value.PHASE;
                    break;

                case eMfrType.Obderen3883:
                    mphCfg._phaseConfig83 = chipbag.GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883.Name).CurrentValue.MfrPhaseObderen3883Value.PHASE;
                    break;

                //Not MPC chips - however are picked up here because are configured digital chips.
                case eMfrType.Obderen2933:
                case eMfrType.Obderen2936:
                case eMfrType.Obderen2937:
                case eMfrType.Obderen2970:
                case eMfrType.Ltm4708:
                case eMfrType.Obderen2972:
                case eMfrType.Obderen2971:
                case eMfrType.Obderen2971_1:
                case eMfrType.Obderen2971_2:
                case eMfrType.Obderen2971_3:
                case eMfrType.Obderen3885CyberShuttle:
                case eMfrType.XmlDefinedDevice:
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
                case eMfrType.Obderen7106:
                case eMfrType.Ltm4710:
                case eMfrType.Obderen2499:
                case eMfrType.Obderen2497:
                case eMfrType.Obderen2637:
                case eMfrType.Lt8665S:
                    // Phase fields keep their defaults for these types and for any type in the
                    // default branch.
                    break;
                default:
                    break;
            }

            return mphCfg;
        }

        /// <summary>
        /// Builds an MD label with one truncated decimal digit. For 87.5, the integer part is 87,
        /// the decimal part is (0.5 × 10) = 5, and the result is "MD87_5". A duty of 0 yields an
        /// empty string, so no label is produced when no duty is set.
        /// </summary>
        static public string FloatMaxDutyToString(float maxDuty)
        {
            if (maxDuty == 0)
                return string.Empty;
            int integerPart = (int)maxDuty;
            int decimalPart = (int)((maxDuty - integerPart) * 10);
            return String.Format("MD{0}_{1}", integerPart, decimalPart);
        }

        /// <summary>
        /// Parses the P-separated form used in enum names: "87P5" gives 87 + 5 / 10.0 = 87.5. The
        /// text must contain a P, and everything after it is treated as tenths, so one digit is
        /// expected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float ParseMaxDutyFloatString(string strMaxDuty)
        {
            int i0 = int.Parse(strMaxDuty.Substring(0, strMaxDuty.IndexOf("P")));
            int f0 = int.Parse(strMaxDuty.Substring(strMaxDuty.IndexOf("P") + 1));
            return (float)(i0 + f0 / 10.0);
        }

        /// <summary>
        /// Reads the angles and the max duty back from an enum member name. For
        /// "Phase0_180_MD87P5_1", "MD" is at index 11, the duty text "87P5_1" is cut at its
        /// underscore to "87P5" giving 87.5, and "Phase0_180" splits into phases 0 and 180. Outputs
        /// are written only when they are found, so callers pass in their defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ParseMDPhaseString(string strEval, ref int evalPhase0, ref int evalPhase1, ref float maxDuty)
        {
            int maxDutyPoistion = strEval.IndexOf("MD");
            if (maxDutyPoistion != -1)
            {
                string strMaxDuty = strEval.Substring(maxDutyPoistion + 2);
                // Drops a trailing suffix such as the _1 or _2 that separates members which are
                // otherwise equal.
                if (strMaxDuty.Contains("_"))
                {
                    strMaxDuty = strMaxDuty.Substring(0, strMaxDuty.IndexOf("_"));
                }
                int intMd = int.Parse(strMaxDuty.Substring(0, strMaxDuty.IndexOf("P")));
                int decimalMd = int.Parse(strMaxDuty.Substring(strMaxDuty.IndexOf("P") + 1));
                maxDuty = (float)(intMd + decimalMd / 10.0);
            }
            else
            {
                // Places the imagined "MD" one past the end, so the Substring(0, position - 1)
                // below keeps the whole name. "Phase0_120" has length 10, so the position is 11
                // and Substring(0, 10) keeps all of it.
                maxDutyPoistion = strEval.Length + 1;//"_" place holder
            }

            string[] enumStrings = strEval.Substring(0, maxDutyPoistion - 1).Split('_');
            string p0 = enumStrings[0].Replace("Phase", "");
            // An empty first part leaves both phase outputs unchanged. Only the first two parts
            // are parsed, and any further parts are ignored.
            if (!string.IsNullOrEmpty(p0))
            {
                evalPhase0 = int.Parse(p0);
                if (enumStrings.Length > 1)
                {
                    evalPhase1 = int.Parse(enumStrings[1]);
                }
            }
        }

        /// <summary>
        /// Scans every member of enum T and returns the one whose parsed angles equal phase0 and
        /// phase1 and whose max duty is largest. If Phase0_180_MD87P5_1, Phase0_180_MD87P5_2 and
        /// Phase0_180_MD91P5 match, their duties are 87.5, 87.5 and 91.5, and the last is returned.
        /// Ties keep the member met first, because only a strictly larger duty replaces it. With no
        /// match the result is default(T).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetMaxMDEnum<T>(float phase0, float phase1)
        {
            // Starting below any parsed duty lets a matching member with no MD part, whose duty is
            // 0, still be chosen.
            float md = float.MinValue;
            T maxEnum = default(T);

            foreach (T evaluate in Enum.GetValues(typeof(T)))
            {
                string strEval = evaluate.ToString();
                int intP0 = 0;
                int intP1 = 0;
                float intMD = 0;
                ParseMDPhaseString(strEval, ref intP0, ref intP1, ref intMD);
                // The parsed ints are compared exactly with the float arguments, so only
                // whole-number angles can match.
                if (intP0 == phase0 && intP1 == phase1)
                {
                    if (intMD > md)
                    {
                        md = intMD;
                        maxEnum = evaluate;
                    }
                }
            }
            return maxEnum;
        }
        /// <summary>
        /// Truncates each angle to an int before joining, so {51.4, 154.3} gives "51,154". An empty
        /// array gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ConverPhaseAnglesToString(float[] phaseAngles)
        {
            var phaseAnglesInt = new List<string>();
            for (int i = 0; i < phaseAngles.Length; i++)
            {
                int phaseAngle = (int)(phaseAngles[i]);
                phaseAnglesInt.Add(phaseAngle.ToString());
            }
            return string.Join(",", phaseAnglesInt.ToArray());
        }

        /// <summary>
        /// Skips the first five characters without checking them, treating them as the "Phase"
        /// prefix, then parses each comma-separated part with float.Parse, which throws on
        /// non-numeric text. "Phase0,120" gives {0, 120}.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float[] ConverPhaseAnglesString(string phaseAngles)
        {
            var phaseAnglesInt = phaseAngles.Substring("Phase".Length).Split(',');
            var phaseAnglesFloat = new List<float>();
            for (int i = 0; i < phaseAnglesInt.Length; i++)
            {
                phaseAnglesFloat.Add(float.Parse(phaseAnglesInt[i]));
            }
            return phaseAnglesFloat.ToArray();
        }

        /// <summary>
        /// Picks one of eight fixed rows of eight values, indexed by the enum's underlying value,
        /// so only values 0 to 7 are valid and any other value throws IndexOutOfRangeException. Row
        /// 0 is all zeros, and some other rows hold NaN entries, which reach the caller unchanged.
        /// New arrays are built on every call, so a caller may modify the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float[] ConverPhaseAnglesObderen3888(eMfrPhase3888 phase3888)
        {
            float[] values = new float[8];
            float[] values2 = new float[8] { 120f, 90f, 90f, 90f, 72f, 60f, 60f, 51.4f };
            float[] values3 = new float[8] { float.NaN, 180f, 180f, 180f, 144f, 180f, 180f, 154.3f };
            float[] values4 = new float[8] { 240f, 270f, 270f, 270f, 216f, 240f, 240f, 205.7f };
            float[] values5 = new float[8] { 60f, 45f, 30f, 45f, 288f, 120f, 120f, 102.9f };
            float[] values6 = new float[8] { 180f, float.NaN, 150f, 135f, 24f, 300f, 300f, 257.1f };
            float[] values7 = new float[8] { 300f, 225f, 270f, 225f, 264f, 30f, 30f, 308.6f };
            float[] values8 = new float[8] { float.NaN, float.NaN, float.NaN, 315f, 144f, float.NaN, 210f, 25.7f };
            return new float[8][]
            {
            values,
            values2,
            values3,
            values4,
            values5,
            values6,
            values7,
            values8
            }[(int)phase3888];
        }

        //the 'Phase0-120'
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static eMfrPhase3880 convertoToPhaseEnum(string config)
        {
            //will accept "360,120"
            string[] temp0 = config.Split(',');
            // Exactly two parts are required, and each must be an integer or int.Parse throws
            // FormatException.
            if (temp0.Length != 2)
            {
                throw new Exception("Phase configuration string not in correct 2degree,1degree format. E.g., 360,120");
            }
            int Degree2 = int.Parse(temp0[0]);
            int Degree1 = int.Parse(temp0[1]);
            // "360,120" builds the name "Phase360_120". Enum.Parse throws ArgumentException when
            // the enum has no member with that name.
            string eVal = String.Format("Phase{0}_{1}", Degree2, Degree1);
            return (eMfrPhase3880)Enum.Parse(typeof(eMfrPhase3880), eVal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static eMfrPhase3883 convertoToPhaseEnum83(string config)
        {
            //will accept "270"
            string[] temp0 = config.Split(',');
            // Exactly one part is required, so any comma in the text gets it rejected.
            if (temp0.Length != 1)
            {
                throw new Exception("Phase configuration string not in correct 1degree format. E.g., 270");
            }
            int Degree2 = int.Parse(temp0[0]);
            // "270" becomes "Phase270", the same name the PhaseConfig83 setter turns back into
            // {270}.
            string eVal = String.Format("Phase{0}", Degree2);
            return (eMfrPhase3883)Enum.Parse(typeof(eMfrPhase3883), eVal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static eMfrPhase3888 convertoToPhaseEnum88(string config)
        {
            // The config text is used as the enum name itself. Enum.Parse also accepts the numeric
            // value as text, and it throws ArgumentException for an unknown name.
            return (eMfrPhase3888)Enum.Parse(typeof(eMfrPhase3888), config);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static eMfrPhase3882Pre convertoToPhaseEnum82Pre(string config, string maxDuty)
        {
            //will accept "360,120,MD83_3-" or 360,120 with maxDuty
            string[] temp0 = config.Split(',');
            // Two parts need maxDuty or fall back to the highest duty, while three parts normally
            // carry the MD label.
            if (temp0.Length != 3 && temp0.Length != 2)
            {
                throw new Exception("Phase configuration string not in correct 2degree,1degree,maxDuty format. E.g., 360,120,MD83_3");
            }
            int Degree2 = int.Parse(temp0[0]);
            int Degree1 = int.Parse(temp0[1]);
            string strMaxDuty = "";
            // The check looks at the whole text, so a third part without "MD" is ignored and
            // maxDuty is used instead.
            if (config.Contains("MD"))
            {
                strMaxDuty = temp0[2];
            }
            else
            {
                // With neither an MD part nor a maxDuty, the member with the largest duty for this
                // angle pair is returned, or default if none matches.
                if (string.IsNullOrEmpty(maxDuty))
                {
                    //return the max MD
                    return GetMaxMDEnum<eMfrPhase3882Pre>(Degree2, Degree1);
                }
                // maxDuty is expected without its prefix, so "91_5" becomes "MD91_5".
                strMaxDuty = "MD" + maxDuty;
            }

            // "360,120" with maxDuty "91_5" gives the name "Phase360_120_MD91_5", which must exist
            // in the enum or Enum.Parse throws ArgumentException.
            string eVal = String.Format("Phase{0}_{1}_{2}", Degree2, Degree1, strMaxDuty);

            return (eMfrPhase3882Pre)Enum.Parse(typeof(eMfrPhase3882Pre), eVal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static eMfrPhase3882 convertoToPhaseEnum82(string config, string maxDuty)
        {
            //will accept "360,120,MD83_3-" or 360,120 with maxDuty
            string[] temp0 = config.Split(',');
            // Same parsing rules as convertoToPhaseEnum82Pre, applied to eMfrPhase3882.
            if (temp0.Length != 3 && temp0.Length != 2)
            {
                throw new Exception("Phase configuration string not in correct 2degree,1degree,maxDuty format. E.g., 360,120,MD83_3");
            }
            int Degree2 = int.Parse(temp0[0]);
            int Degree1 = int.Parse(temp0[1]);
            string strMaxDuty = "";
            if (config.Contains("MD"))
            {
                strMaxDuty = temp0[2];
            }
            else
            {
                if (string.IsNullOrEmpty(maxDuty))
                {
                    //return the max MD
                    return GetMaxMDEnum<eMfrPhase3882>(Degree2, Degree1);
                }
                strMaxDuty = "MD" + maxDuty;
            }
            string eVal = String.Format("Phase{0}_{1}_{2}", Degree2, Degree1, strMaxDuty);
            return (eMfrPhase3882)Enum.Parse(typeof(eMfrPhase3882), eVal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int convertToFreqIntegerHz(String hz)
        {
            // An exact, case-sensitive match on "External Osc" gives 0, reversing
            // IntegerFrequencyHzToString; any other text must be an integer.
            return hz == "External Osc" ? 0 : int.Parse(hz);
        }
    }
}
