/*
 * Wraps another IChipInfo and answers each query by calling the same member on it, so a subclass
 * can replace a few answers while the rest pass through. Nothing is cached: every getter reads the
 * wrapped object at the moment of the call, so the wrapper always shows that object's current
 * values. Non-virtual members, such as ModelName and MfrAndRev, cannot be overridden, so
 * subclasses change only the virtual ones. Wrappers stack: Obderen2971ChipInfoFactory wraps a chip
 * info in ChipInfoWithSpecificVoutMode and that in ChipInfoWithImplicitVoutScale, and any query
 * the outer layer does not override falls through to the inner one.
 */
using Linear.Common.Interfaces;

namespace PRINOMEX
{
    /// <summary>
    /// Implements ICommandPlusCapability as well as IChipInfo, so one wrapper can stand in for the
    /// wrapped object wherever either interface is expected, with every member it defines answered
    /// from _chipInfo.
    /// </summary>
    public class ChipInfoDecorator: IChipInfo,  ICommandPlusCapability
    {
        /// <summary>
        /// The wrapped object, assigned only in the constructor. It is private, so subclasses
        /// cannot reach it and change behaviour only by overriding properties, relying on the base
        /// getters to forward everything else.
        /// </summary>
        private IChipInfo _chipInfo;

        /// <summary>
        /// Stores the given object without checking it; with null, construction succeeds but the
        /// first property read throws NullReferenceException. MethodImplOptions.NoInlining, here
        /// and on every getter below, stops the JIT from inlining the call, so each member runs as
        /// its own call frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ChipInfoDecorator(IChipInfo chipInfo)
        {
            _chipInfo = chipInfo;
        }

        /// <summary>
        /// Virtual pass-through; like every getter here, it goes to the wrapped object on each
        /// access rather than keeping a copy taken at construction.
        /// </summary>
        public virtual bool PmBusDeviceHasStatusIoutPout
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.PmBusDeviceHasStatusIoutPout;
            }
        }

        /// <summary>
        /// Is388x further down reads a separate member of the wrapped object; the decorator does
        /// not keep the two in agreement, so overriding one leaves the other reporting the wrapped
        /// value.
        /// </summary>
        public virtual bool Is388xDevice
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is388xDevice;
            }
        }

        /// <summary>
        /// Virtual, so a subclass may replace this answer without touching the current-limit data
        /// the wrapped object reports elsewhere.
        /// </summary>
        public virtual bool HasDiscreteILimitChoices
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasDiscreteILimitChoices;
            }
        }

        /// <summary>
        /// Pairs with Is293x below in the same way Is388xDevice pairs with Is388x: each forwards
        /// its own member, and overriding one does not change the other.
        /// </summary>
        public virtual bool Is293xDevice
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is293xDevice;
            }
        }

        /// <summary>
        /// Not virtual: the object returned is the wrapped object's own reference, and no subclass
        /// of this decorator can substitute another one.
        /// </summary>
        public IMfrAndRev MfrAndRev
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.MfrAndRev;
            }
        }

        /// <summary>
        /// Non-virtual, while SingleSupportedObderen2974Rev further down is virtual; the two come
        /// from separate members of the wrapped object and are never reconciled here.
        /// </summary>
        public eObderen2974Rev Obderen2974Rev
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Obderen2974Rev;
            }
        }

        /// <summary>
        /// Non-virtual, unlike the similarly named Is4283_or_4 below, which subclasses may
        /// override; the two answers can therefore diverge in a subclass.
        /// </summary>
        public bool Is4284slash3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is4284slash3;
            }
        }

        /// <summary>
        /// Non-virtual, so every wrapper in a stack reports the innermost object's value for this
        /// flag.
        /// </summary>
        public bool Is2937
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is2937;
            }
        }

        /// <summary>
        /// Returns the wrapped string reference as is, including null if the wrapped object gives
        /// null, since nothing here checks or copies it.
        /// </summary>
        public string ModelName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.ModelName;
            }
        }

        /// <summary>
        /// Non-virtual pass-through; per-page wrappers built by the factory report the same value
        /// as their parent.
        /// </summary>
        public bool HasDashboard
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasDashboard;
            }
        }

        /// <summary>
        /// Non-virtual, and separate from HasVout and HasReadIOut below; each is forwarded from its
        /// own member.
        /// </summary>
        public bool HasReadVoutCurrent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasReadVoutCurrent;
            }
        }

        /// <summary>
        /// Non-virtual, so code that adjusts block reads based on this flag sees the wrapped
        /// object's answer through any number of wrapper layers.
        /// </summary>
        public bool IsIntolerantToDC1613BlockRead
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsIntolerantToDC1613BlockRead;
            }
        }

        /// <summary>
        /// Virtual, so a subclass may override it while Is4284slash3 above keeps forwarding.
        /// </summary>
        public virtual bool Is4283_or_4
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is4283_or_4;
            }
        }

        /// <summary>
        /// Non-virtual; SingleSupportedObderen2978Rev below is the overridable counterpart and is
        /// read from a different member.
        /// </summary>
        public eObderen2978Rev Obderen2978Rev
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Obderen2978Rev;
            }
        }

        /// <summary>
        /// Non-virtual; SingleSupportedFenvanixRev below is virtual and forwarded independently.
        /// </summary>
        public eFenvanixRev FenvanixRev
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.FenvanixRev;
            }
        }

        /// <summary>
        /// Virtual pass-through, independent of Is388xDevice and Is388x; overriding it does not
        /// affect either.
        /// </summary>
        public virtual bool Is3884BasedModule
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is3884BasedModule;
            }
        }

        /// <summary>
        /// The capability flags from here through SupportsGroupOperation are each forwarded on
        /// their own, so overriding one, for instance to report a capability as absent, leaves the
        /// others at the wrapped values.
        /// </summary>
        public virtual bool SupportsPSMFaultSharing
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsPSMFaultSharing;
            }
        }

        public virtual bool NetlistAnalysisSupported
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.NetlistAnalysisSupported;
            }
        }

        /// <summary>
        /// Not tied to MfrTelemetryIncludes at the end of the class; each forwards separately, so
        /// overriding this flag does not change what that method answers.
        /// </summary>
        public virtual bool SupportsMfrTelemetry
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsMfrTelemetry;
            }
        }

        /// <summary>
        /// Virtual pass-through; per-page wrappers from the factory leave it unchanged.
        /// </summary>
        public virtual bool SupportsInSystemProgramming
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsInSystemProgramming;
            }
        }

        public virtual bool SupportsImmediateOff
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsImmediateOff;
            }
        }

        public virtual bool SupportsSequencedOff
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsSequencedOff;
            }
        }

        /// <summary>
        /// Forwarded separately from SupportsMargin below, so the two can be overridden
        /// independently.
        /// </summary>
        public virtual bool SupportsPseudoMarginViaVoutCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsPseudoMarginViaVoutCommand;
            }
        }

        public virtual bool SupportsMargin
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsMargin;
            }
        }

        public virtual bool SupportsGroupOperation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsGroupOperation;
            }
        }

        /// <summary>
        /// Virtual pass-through with no override in the derived decorators here.
        /// </summary>
        public virtual bool IsProgrammableBusMux
        { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsProgrammableBusMux;
            }
        }

        /// <summary>
        /// Virtual pass-through, read from the wrapped object on each call.
        /// </summary>
        public virtual bool IsProgrammableHotswap
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return _chipInfo.IsProgrammableHotswap;
            }
        }

        /// <summary>
        /// Forwarded as a byte, so the wrapped value passes through unchanged across the whole 0 to
        /// 255 range.
        /// </summary>
        public virtual byte GlobalAddressForChipType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.GlobalAddressForChipType;
            }
        }

        /// <summary>
        /// The Has flags from here through HasChipTemp each read their own wrapped member; none is
        /// derived from another.
        /// </summary>
        public virtual bool HasDac
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasDac;
            }
        }

        /// <summary>
        /// Virtual pass-through; no derived decorator here overrides it.
        /// </summary>
        public virtual bool HasNvm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasNvm;
            }
        }

        /// <summary>
        /// Virtual pass-through, evaluated on each read.
        /// </summary>
        public virtual bool OemFilesSupported
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.OemFilesSupported;
            }
        }

        /// <summary>
        /// Virtual; because NumChans is forwarded separately, overriding this flag does not change
        /// the reported channel count.
        /// </summary>
        public virtual bool IsMultiChipAssembly
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsMultiChipAssembly;
            }
        }

        /// <summary>
        /// Forwarded independently of the VoutModeExponent and ImplicitVoutScale overrides, so a
        /// per-page wrapper changes how values are scaled but not whether this flag is reported.
        /// </summary>
        public virtual bool HasVout
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasVout;
            }
        }

        public virtual bool HasVin
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasVin;
            }
        }

        /// <summary>
        /// Virtual pass-through, separate from HasExternalTemp and Temp1IsGlobal below.
        /// </summary>
        public virtual bool HasChipTemp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasChipTemp;
            }
        }

        /// <summary>
        /// Virtual pass-through; the odd name is used as it stands and is forwarded unchanged.
        /// </summary>
        public virtual bool IsG2X
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsG2X;
            }
        }

        /// <summary>
        /// Virtual pass-through, read from the wrapped object on each call.
        /// </summary>
        public virtual bool ForceOneFrequencyMaster
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.ForceOneFrequencyMaster;
            }
        }

        /// <summary>
        /// Virtual pass-through with no override in the derived decorators shown.
        /// </summary>
        public virtual bool IsGxVoltageMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsGxVoltageMode;
            }
        }

        /// <summary>
        /// Forwarded as is; per-page wrappers do not override it, so every page's wrapper returns
        /// the parent's value.
        /// </summary>
        public virtual bool VoutRangeIsGlobal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.VoutRangeIsGlobal;
            }
        }

        /// <summary>
        /// Forwarded independently of ChipModelDefinedTelem below; the decorator keeps no link
        /// between the two.
        /// </summary>
        public virtual bool UsesChipModel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.UsesChipModel;
            }
        }

        /// <summary>
        /// Virtual pass-through, separate from SupportsOperation below.
        /// </summary>
        public virtual bool SupportsPmbusSequencing
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsPmbusSequencing;
            }
        }

        public virtual bool SupportsOperation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsOperation;
            }
        }

        /// <summary>
        /// The Supports flags from here through SupportsClearFaults forward individually, just like
        /// the earlier group.
        /// </summary>
        public virtual bool SupportsClearPeaks
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsClearPeaks;
            }
        }

        public virtual bool SupportsReboot
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsReboot;
            }
        }

        public virtual bool SupportsClearFaults
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsClearFaults;
            }
        }

        /// <summary>
        /// Virtual pass-through, read on each access.
        /// </summary>
        public virtual bool PingCanNack
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.PingCanNack;
            }
        }

        public virtual bool ChipModelDefinedTelem
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.ChipModelDefinedTelem;
            }
        }

        /// <summary>
        /// Forwarded unchanged even by the per-page wrappers, which record a page only through the
        /// exponent and scale values they return.
        /// </summary>
        public virtual bool SupportsPage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsPage;
            }
        }

        /// <summary>
        /// Virtual pass-through, separate from HasChipTemp and Temp1IsGlobal.
        /// </summary>
        public virtual bool HasExternalTemp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasExternalTemp;
            }
        }

        /// <summary>
        /// Virtual pass-through, separate from HasReadIOut below.
        /// </summary>
        public virtual bool HasReadIIN
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasReadIIN;
            }
        }

        public virtual bool HasReadIOut
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasReadIOut;
            }
        }

        /// <summary>
        /// Channel count comes straight from the wrapped object; per-page wrappers built by
        /// Obderen2971ChipInfoFactory do not override it, so they still report the parent's full
        /// count.
        /// </summary>
        public virtual int NumChans
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.NumChans;
            }
        }

        /// <summary>
        /// Virtual pass-through with no override in the derived decorators shown.
        /// </summary>
        public virtual bool HasRampControl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasRampControl;
            }
        }

        /// <summary>
        /// Forwarded unchanged; a per-page wrapper reports the same value as its parent.
        /// </summary>
        public virtual bool ClearFaultsIsPaged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.ClearFaultsIsPaged;
            }
        }

        /// <summary>
        /// Virtual pass-through, read on each call.
        /// </summary>
        public virtual bool HasChannelAddress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasChannelAddress;
            }
        }

        public virtual bool IsMultiphaseAvailable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsMultiphaseAvailable;
            }
        }

        /// <summary>
        /// The family checks from here through IsADM127x each read their own wrapped member; the
        /// decorator does not derive one from another or keep them consistent.
        /// </summary>
        public virtual bool Is2978Equivalent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is2978Equivalent;
            }
        }

        public virtual bool IsDerivedFrom2972
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsDerivedFrom2972;
            }
        }

        public virtual bool IsDerivedFrom3888
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsDerivedFrom3888;
            }
        }  
        
        public virtual bool Is2971Flavor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is2971Flavor;
            }
        }

        public virtual bool Is297x
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is297x;
            }
        }

        public virtual bool Is880x
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is880x;
            }
        }

        /// <summary>
        /// Virtual pass-through, independent of IsProgrammableBusMux and IsProgrammableHotswap.
        /// </summary>
        public virtual bool IsBlockProgrammable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsBlockProgrammable;
            }
        }

        /// <summary>
        /// Virtual pass-through, read on each access.
        /// </summary>
        public virtual bool SupportsProgrammableBaseAddress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SupportsProgrammableBaseAddress;
            }
        }

        public virtual bool Is293x
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is293x;
            }
        }

        public virtual bool Is388x
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Is388x;
            }
        }

        public virtual bool IsLT717x
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsLT717x;
            }
        }

        public virtual bool IsLT718x
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsLT718x;
            }
        }

        public virtual bool IsADM127x
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsADM127x;
            }
        }

        /// <summary>
        /// Virtual pass-through, separate from HasChipTemp and HasExternalTemp.
        /// </summary>
        public virtual bool Temp1IsGlobal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.Temp1IsGlobal;
            }
        }

        /// <summary>
        /// Forwarded as a byte, independent of GlobalAddressForChipType; the decorator does not
        /// relate the two addresses.
        /// </summary>
        public virtual byte ProgrammingSocketAddressForChipType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.ProgrammingSocketAddressForChipType;
            }
        }

        /// <summary>
        /// Virtual pass-through, evaluated on each read.
        /// </summary>
        public virtual bool HasValidPmbusCapability
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasValidPmbusCapability;
            }
        }

        /// <summary>
        /// The three SingleSupported revisions are virtual, unlike the plain revision properties
        /// above, so a subclass can override these while the current revisions still come from the
        /// wrapped object.
        /// </summary>
        public virtual eFenvanixRev SingleSupportedFenvanixRev
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SingleSupportedFenvanixRev;
            }
        }

        public virtual eObderen2974Rev SingleSupportedObderen2974Rev
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SingleSupportedObderen2974Rev;
            }
        }

        public virtual eObderen2978Rev SingleSupportedObderen2978Rev
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.SingleSupportedObderen2978Rev;
            }
        }

        /// <summary>
        /// Virtual pass-through with no override in the derived decorators shown.
        /// </summary>
        public virtual bool HasUserDataCrcScratchpad
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.HasUserDataCrcScratchpad;
            }
        }

        /// <summary>
        /// Virtual pass-through, read on each access.
        /// </summary>
        public virtual bool IsStandardPmbusDevice
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IsStandardPmbusDevice;
            }
        }

        /// <summary>
        /// Overridden by ChipInfoWithImplicitVoutScale. Obderen2971ChipInfoFactory sets it to -1
        /// for every page of Obderen2971_2 and for page 1 of Obderen2971_1, and to 1 otherwise; a
        /// layer that does not override it returns the value of the layer it wraps.
        /// </summary>
        public virtual double ImplicitVoutScale
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.ImplicitVoutScale;
            }
        }

        /// <summary>
        /// Overridden by ChipInfoWithSpecificVoutMode. When the factory puts that wrapper inside
        /// ChipInfoWithImplicitVoutScale, the outer layer inherits this getter, so reading it on
        /// the outer object reaches the inner one and returns its stored exponent: -13 for
        /// Obderen2971_3 page 1 and -10 otherwise.
        /// </summary>
        public virtual int VoutModeExponent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.VoutModeExponent;
            }
        }

        /// <summary>
        /// Non-virtual string, returned as the wrapped reference without checks.
        /// </summary>
        public string IoutScaleCommandName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.IoutScaleCommandName;
            }
        }

        /// <summary>
        /// Obderen2971ChipInfoFactory reads this from the object it is given to choose the exponent
        /// and scale; per-page wrappers do not override it, so they report the same type as their
        /// parent.
        /// </summary>
        public virtual eMfrType MfrType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.MfrType;
            }
        }

        /// <summary>
        /// Virtual pass-through, read on each access.
        /// </summary>
        public virtual eDeviceAbility DeviceAbility
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.DeviceAbility;
            }
        }

        /// <summary>
        /// The three command-code bytes, this one and the two below, are forwarded separately and
        /// unchanged; the decorator does not check them against PagePlusCapable or
        /// CommandPlusCapable.
        /// </summary>
        public virtual byte DataPlus1CommandCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.DataPlus1CommandCode;
            }
        }

        public virtual byte DataPlus0CommandCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.DataPlus0CommandCode;
            }
        }

        public virtual byte CommandPlusCommandCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.CommandPlusCommandCode;
            }
        }

        /// <summary>
        /// Virtual pass-through, separate from SupportsPage above.
        /// </summary>
        public virtual bool PagePlusCapable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.PagePlusCapable;
            }
        }

        /// <summary>
        /// Virtual pass-through, separate from the CommandPlusCommandCode value above.
        /// </summary>
        public virtual bool CommandPlusCapable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _chipInfo.CommandPlusCapable;
            }
        }

        /// <summary>
        /// The only method in the class. It passes pmbusCommand through unchanged, including null
        /// or an empty string, so the result depends entirely on how the wrapped object handles
        /// that input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool MfrTelemetryIncludes(string pmbusCommand)
        {
            return _chipInfo.MfrTelemetryIncludes(pmbusCommand);
        }
    }



}
