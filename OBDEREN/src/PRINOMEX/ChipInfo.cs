/*
 * Describes one device by its eMfrType and, for some parts, a silicon revision, and answers
 * capability questions about it. A ChipInfo is built either from explicit enum values or from a
 * ChipConfig. Its fields are readonly and set only in those constructors. Most properties are
 * switch statements or boolean chains over MfrType. They mix explicit part lists with shared
 * predicates such as IsStandardPmbusDevice, Is297x and IsADM127x; where an explicit case or early
 * return comes before such a predicate, the listed parts override it. The private static helpers
 * sort module types by the controller group they belong to.
 */
using System;
using System.Runtime.CompilerServices;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PmBusMfrType = OBDEREN.PRINOMEX.Domain.Protocols.PmBus.MfrType;

namespace PRINOMEX
{
    public partial class ChipInfo : IChipInfo, ICommandPlusCapability
    {
        #region Fields

        /// <summary>
        /// Selects which revision field means anything: SiliconRev reads _obderen2978Rev only for
        /// Obderen2978 and _fenvanixRev only for Fenvanix, and every capability property below
        /// branches on this value.
        /// </summary>
        private readonly eMfrType _mfrType;
        /// <summary>
        /// Meaningful only when _mfrType is Obderen2978; for other types it holds whatever the
        /// first constructor was given, or the enum default from the ChipConfig constructor.
        /// </summary>
        private readonly eObderen2978Rev _obderen2978Rev;
        /// <summary>
        /// Set only by the enum-based constructor and read only through Obderen2974Rev.
        /// </summary>
        private readonly eObderen2974Rev _obderen2974Rev;
        private readonly eFenvanixRev _fenvanixRev;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Stores all four values as given with no cross-check, so a revision that does not match
        /// mfrType is kept but ignored by SiliconRev. Parameters come in the order type, 2978
        /// revision, Fenvanix revision, 2974 revision, which differs from the field order above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChipInfo(eMfrType mfrType, eObderen2978Rev obderen2978Rev, eFenvanixRev fenvanixRev, eObderen2974Rev obderen2974Rev)
        {
            _mfrType = mfrType;
            this._obderen2978Rev = obderen2978Rev;
            this._fenvanixRev = fenvanixRev;
            this._obderen2974Rev = obderen2974Rev;
        }

        /// <summary>
        /// The part type is derived from the config first, because the revision parse below depends
        /// on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChipInfo(ChipConfig config)
        {
            // Only the OBDEREN2978 and FENVANIX revisions are parsed from the config. The other
            // revision fields keep their enum default, so Obderen2974Rev always holds
            // default(eObderen2974Rev) when built this way.
            _mfrType = PmBusMfrType.GetMfrType(config);

            // Types other than Obderen2978 and Fenvanix match no case and there is no default, so
            // both revision fields stay at their enum default and nothing is thrown here.
            switch (_mfrType)
            {
                case eMfrType.Obderen2978:
                    // Only config.SiliconRev is parsed, and only by the parser for the matching
                    // part, so the 2978 parser is never called for a Fenvanix config.
                    _obderen2978Rev = PmBusMfrType.GetObderen2978Rev(config.SiliconRev);
                    break;
                case eMfrType.Fenvanix:
                    _fenvanixRev = PmBusMfrType.GetFenvanixRev(config.SiliconRev);
                    break;
            }
        }
        #endregion Constructors

        #region Implementation of IMfrInfo

        public eObderen2978Rev Obderen2978Rev { [MethodImpl(MethodImplOptions.NoInlining)] get { return _obderen2978Rev; } }

        public Version SiliconRev
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Maps only revisions that are listed to a Version. For an OBDEREN2978 or FENVANIX
                // whose revision is not listed, this throws NotImplementedException instead of
                // falling back to 1.0. Callers reading this for those two parts must be ready for
                // that.
                switch (_mfrType)
                {
                    case eMfrType.Obderen2978:
                        // For example, eObderen2978Rev.Obderen2978Rev1_1 gives Version(1, 1), so its Major
                        // is 1 and its Minor is 1.
                        switch (_obderen2978Rev)
                        {
                            case eObderen2978Rev.Obderen2978Rev1_0:
                                return new Version(1, 0);

                            case eObderen2978Rev.Obderen2978Rev1_1:
                                return new Version(1, 1);

                            case eObderen2978Rev.Obderen2978Rev2_0:
                                return new Version(2, 0);

                            default:
                                throw new NotImplementedException();
                        }

                    // Only FenvanixRev2_0 is mapped here, to Version(2, 0); every other Fenvanix
                    // revision reaches the throw below.
                    case eMfrType.Fenvanix:
                        switch (_fenvanixRev)
                        {
                            case eFenvanixRev.FenvanixRev2_0:
                                return new Version(2, 0);

                            default:
                                throw new NotImplementedException();
                        }

                    default:
                        return new Version(1, 0); //  All other parts are considered 1, 0
                }
            }
        }

        public IMfrAndRev MfrAndRev
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The revision object comes from SingleSupportedObderen2978Rev or
                // SingleSupportedFenvanixRev, not from the stored revision fields. Two ChipInfo
                // objects built with different revisions of the same part therefore give the same
                // value here.
                switch (_mfrType)
                {
                    case eMfrType.Obderen2978:
                        return new MfrAndRev(_mfrType, SingleSupportedObderen2978Rev);

                    case eMfrType.Fenvanix:
                        return new MfrAndRev(_mfrType, SingleSupportedFenvanixRev);

                    default:
                        // Types other than the two with a single supported revision get a null
                        // revision object, so code reading MfrAndRev sees null there.
                        return new MfrAndRev(_mfrType, null);
                }
            }
        }

        public eFenvanixRev FenvanixRev { [MethodImpl(MethodImplOptions.NoInlining)] get { return _fenvanixRev; } }
        #endregion Implementation of IMfrInfo

        /// <summary>
        /// Reports only the 3884 group from MfrIs3884BasedModule; for example Ltm4676 counts as
        /// controller-based through the 3880 group, yet gives false here.
        /// </summary>
        public bool Is3884BasedModule { [MethodImpl(MethodImplOptions.NoInlining)] get { return MfrIs3884BasedModule(_mfrType); } }

        public bool SupportsPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns false when the part is not a standard PMBus device, is in the Is880x or
                // IsADM127x groups, or is one of the listed types. For example, Ltm4719 gives
                // false even when IsStandardPmbusDevice is true, while any other standard PMBus
                // part gives true.
                if (!IsStandardPmbusDevice || Is880x ||
                    MfrType == eMfrType.Obderen3337 || MfrType == eMfrType.Ltm4719 || MfrType == eMfrType.Ltm3360A ||
                    MfrType == eMfrType.Max20860A || MfrType == eMfrType.Max16545 || MfrType == eMfrType.Max16550 || MfrType == eMfrType.Max16551 || MfrType == eMfrType.Max17616 || MfrType == eMfrType.Max17616A ||
                    IsADM127x)
                    return false;

                return true;
            }
        }

        public eMfrType MfrType { [MethodImpl(MethodImplOptions.NoInlining)] get { return _mfrType; } }

        public eDeviceAbility DeviceAbility
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The DPSM check runs before the switch, so a type for which MfrIsDpsm is true
                // returns DPSM even if it also appears in a case list below.
                if (MfrIsDpsm(MfrType))
                    return eDeviceAbility.DPSM; // This is the abailities do not confuse with NumChans.

                switch (MfrType)
                {
                    // Types in this list report I2C rather than PMBus; among them Obderen3337,
                    // Ltm4719 and Ltm3360A are also excluded from paging in SupportsPage.
                    case eMfrType.Obderen2933:
                    case eMfrType.Obderen2936:
                    case eMfrType.Obderen2937:
                    case eMfrType.Obderen2970:
                    case eMfrType.Obderen2499:
                    case eMfrType.Obderen2497:
                    case eMfrType.Obderen2637:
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
                    case eMfrType.Ltm3360A:
                    case eMfrType.Obderen4305:
                    case eMfrType.Obderen4306:
                    case eMfrType.Obderen9899:
                    case eMfrType.TCA9545:
                    case eMfrType.TCA9548:
                        return eDeviceAbility.I2C; // This is not the device abilities do not confuse with NumChans.

                    // These four give the same PMBus result as the default branch.
                    case eMfrType.Obderen4287:
                    case eMfrType.Obderen4286:
                    case eMfrType.LT4201:
                    case eMfrType.Lt3074:
                        return eDeviceAbility.PMBus;

                    // XmlDefinedDevice gives None, the only None result in this switch.
                    case eMfrType.XmlDefinedDevice:
                        return eDeviceAbility.None;

                    default:
                        return eDeviceAbility.PMBus;
                }
            }
        }

        /// <summary>
        /// ClearFaultsIsPaged and HasRampControl both come from Is297x and are always opposite: a
        /// 297x part reports paged clear-faults and no ramp control, and every other part reports
        /// the reverse.
        /// </summary>
        public bool ClearFaultsIsPaged { [MethodImpl(MethodImplOptions.NoInlining)] get { return Is297x; } }

        public int NumChans { [MethodImpl(MethodImplOptions.NoInlining)] get { return MfrNumChans(_mfrType); } }

        public bool HasRampControl { [MethodImpl(MethodImplOptions.NoInlining)] get { return !Is297x; } }

        public bool HasReadIOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Both explicit lists override IsStandardPmbusDevice: the six types in the first
                // give false and the six in the second give true, whatever that predicate returns.
                // Only types in neither list fall back to it.
                switch (MfrType)
                {
                    case eMfrType.Obderen2978:
                    case eMfrType.Obderen2977:
                    case eMfrType.Ltm2987:
                    case eMfrType.Obderen2980:
                    case eMfrType.Obderen2980_24:
                    case eMfrType.Obderen2979:
                        return false;

                    case eMfrType.Ltm4698:
                    case eMfrType.Obderen3815:
                    case eMfrType.Obderen7131:
                    case eMfrType.Obderen7131_1:
                    case eMfrType.Obderen7841:
                    case eMfrType.Lt3074:
                        return true;

                    default: // We have standard command support, so we can use that.
                        return IsStandardPmbusDevice;
                }
            }
        }

        /// <summary>
        /// True for any part matching Is388x or IsDerivedFrom2972, plus Obderen2975 and Ltm4673.
        /// There is no fallback to IsStandardPmbusDevice, so other standard PMBus parts give false.
        /// </summary>
        public bool HasReadIIN { [MethodImpl(MethodImplOptions.NoInlining)] get { return Is388x || IsDerivedFrom2972 || MfrType == eMfrType.Obderen2975 || MfrType == eMfrType.Ltm4673; } }

        public bool HasExternalTemp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Every listed type gives false regardless of IsStandardPmbusDevice. All others
                // fall back to it, including Lt3074, which HasReadIOut lists as true.
                switch (MfrType)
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
                    case eMfrType.Obderen7106:
                    case eMfrType.Ltm4710:
                    case eMfrType.Lt8665S:
                    case eMfrType.Lt7182S:
                    case eMfrType.Lt7184S:
                    case eMfrType.Ltm4714:
                    case eMfrType.Lt7171:
                    case eMfrType.Lt7171_1:
                    case eMfrType.Lt7173:
                    case eMfrType.Lt7170:
                    case eMfrType.Lt7170_1:
                    case eMfrType.Lt7172:
                    case eMfrType.Obderen7842:
                        return false;

                    default: // We have standard command support, so we can use that.
                        return IsStandardPmbusDevice;
                }
            }
        }

        public bool SupportsClearFaults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The checks run in order and the first match wins, so every type given true
                // before the final IsStandardPmbusDevice test reports support even where that test
                // would be false; for example, Max16550 returns true at its own check.
                if (MfrType == eMfrType.Obderen4287) return true; // All device side.

                if (MfrType == eMfrType.Obderen3337 || MfrType == eMfrType.Ltm4719) return false; // Unsupported.

                if (MfrType == eMfrType.LT4201) return true; // All device side.

                if (MfrType == eMfrType.Lt3074) return true; // All device side.

                if (MfrType == eMfrType.Ltm3360A) return false; // None, AFAIK.

                if (MfrType == eMfrType.Max20860A || MfrType == eMfrType.Max20860B) return true;  // All device side.

                if (MfrType == eMfrType.Max16550) return true;

                if (MfrType == eMfrType.Max16551) return true;

                if (MfrType == eMfrType.Max16545) return true;

                if (MfrType == eMfrType.Max17616) return true;

                if (MfrType == eMfrType.Max17616A) return true;

                if (MfrType == eMfrType.Obderen4286 || IsADM127x || MfrType == eMfrType.Lt8665S) return true;  // All device side.

                // Reached only by types not matched above. These give false when not standard
                // PMBus or when listed, so Lt8665S, handled earlier, still gives true while
                // Ltm4710 gives false.
                if (!IsStandardPmbusDevice 
                    || MfrType == eMfrType.Obderen3815 || MfrType == eMfrType.Obderen7131 || MfrType == eMfrType.Obderen7131_1 || MfrType == eMfrType.Ltm4698 || 
                       MfrType == eMfrType.Obderen7841 || MfrType == eMfrType.Obderen7106 || MfrType == eMfrType.Ltm4710 || MfrType == eMfrType.Obderen7842)
                    return false;

                return true;
            }
        }

        public bool SupportsReboot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            { 
                // One flat OR with no exclusions: true for Is388x, Is297x and IsADM127x parts and
                // for each listed type, and false for anything else, including other standard
                // PMBus parts.
                return Is388x || MfrType == eMfrType.Obderen3815 || MfrType == eMfrType.Obderen7131 || MfrType == eMfrType.Obderen7131_1 || MfrType == eMfrType.Ltm4698 || 
                       MfrType == eMfrType.Obderen7841 || MfrType == eMfrType.Obderen7106 || MfrType == eMfrType.Ltm4710 || MfrType == eMfrType.Lt8665S || 
                       MfrType == eMfrType.Obderen7842 || MfrType == eMfrType.Obderen4282 || MfrType == eMfrType.Obderen4281 || MfrType == eMfrType.Obderen4284 || MfrType == eMfrType.Obderen4287 || MfrType == eMfrType.Obderen4286 || MfrType == eMfrType.LT4201 || MfrType == eMfrType.Lt3074 || MfrType == eMfrType.Obderen4283 ||
                       IsADM127x || MfrType == eMfrType.Lt7182S || MfrType == eMfrType.Lt7184S || MfrType == eMfrType.Ltm4714 || MfrType == eMfrType.Lt7171 || MfrType == eMfrType.Lt7171_1 || MfrType == eMfrType.Lt7173 || MfrType == eMfrType.Lt7170 || MfrType == eMfrType.Lt7170_1 || MfrType == eMfrType.Lt7172 ||
                       Is297x;
            }
        }

        public bool SupportsClearPeaks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike SupportsReboot, this chain has no Is297x term, so a 297x part reports
                // reboot support but no clear-peaks support. Is4284slash3 and Dravelio appear only
                // here among these properties.
                return Is388x || Is4284slash3 || MfrType == eMfrType.Dravelio || IsADM127x || MfrType == eMfrType.Obderen4287 || MfrType == eMfrType.LT4201 || 
                    MfrType == eMfrType.Max16550 || MfrType == eMfrType.Max16551 || MfrType == eMfrType.Max16545 ||
                    MfrType == eMfrType.Obderen3815 || MfrType == eMfrType.Obderen7131 || MfrType == eMfrType.Obderen7131_1 || 
                    MfrType == eMfrType.Ltm4698 || MfrType == eMfrType.Obderen7841 || MfrType == eMfrType.Lt7182S || MfrType == eMfrType.Lt7184S || MfrType == eMfrType.Ltm4714 || MfrType == eMfrType.Lt7171 || MfrType == eMfrType.Lt7171_1 || 
                    MfrType == eMfrType.Lt7173 || MfrType == eMfrType.Lt7170 || MfrType == eMfrType.Lt7170_1 || MfrType == eMfrType.Lt7172; // Return true for parts that does command support this.
            }
        }

        public bool SupportsOperation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Any standard PMBus device gives true at once. The remaining terms only add parts
                // for which IsStandardPmbusDevice is false, and nothing here can turn a standard
                // device to false.
                return IsStandardPmbusDevice
                    || IsADM127x 
                    || MfrType == eMfrType.Obderen4287 || MfrType == eMfrType.Obderen4286 || MfrType == eMfrType.LT4201 || MfrType == eMfrType.Lt3074 || MfrType == eMfrType.Max20860A || MfrType == eMfrType.Max20860B || MfrType == eMfrType.Max16550 || MfrType == eMfrType.Max16551 || MfrType == eMfrType.Max16545 || MfrType == eMfrType.Max17616 || MfrType == eMfrType.Max17616A || 
                    MfrType == eMfrType.Obderen3815 || MfrType == eMfrType.Obderen7131 || MfrType == eMfrType.Obderen7131_1 || MfrType == eMfrType.Ltm4698 || MfrType == eMfrType.Obderen7841 || MfrType == eMfrType.Obderen7106 || MfrType == eMfrType.Ltm4710 || MfrType == eMfrType.Lt8665S || MfrType == eMfrType.Obderen7842;
            }
        }

        public bool SupportsPmbusSequencing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the exclusion set of SupportsPage plus UberLinTMon, Ltp8800, Lt3074 and
                // Max20860B. For example, a standard PMBus Lt3074 passes SupportsPage but reports
                // no PMBus sequencing.
                if (!IsStandardPmbusDevice || Is880x || MfrType == eMfrType.UberLinTMon || MfrType == eMfrType.Ltp8800 || 
                    MfrType == eMfrType.Obderen3337 || MfrType == eMfrType.Ltm4719 || MfrType == eMfrType.Lt3074 || MfrType == eMfrType.Ltm3360A ||
                    MfrType == eMfrType.Max20860A || MfrType == eMfrType.Max20860B || MfrType == eMfrType.Max16550 || MfrType == eMfrType.Max16551 || MfrType == eMfrType.Max16545 || MfrType == eMfrType.Max17616 || MfrType == eMfrType.Max17616A ||
                    IsADM127x)
                    return false;

                return true;
            }
        }

        public bool ChipModelDefinedTelem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // True for Is2937 or IsADM127x parts and the listed types, with no fallback. Some
                // of these, such as Obderen4305 and TCA9545, are in the I2C list of DeviceAbility,
                // while others, such as Obderen4286 and Lt3074, are PMBus there.
                return Is2937 || MfrType == eMfrType.Obderen4305 || MfrType == eMfrType.Obderen4306 || MfrType == eMfrType.TCA9545 || MfrType == eMfrType.TCA9548  || 
                       MfrType == eMfrType.Obderen4260 || MfrType == eMfrType.Obderen4280 || MfrType == eMfrType.Obderen4261 || MfrType == eMfrType.Obderen4215 || MfrType == eMfrType.Obderen9899 || 
                       MfrType == eMfrType.Obderen4284 || MfrType == eMfrType.Obderen4283 || MfrType == eMfrType.Obderen4286 || MfrType == eMfrType.Obderen4287 || 
                       MfrType == eMfrType.Obderen3337 || MfrType == eMfrType.Ltm4719 || MfrType == eMfrType.LT4201 || MfrType == eMfrType.Lt3074 || MfrType == eMfrType.Lt7182S || MfrType == eMfrType.Lt7184S || MfrType == eMfrType.Ltm4714 || 
                       MfrType == eMfrType.Ltm3360A || MfrType == eMfrType.Max20860A || MfrType == eMfrType.Max20860B || MfrType == eMfrType.Max16550  || MfrType == eMfrType.Max16551  || MfrType == eMfrType.Max16545  || 
                       MfrType == eMfrType.Max17616  || MfrType == eMfrType.Max17616A|| IsADM127x;
            }
        }

        public bool PingCanNack
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // All three types here also appear in the I2C case list of DeviceAbility.
                return MfrType == eMfrType.Obderen2499 || MfrType == eMfrType.Obderen2497 || MfrType == eMfrType.Obderen2637;
            }
        }
        #region static methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MfrIs3880BasedModule(eMfrType mfrType)
        {
            // Ltm4676 is the only type in this group; Ltm4676A belongs to the 3887 group instead.
            switch (mfrType)
            {
                case eMfrType.Ltm4676:
                    return true;

            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MfrIs3884BasedModule(eMfrType mfrType)
        {
            // Nine module types make up this group, and this is the only group exposed directly
            // through the Is3884BasedModule property.
            switch (mfrType)
            {
                case eMfrType.Ltm4678:
                case eMfrType.Ltm4678A:
                case eMfrType.Ltm4683:
                case eMfrType.Ltm4682:
                case eMfrType.Ltm4681:
                case eMfrType.Ltm4680:
                case eMfrType.Ltm4664:
                case eMfrType.Ltm4699:
                case eMfrType.Ltm4700:
                    return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MfrIs3887BasedModule(eMfrType mfrType)
        {
            switch (mfrType)
            {
                case eMfrType.Ltm4675:
                case eMfrType.Ltm4676A:
                case eMfrType.Ltm4677:
                case eMfrType.Ltm4685:
                case eMfrType.Ltm4686:
                case eMfrType.Ltm4686B:
                    return true;
            }
            return false;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MfrIs3889BasedModule(eMfrType mfrType)
        {
            switch (mfrType)
            {
                case eMfrType.Ltm4706:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// ORs the four group tests, so a type is controller-based if it is in any of them. Ltm4676
        /// is true through the 3880 group and Ltm4706 through the 3889 group, while a type in none,
        /// such as Ltm4673, gives false. Being static, it can be called without a ChipInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool MfrIsControllerBasedModule(eMfrType mfrType) // Currently Controller means there is an "obderen" device on the module.
        {
            return MfrIs3880BasedModule(mfrType) || MfrIs3884BasedModule(mfrType) || MfrIs3887BasedModule(mfrType) || MfrIs3889BasedModule(mfrType);
        }


        #endregion static methods

        #region Implementation of ICommandPlusCapability

        public eObderen2974Rev Obderen2974Rev { [MethodImpl(MethodImplOptions.NoInlining)] get { return _obderen2974Rev; } }

        #endregion Implementation of ICommandPlusCapability
    }
}
