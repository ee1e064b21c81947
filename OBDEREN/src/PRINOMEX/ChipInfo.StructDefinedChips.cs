/*
 * Gives chip-definition classes whose capability flags, revision enums and names come from a
 * single ChipDefStruct held in _definition. ChipDefStructDefined overrides the ChipDefinitionBase
 * accessors so that each one returns the matching struct member. Its MfrTelemetryIncludes consults
 * the custom command registry only when the struct says manufacturer telemetry is supported.
 * ChipDefObderen4286 and ChipDefObderen4284 add fixed answers for Is3884BasedModule,
 * IsIntolerantToDC1613BlockRead and SupportsPSMFaultSharing, none of which read the struct, and
 * ChipDefObderen4283 takes all of these from ChipDefObderen4284. ChipConnections,
 * SystemConnections and ChipWireAssociation are plain holders whose constructors set nothing, so
 * their fields keep their default values.
 */
using System.Collections.Generic;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;

namespace PRINOMEX
{
    public partial class ChipInfo : IChipInfo, ICommandPlusCapability
    {
        #region Structs
        public abstract partial class ChipDefStructDefined : ChipDefinitionBase
        {
            /// <summary>
            /// As ChipInfo.MfrTelemetryIncludes: types without manufacturer telemetry never reach
            /// the registry.
            /// </summary>
            public override bool MfrTelemetryIncludes(string pmbusCommand)
            {
                // SupportsMfrTelemetry reads the same struct that supplies MfrAndRev, so both the
                // gate and the registry key below come from one definition.
                if (SupportsMfrTelemetry == false)
                {
                    return false;
                }
                // The registry is indexed by this chip's MfrAndRev, and the selected entry decides
                // membership for the command name, which is passed through unchanged; the result
                // is whatever that entry returns.
                return global::PRINOMEX.Domain.Protocols.PmBus.CustomCommandRegistry.Instance[MfrAndRev].MfrTelemetryIncludes(pmbusCommand);
            }

            /// <summary>
            /// Like every accessor below, this getter only returns the _definition member with the
            /// same meaning, so changing a chip's capability means changing its ChipDefStruct
            /// rather than this class. NoInlining keeps each getter a separate call that the JIT
            /// does not fold into its callers.
            /// </summary>
            public override bool HasNvm
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.HasNvm;
                }
            }

            public override bool HasDac
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.HasDac;
                }
            }

            /// <summary>
            /// A byte taken straight from the struct, with no masking or range check applied here.
            /// </summary>
            public override byte GlobalAddressForChipType
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.GlobalAddressForChipType;
                }
            }

            public override bool IsProgrammableHotswap
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.IsProgrammableHotswap;
                }
            }

            public override bool IsProgrammableBusMux
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.IsProgrammableBusMux;
                }
            }

            public override bool SupportsGroupOperation
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.SupportsGroupOperation;
                }
            }

            public override bool SupportsMargin
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.SupportsMargin;
                }
            }

            public override bool SupportsSequencedOff
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.SupportsSequencedOff;
                }
            }

            public override bool SupportsImmediateOff
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.SupportsImmediateOff;
                }
            }

            public override bool SupportsInSystemProgramming
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.SupportsInSystemProgramming;
                }
            }

            /// <summary>
            /// This is the flag MfrTelemetryIncludes tests first, so setting it false in the struct
            /// also stops every registry lookup for that type.
            /// </summary>
            public override bool SupportsMfrTelemetry
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.SupportsMfrTelemetry;
                }
            }

            public override bool NetlistAnalysisSupported
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.NetlistAnalysisSupported;
                }
            }

            public override bool Is2971Flavor
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.Is2971Flavor; }
            }

            public override bool IsDerivedFrom2972
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.IsDerivedFrom2972; }
            }

            public override bool IsDerivedFrom3888
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.IsDerivedFrom3888; }
            }

            /// <summary>
            /// A double passed through as stored; no scaling or default is applied here, so a zero
            /// in the struct comes back as zero.
            /// </summary>
            public override double ImplicitVoutScale
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return _definition.ImplicitVoutScale;
                }
            }

            public override eObderen2978Rev Obderen2978Rev
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.Obderen2978Rev; }
            }

            public override eFenvanixRev FenvanixRev
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.FenvanixRev; }
            }

            public override bool PmBusDeviceHasStatusIoutPout
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.PmBusDeviceHasStatusIoutPout; }
            }

            public override bool HasDiscreteILimitChoices
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.HasDiscreteILimitChoices; }
            }

            public override bool Is293xDevice
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.Is293xDevice; }
            }

            /// <summary>
            /// The override name differs from the struct member: Is388xDevice returns
            /// _definition.Is388x.
            /// </summary>
            public override bool Is388xDevice
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.Is388x; }
            }

            /// <summary>
            /// This is also the key MfrTelemetryIncludes uses to index
            /// CustomCommandRegistry.Instance, so the value returned here selects which registry
            /// entry answers telemetry questions for this chip.
            /// </summary>
            public override IMfrAndRev MfrAndRev
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.MfrAndRev; }
            }

            public override string IoutScaleCommandName
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.IoutScaleCommandName; }
            }

            public override string ModelName
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.ModelName; }
            }

            public override eObderen2974Rev Obderen2974Rev
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.Obderen2974Rev; }
            }

            public override bool Is4284slash3
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.Is4284slash3; }
            }

            public override bool Is2937
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.Is2937; }
            }

            /// <summary>
            /// An int copied from the struct, with no bounds check here.
            /// </summary>
            public override int NumChans
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.NumChans; }
            }

            public override bool HasChannelAddress
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.HasChannelAddress; }
            }

            public override bool HasReadVoutCurrent
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.HasReadVoutCurrent; }
            }

            public override bool HasDashboard
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return _definition.HasDashboard; }
            }

            /// <summary>
            /// Virtual, so a subclass can hand back a different struct. The accessors above read
            /// _definition directly rather than through this method, so overriding it changes only
            /// what callers of getChipDef see.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected virtual ChipDefStruct getChipDef()
            {
                return _definition;
            }
        }

        /// <summary>
        /// Combines the struct-backed accessors with three constant answers: it is not a 3884-based
        /// module, it reports intolerance to DC1613 block reads, and it does not support PSM fault
        /// sharing.
        /// </summary>
        public class ChipDefObderen4286 : ChipDefStructDefined
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ChipDefObderen4286()
            {
            }

            #region Dynamic Accessors
            /// <summary>
            /// Constant false for every instance, independent of _definition, unlike the
            /// struct-forwarding accessors inherited from the base class.
            /// </summary>
            public override bool Is3884BasedModule
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return false; }
            }

            /// <summary>
            /// Constant true, so any code checking this flag sees the same answer for every
            /// instance of this type and of nothing else in its struct.
            /// </summary>
            public override bool IsIntolerantToDC1613BlockRead
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return true; }
            }

            public override bool SupportsPSMFaultSharing
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return false; }
            }
            #endregion
        }

        /// <summary>
        /// Inherits every override from ChipDefObderen4284 and adds none, so both models report
        /// identical dynamic capabilities.
        /// </summary>
        public class ChipDefObderen4283 : ChipDefObderen4284
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ChipDefObderen4283()
            {
            }
        }

        /// <summary>
        /// Returns the same three constants as ChipDefObderen4286 (false, true, false), and through
        /// inheritance supplies them to ChipDefObderen4283 as well.
        /// </summary>
        public class ChipDefObderen4284 : ChipDefStructDefined
        {
            private bool _supportsPsmFaultSharing;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ChipDefObderen4284()
            {
            }

            #region Dynamic Accessors

            public override bool Is3884BasedModule
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return false; }
            }

            /// <summary>
            /// Constant true, and also the value ChipDefObderen4283 reports, since that class
            /// overrides nothing.
            /// </summary>
            public override bool IsIntolerantToDC1613BlockRead
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return true; }
            }

            public override bool SupportsPSMFaultSharing
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get { return false; }
            }
            #endregion
        }
        #endregion
    }

    #region Connections
    /// <summary>
    /// The constructor assigns nothing, so _chipGroups is null on a new instance.
    /// </summary>
    public class ChipConnections
    {
        private List<ChipGroup> _chipGroups;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ChipConnections()
        {
        }
    }

    /// <summary>
    /// Holds four ChipConnections references, named for share-clock, sync, control0 and control1;
    /// the empty constructor leaves all four null.
    /// </summary>
    public class SystemConnections 
    {
        private ChipConnections _shareClockConnections;
        private ChipConnections _syncConnections;
        private ChipConnections _control0Connections;
        private ChipConnections _control1Connections;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SystemConnections()
        {
        }
    }

    /// <summary>
    /// _chip1 starts at the int default of 0 because the constructor sets nothing.
    /// </summary>
    public class ChipWireAssociation 
    {
        private int _chip1;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ChipWireAssociation()
        {
        }
    }
    #endregion
}
