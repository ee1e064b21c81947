/*
 * Classifies eMfrType values through static, stateless lookups. It decides which devices run in
 * current or voltage mode, have NVM, count as standard or general PMBus devices, or report a
 * special identifier, and which command byte or constant applies to each. The predicates build on
 * each other: MfrIsPmbusDevice widens MfrIsStandardPmbusDevice, MfrHasSpecialId consults
 * MfrIsPmbusDevice, and MfrIOutScaleCommand falls through the derived-from checks to the standard
 * PMBus test. Defaults differ by method: some answer true for unlisted types, some false, and the
 * command-code and DCR lookups throw NotImplementedException, so callers must pass only the types
 * those switches name.
 */
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX
{
    public partial class ChipInfo : IChipInfo, ICommandPlusCapability
    {
        /// <summary>
        /// Answers true only when MfrIs388x accepts the type and the type is also in the list
        /// below; failing either test gives false. For example, a listed type that MfrIs388x
        /// rejects still returns false because of the early exit.
        /// </summary>
        public static bool MfrIsCurrentMode(eMfrType mfrType)
        {
            if (!MfrIs388x(mfrType)) return false;
            switch (mfrType)
            {
                case eMfrType.Fenvanix:
                case eMfrType.Obderen3886:
                case eMfrType.Obderen3886_1:
                case eMfrType.Obderen3883:
                case eMfrType.Ltm4675:
                case eMfrType.Ltm4676:
                case eMfrType.Ltm4676A:
                case eMfrType.Ltm4677:
                case eMfrType.Ltm4678:
                case eMfrType.Ltm4678A:
                case eMfrType.Ltm4681:
                case eMfrType.Ltm4682:
                case eMfrType.Ltm4683:
                case eMfrType.Ltm4680:
                case eMfrType.Ltm4685:
                case eMfrType.Ltm4686:
                case eMfrType.Ltm4686B:
                case eMfrType.Ltm4664:
                case eMfrType.Ltm4699:
                case eMfrType.Ltm4700:
                case eMfrType.Ltm4706:
                case eMfrType.Ltm4766:
                case eMfrType.Obderen3884:
                case eMfrType.Obderen3887:
                case eMfrType.Obderen3889:
                case eMfrType.Obderen7880:
                case eMfrType.Obderen7132:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Uses the same MfrIs388x gate as MfrIsCurrentMode but a separate, much shorter list. The
        /// two lists share no type, so at most one of the two methods returns true for a given
        /// type, and a type in neither list gets false from both.
        /// </summary>
        public static bool MfrIsVoltageMode(eMfrType mfrType)
        {
            if (!MfrIs388x(mfrType)) return false;
            switch (mfrType)
            {
                case eMfrType.Obderen3882:
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Works as a deny list: MfrIsADM127x types and the types listed below return false, and
        /// any type not named here returns true.
        /// </summary>
        public static bool MfrHasNvm(eMfrType mfrType)
        {
            // This check runs before the switch, so ADM127x types need not appear in the list to
            // get false.
            if (MfrIsADM127x(mfrType)) return false;
            switch (mfrType)
            {
                case eMfrType.Ltm4698:
                case eMfrType.Obderen2970:
                case eMfrType.Ltm4708:
                case eMfrType.XmlDefinedDevice:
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
                case eMfrType.Obderen7842:
                case eMfrType.Obderen4215:
                case eMfrType.Obderen4260:
                case eMfrType.Obderen4261:
                case eMfrType.Obderen4280:
                case eMfrType.Obderen3337:
                case eMfrType.Ltm4719:
                case eMfrType.Obderen4286:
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
                case eMfrType.Lucky:
                    return false;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Picks the calibration-gain command by testing groups in order and returning on the first
        /// match, so the specific device lists win over the general MfrIsStandardPmbusDevice
        /// fallback. Obderen7880 maps to MFR_IIN_CAL_GAIN_PAGED_OBDEREN, Ltm4766 reaches
        /// MFR_IOUT_CAL_GAIN_OBDEREN3886_9 through MfrIsDerivedFrom3886_9, and Obderen3888_9
        /// reaches MFR_IOUT_CAL_GAIN_OBDEREN3888. A type that matches nothing and is not a standard
        /// PMBus device, such as Obderen3815, returns null, so callers must check the result.
        /// </summary>
        public static CltPmbusCommand MfrIOutScaleCommand(eMfrType mfrType)
        {
            // Ltm4676 is absent from this first group and from the next, so it is decided by the
            // later checks.
            if (mfrType == eMfrType.Ltm4676A || mfrType == eMfrType.Ltm4675 || mfrType == eMfrType.Ltm4686 || mfrType == eMfrType.Ltm4686B || mfrType == eMfrType.Ltm4685 || mfrType == eMfrType.Ltm4677)
                return CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN;
            else if (mfrType == eMfrType.Ltm4678 || mfrType == eMfrType.Ltm4678A || mfrType == eMfrType.Ltm4683 || mfrType == eMfrType.Ltm4682 || mfrType == eMfrType.Ltm4681 || mfrType == eMfrType.Ltm4680
                     || mfrType == eMfrType.Ltm4664 || mfrType == eMfrType.Ltm4699 || mfrType == eMfrType.Ltm4700)
                return CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4678;
            else if (mfrType == eMfrType.Ltm4706)
                return CltPmbusCommand.MFR_IOUT_CAL_GAIN_LTM4706;
            else if (mfrType == eMfrType.Obderen7880)
                return CltPmbusCommand.MFR_IIN_CAL_GAIN_PAGED_OBDEREN;
            else if (MfrIsDerivedFrom3888_9(mfrType))
                return CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN3888;
            else if (MfrIsDerivedFrom3886_9(mfrType))
                return CltPmbusCommand.MFR_IOUT_CAL_GAIN_OBDEREN3886_9;
            else if (MfrIsStandardPmbusDevice(mfrType))
                return CltPmbusCommand.IOUT_CAL_GAIN;
            else
                return null;
        }

        /// <summary>
        /// Returns true unless the type belongs to a group rejected through MfrIs293xDevice,
        /// MfrIs2937 or MfrIsADM127x, or is one of the named exclusions, XmlDefinedDevice among
        /// them. Because the whole expression is a chain of negations, any type not named here
        /// counts as a standard PMBus device.
        /// </summary>
        public static bool MfrIsStandardPmbusDevice(eMfrType mfrType)
        {
            return !MfrIs293xDevice(mfrType) && !MfrIs2937(mfrType) && mfrType != eMfrType.Obderen3885CyberShuttle
                   && mfrType != eMfrType.Obderen3815 && mfrType != eMfrType.Obderen7131 && mfrType != eMfrType.Obderen7131_1 &&
                   mfrType != eMfrType.Ltm4698 && mfrType != eMfrType.Obderen7841 && mfrType != eMfrType.Obderen7106
                   && mfrType != eMfrType.Ltm4710 && mfrType != eMfrType.Obderen7842 && mfrType != eMfrType.Obderen2970 && mfrType != eMfrType.Ltm4708
                   && mfrType != eMfrType.Obderen2499 && mfrType != eMfrType.Obderen2497 && mfrType != eMfrType.Obderen2637 && mfrType != eMfrType.Obderen4282
                   && mfrType != eMfrType.Obderen4281 && mfrType != eMfrType.Obderen4284 && mfrType != eMfrType.Obderen4286 && mfrType != eMfrType.Obderen4287
                   && mfrType != eMfrType.Obderen3337 && mfrType != eMfrType.Ltm4719 
                   && mfrType != eMfrType.LT4201 
                   && mfrType != eMfrType.Lt3074 && mfrType != eMfrType.Ltm3360A &&
                   mfrType != eMfrType.Max20860A && mfrType != eMfrType.Max20860B && mfrType != eMfrType.Max16550 &&
                   mfrType != eMfrType.Max16551 && mfrType != eMfrType.Max16545 && mfrType != eMfrType.Max17616 &&
                   mfrType != eMfrType.Max17616A && mfrType != eMfrType.Obderen4283
                   && mfrType != eMfrType.Obderen4305 && mfrType != eMfrType.Obderen4306 && mfrType != eMfrType.TCA9545 && mfrType != eMfrType.TCA9548
                   && mfrType != eMfrType.Obderen4215 && mfrType != eMfrType.Obderen9899 && mfrType != eMfrType.Obderen4260 && mfrType != eMfrType.Obderen4280 &&
                   mfrType != eMfrType.Obderen4261 && mfrType != eMfrType.Obderen4151
                   && !MfrIsADM127x(mfrType) && mfrType != eMfrType.XmlDefinedDevice;
        }

        /// <summary>
        /// Maps two device families to the command byte of their MFR_COMMAND_PLUS command. One is
        /// the Obderen2975 group, which includes Ltm4673, Obderen2972 and the Obderen2971 variants.
        /// The other is the Obderen2977 group, which includes Ltm2987, the Obderen2980 variants,
        /// Obderen2979 and UberLinTMon.
        /// </summary>
        public static byte MfrCommandPlusCommandCode(eMfrType mfrType)
        {
            switch (mfrType)
            {
                case eMfrType.Obderen2975:
                case eMfrType.Ltm4673:
                case eMfrType.Obderen2972:
                case eMfrType.Obderen2971:
                case eMfrType.Obderen2971_1:
                case eMfrType.Obderen2971_2:
                case eMfrType.Obderen2971_3:
                    return CltPmbusCommand.MFR_COMMAND_PLUS_OBDEREN2975.CommandByte;

                case eMfrType.Obderen2977:
                case eMfrType.Ltm2987:
                case eMfrType.Obderen2980:
                case eMfrType.Obderen2980_24:
                case eMfrType.Obderen2979:
                case eMfrType.UberLinTMon:
                    return CltPmbusCommand.MFR_COMMAND_PLUS_OBDEREN2977.CommandByte;

                // Any other type throws, so callers should already know the device belongs to one
                // of the two families. MfrDataPlus0CommandCode and MfrDataPlus1CommandCode use the
                // same two groups and must stay in step with this list.
                default:
                    throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the MFR_DATA_PLUS0 command byte for the same family split as
        /// MfrCommandPlusCommandCode, throwing for every other type.
        /// </summary>
        public static byte MfrDataPlus0CommandCode(eMfrType mfrType)
        {
            switch (mfrType)
            {
                case eMfrType.Obderen2975:
                case eMfrType.Ltm4673:
                case eMfrType.Obderen2972:
                case eMfrType.Obderen2971:
                case eMfrType.Obderen2971_1:
                case eMfrType.Obderen2971_2:  
                case eMfrType.Obderen2971_3:
                    return CltPmbusCommand.MFR_DATA_PLUS0_OBDEREN2975.CommandByte;

                case eMfrType.Obderen2977:
                case eMfrType.Ltm2987:
                case eMfrType.Obderen2980:
                case eMfrType.Obderen2980_24:
                case eMfrType.Obderen2979:
                case eMfrType.UberLinTMon:
                    return CltPmbusCommand.MFR_DATA_PLUS0_OBDEREN2977.CommandByte;

                default:
                    throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Uses the same family split again, this time for MFR_DATA_PLUS1. A type added to only one
        /// of the three switches makes one lookup succeed while another throws for that device.
        /// </summary>
        public static byte MfrDataPlus1CommandCode(eMfrType mfrType)
        {
            switch (mfrType)
            {
                case eMfrType.Obderen2975:
                case eMfrType.Ltm4673:
                case eMfrType.Obderen2972:
                case eMfrType.Obderen2971:
                case eMfrType.Obderen2971_1:
                case eMfrType.Obderen2971_2:
                case eMfrType.Obderen2971_3:
                    return CltPmbusCommand.MFR_DATA_PLUS1_OBDEREN2975.CommandByte;

                case eMfrType.Obderen2977:
                case eMfrType.Ltm2987:
                case eMfrType.Obderen2980:
                case eMfrType.Obderen2980_24:
                case eMfrType.Obderen2979:
                case eMfrType.UberLinTMon:
                    return CltPmbusCommand.MFR_DATA_PLUS1_OBDEREN2977.CommandByte;

                default:
                    throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the nominal DCR constant for the fifteen listed types. For example, Ltm4678 and
        /// Ltm4678A share a case and both return 0.68, and Ltm4681 and Ltm4680 both return 0.4.
        /// Ltm4686 and Ltm4685 carry the same value, 3.89, while Ltm4686B differs at 1.406.
        /// </summary>
        public static float GetNomDCRForMfrType(eMfrType mfrType)
        {
            // This starting value is never returned, since every path either assigns a listed
            // value or throws.
            float nom_DCR = 1.0f;
            switch (mfrType)
            {
                    case eMfrType.Ltm4675:
                    nom_DCR = 4.46f;
                    break;
                    case eMfrType.Ltm4686: nom_DCR = 3.89f; break;
                    case eMfrType.Ltm4686B: nom_DCR = 1.406f; break;
                    case eMfrType.Ltm4685: nom_DCR = 3.89f; break;
                    case eMfrType.Ltm4676: nom_DCR = 3.281f; break;
                    case eMfrType.Ltm4676A: nom_DCR = 3.28f; break;
                    case eMfrType.Ltm4677: nom_DCR = 2.48f; break;
                    case eMfrType.Ltm4678:
                    case eMfrType.Ltm4678A:
                        nom_DCR = 0.68f; break;
                case eMfrType.Ltm4681:
                case eMfrType.Ltm4680:
                    nom_DCR = 0.4f;
                    break;
                case eMfrType.Ltm4682:
                case eMfrType.Ltm4683:
                    nom_DCR = 0.36f;
                    break;
                case eMfrType.Ltm4664:
                    nom_DCR = 0.39f;
                    break;
                case eMfrType.Ltm4700:
                    nom_DCR = 0.286f;
                    break;
                 // Unlisted types throw, including Ltm4699, Ltm4706 and Ltm4766, which appear in
                 // MfrIsCurrentMode's list, so passing the current-mode check alone does not make
                 // this lookup succeed.
                 default:                        
                    throw new System.NotImplementedException();
           }
            return nom_DCR;

        }

        /// <summary>
        /// Accepts exactly the same fifteen types as GetNomDCRForMfrType and gives all of them
        /// 3860, so the two lookups succeed or throw together.
        /// </summary>
        public static float GetDCRTempCoForMfrType(eMfrType mfrType)
        {
            // Never returned: the switch either assigns 3860 or throws.
            float ret = 1.0f;
            switch (mfrType)
            {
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
                    case eMfrType.Ltm4664:
                        ret = 3860;
                        break;
                    // Ltm4706 has its own case label but falls straight into default, so it throws
                    // like any unlisted type.
                    case eMfrType.Ltm4706:                    
                default:
                    throw new System.NotImplementedException();
           }
            return ret;
        }

        /// <summary>
        /// Widens MfrIsStandardPmbusDevice with types that method excludes, such as Obderen3815,
        /// the Obderen7131 variants, Ltm4698 and Max20860A. Every standard device is therefore also
        /// a PMBus device, but not the reverse.
        /// </summary>
        public static bool MfrIsPmbusDevice(eMfrType chipMfrType)
        {
            return MfrIsStandardPmbusDevice(chipMfrType) || chipMfrType == eMfrType.Obderen3815 || chipMfrType == eMfrType.Obderen7131
                   || chipMfrType == eMfrType.Obderen7131_1 || chipMfrType == eMfrType.Ltm4698 || chipMfrType == eMfrType.Obderen7841 ||
                   chipMfrType == eMfrType.Obderen7106 || chipMfrType == eMfrType.Ltm4710 || chipMfrType == eMfrType.Lt8665S || chipMfrType == eMfrType.Obderen7842 || chipMfrType == eMfrType.Max20860A;
        }

        /// <summary>
        /// Decides in three stages: an early false for MfrIs880x types and Max20860A, then true for
        /// anything MfrIsPmbusDevice accepts, then the switch for whatever is left.
        /// </summary>
        public static bool MfrHasSpecialId(eMfrType mfrType)
        {
            // This runs before the PMBus test, so Max20860A returns false even though
            // MfrIsPmbusDevice accepts it.
            if (MfrIs880x(mfrType) || mfrType == eMfrType.Max20860A)
                return false;
            // Every device MfrIsPmbusDevice accepts reports a special identifier, so the switch
            // below only matters for types it rejects, such as Obderen4284, Obderen4283,
            // Obderen4287, Obderen4286 and LT4201.
            if (MfrIsPmbusDevice(mfrType))
                return true;

            // Types not listed in any case fall to the default and return false.
            switch (mfrType)
            {
                case eMfrType.Ltm4698:
                case eMfrType.Obderen3815:
                case eMfrType.Obderen7131:
                case eMfrType.Obderen7131_1:
                case eMfrType.Obderen4284:
                case eMfrType.Obderen4283:
                case eMfrType.Obderen4287:
                case eMfrType.Obderen4286:
                case eMfrType.LT4201:
                    return true;

                // Obderen3337 and Ltm4719 are named with an explicit false, which gives the same
                // result as the default case.
                case eMfrType.Obderen3337:
                case eMfrType.Ltm4719:
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Obderen2972 and every type that MfrIs2971Flavor accepts count as derived from 2972.
        /// </summary>
        public static bool MfrIsDerivedFrom2972(eMfrType mfrType)
        {
            return mfrType == eMfrType.Obderen2972 || MfrIs2971Flavor(mfrType);
        }

        /// <summary>
        /// Only Ltm4766 qualifies; MfrIOutScaleCommand uses this to select
        /// MFR_IOUT_CAL_GAIN_OBDEREN3886_9.
        /// </summary>
        public static bool MfrIsDerivedFrom3886_9(eMfrType mfrType)
        {
            return mfrType == eMfrType.Ltm4766;
        }

        /// <summary>
        /// Only Obderen3888_9 qualifies. MfrIOutScaleCommand tests this before the 3886_9 check,
        /// and MfrIsDerivedFrom3888 accepts everything this accepts.
        /// </summary>
        public static bool MfrIsDerivedFrom3888_9(eMfrType mfrType)
        {
            return mfrType == eMfrType.Obderen3888_9;
        }

        /// <summary>
        /// This covers Obderen3888, Obderen3888_1 and everything MfrIsDerivedFrom3888_9 accepts.
        /// A type derived from 3888_9 is therefore also treated as derived from 3888.
        /// </summary>
        public static bool MfrIsDerivedFrom3888(eMfrType mfrType)
        {
            return mfrType == eMfrType.Obderen3888 || mfrType == eMfrType.Obderen3888_1 || MfrIsDerivedFrom3888_9(mfrType);
        }

    }
}
