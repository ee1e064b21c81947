/*
 * Describes what each supported chip type can do and looks those descriptions up by eMfrType.
 * ChipDefStruct is a mutable set of capability flags, command codes and names. Its two-argument
 * constructor gives every field a baseline and derives three family flags from the type through
 * static ChipInfo helpers. ChipDefinitionBase declares the read-only contract as abstract getters,
 * and ChipDefStructDefined answers many of them from a stored ChipDefStruct. ChipDefinitions is a
 * singleton whose static constructor creates the dictionary before the instance that fills it, so
 * its indexer returns the three registered definitions and null for any other type.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Linear.Common.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace PRINOMEX
{
	public partial class ChipInfo : IChipInfo, ICommandPlusCapability
	{
		/// <summary>
		/// Plain value type with public mutable fields, so a definition can be built with the
		/// constructor and then have single fields changed before it is handed on. Each assignment
		/// or argument pass copies the whole struct.
		/// </summary>
		public struct ChipDefStruct
		{
			/// <summary>
			/// Set only from the constructor argument; the other fields start at a fixed baseline
			/// and are not affected by it, apart from the three family flags.
			/// </summary>
			public eMfrType MfrType;
			public eDeviceAbility DeviceAbility;
			public bool CommandPlusCapable;
			public bool PagePlusCapable;
			/// <summary>
			/// The three command codes start at 0 and stay 0 unless a caller assigns them after
			/// construction.
			/// </summary>
			public byte CommandPlusCommandCode;
			public byte DataPlus0CommandCode;
			public byte DataPlus1CommandCode;
			/// <summary>
			/// Starts at 0 in both the constructor and Default().
			/// </summary>
			public int VoutModeExponent;
			public double ImplicitVoutScale;
			public bool Is2971Flavor;
			public bool IsDerivedFrom2972;
			public bool IsDerivedFrom3888;
			public bool IsStandardPmbusDevice;
			public bool HasUserDataCrcScratchpad;
			public eObderen2978Rev Obderen2978Rev;
			/// <summary>
			/// The SingleSupported revisions start at different values from Obderen2978Rev and
			/// Obderen2974Rev: for example 2978 gets Rev2_0 here but Rev1_0 in the revision field.
			/// Callers must not assume the two fields match.
			/// </summary>
			public eObderen2978Rev SingleSupportedObderen2978Rev;
			public eObderen2974Rev SingleSupportedObderen2974Rev;
			public eFenvanixRev FenvanixRev;
			public eFenvanixRev SingleSupportedFenvanixRev;
			public bool HasValidPmbusCapability;
			public byte ProgrammingSocketAddressForChipType;
			public bool Temp1IsGlobal;
			public bool Is388x;
			public bool IsLT717x;
			public bool IsLT718x;
			public bool IsADM127x;
			public bool Is293x;
			public bool PmBusDeviceHasStatusIoutPout;
			public bool HasDiscreteILimitChoices;
			public bool SupportsProgrammableBaseAddress;
			public bool IsBlockProgrammable;
			public bool Is297x;
			public bool Is293xDevice;
			public bool Is2978Equivalent;
			public bool Is880x;
			public bool IsMultiphaseAvailable;
			public bool ClearFaultsIsPaged;
			public bool HasRampControl;
			public bool HasReadIOut;
			public bool HasReadIIN;
			public bool HasExternalTemp;
			public bool SupportsPage;
			public bool ChipModelDefinedTelem;
			public bool PingCanNack;
			public bool SupportsClearFaults;
			public bool SupportsReboot;
			public bool SupportsClearPeaks;
			public bool SupportsOperation;
			public bool SupportsPmbusSequencing;
			public bool UsesChipModel;
			public bool VoutRangeIsGlobal;
			public bool IsGxVoltageMode;
			public bool ForceOneFrequencyMaster;
			public bool IsG2X;
			public bool HasChipTemp;
			public bool HasVin;
			public bool HasVout;
			public bool IsMultiChipAssembly;
			public bool OemFilesSupported;
			public bool HasNvm;
			public bool HasDac;
			public byte GlobalAddressForChipType;
			public bool IsProgrammableHotswap;
			public bool IsProgrammableBusMux;
			public bool SupportsGroupOperation;
			public bool SupportsMargin;
			public bool SupportsSequencedOff;
			public bool SupportsImmediateOff;
			public bool SupportsInSystemProgramming;
			public bool SupportsMfrTelemetry;
			public bool NetlistAnalysisSupported;
			public string IoutScaleCommandName;
			public string ModelName;
			public IMfrAndRev MfrAndRev;
			public eObderen2974Rev Obderen2974Rev;
			public bool Is4284slash3;
			public bool Is2937;
			/// <summary>
			/// The constructor sets this to 1, but Default() leaves it at 0, so code that divides
			/// by or loops over NumChans sees different counts depending on how the struct was
			/// created.
			/// </summary>
			public int NumChans;
			public bool HasChannelAddress;
			public bool HasReadVoutCurrent;
			public bool HasDashboard;

			/// <summary>
			/// Assigns every field explicitly, because C# requires a struct constructor to assign
			/// all fields before it returns. Only MfrType, DeviceAbility and the three family flags
			/// depend on the arguments. Every other field takes the same value for every type.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ChipDefStruct(eMfrType mfrType, eDeviceAbility deviceAbility)
			{
				CommandPlusCapable = false;
				PagePlusCapable = false;
				CommandPlusCommandCode = 0;
				DataPlus0CommandCode = 0;
				DataPlus1CommandCode = 0;
				MfrType = mfrType;
				DeviceAbility = deviceAbility;
				VoutModeExponent = 0;
				IsStandardPmbusDevice = false;
				HasUserDataCrcScratchpad = false;
				SingleSupportedObderen2978Rev = eObderen2978Rev.Obderen2978Rev2_0;
				SingleSupportedObderen2974Rev = eObderen2974Rev.Rev1_2;
				SingleSupportedFenvanixRev = eFenvanixRev.FenvanixRev2_0;
				HasValidPmbusCapability = false;
				ProgrammingSocketAddressForChipType = 0;
				Temp1IsGlobal = false;
				Is388x = false;
				IsLT717x = false;
				IsLT718x = false;
				IsADM127x = false;
				Is293x = false;
				SupportsProgrammableBaseAddress = false;
				IsBlockProgrammable = false;
				Is297x = false;
				Is2978Equivalent = false;
				Is880x = false;
				IsMultiphaseAvailable = false;
				ClearFaultsIsPaged = false;
				HasRampControl = false;
				HasReadIOut = false;
				HasReadIIN = false;
				HasExternalTemp = false;
				SupportsPage = false;
				ChipModelDefinedTelem = false;
				PingCanNack = false;
				SupportsClearFaults = false;
				SupportsReboot = false;
				SupportsClearPeaks = false;
				SupportsOperation = false;
				SupportsPmbusSequencing = false;
				UsesChipModel = false;
				VoutRangeIsGlobal = false;
				IsGxVoltageMode = false;
				ForceOneFrequencyMaster = false;
				IsG2X = false;
				HasChipTemp = false;
				HasVin = false;
				HasVout = false;
				IsMultiChipAssembly = false;
				OemFilesSupported = false;
				HasNvm = false;
				HasDac = false;
				GlobalAddressForChipType = 0;
				IsProgrammableHotswap = false;
				IsProgrammableBusMux = false;
				SupportsGroupOperation = false;
				SupportsMargin = false;
				SupportsSequencedOff = false;
				SupportsImmediateOff = false;
				SupportsInSystemProgramming = false;
				SupportsMfrTelemetry = false;
				NetlistAnalysisSupported = false;
				// Family flags are worked out from mfrType rather than passed in. For
				// eMfrType.Obderen2971_2, MfrIs2971Flavor returns true, so Is2971Flavor is true;
				// for Obderen2978 it is false.
				Is2971Flavor = ChipInfo.MfrIs2971Flavor(mfrType);
				IsDerivedFrom2972 = ChipInfo.MfrIsDerivedFrom2972(mfrType);
				IsDerivedFrom3888 = ChipInfo.MfrIsDerivedFrom3888(mfrType);
				// Starts at 1.0 here, whereas Default() leaves it at 0.0.
				ImplicitVoutScale = 1.0;
				Obderen2978Rev = eObderen2978Rev.Obderen2978Rev1_0;
				FenvanixRev = eFenvanixRev.FenvanixRev2_0;
				PmBusDeviceHasStatusIoutPout = false;
				HasDiscreteILimitChoices = false;
				Is293xDevice = false;
				// Always built for Obderen2978 with a null second argument, whatever mfrType was
				// passed. Callers that need the real type must overwrite it.
				MfrAndRev = new OBDEREN.PRINOMEX.Domain.Protocols.PmBus.MfrAndRev(eMfrType.Obderen2978, null);
				// Empty strings rather than null, so callers can read Length or compare them
				// without a null check. A Default() struct holds null in both.
				IoutScaleCommandName = "";
				ModelName = "";
				Obderen2974Rev = eObderen2974Rev.Rev1_0;
				Is4284slash3 = false;
				Is2937 = false;
				NumChans = 1;
				HasChannelAddress = false;
				HasReadVoutCurrent = false;
				HasDashboard = false;
			}

			/// <summary>
			/// Returns the zero-initialised struct, not the result of the two-argument constructor.
			/// Every bool is false, numbers are 0, enums hold their 0 value, and strings and
			/// MfrAndRev are null. For example NumChans is 0 and ImplicitVoutScale is 0.0, not 1
			/// and 1.0.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static ChipInfo.ChipDefStruct Default()
			{
				return default(ChipInfo.ChipDefStruct);
			}
		}

		/// <summary>
		/// Read-only capability contract for one chip type. Almost every member is an abstract
		/// getter, so a concrete definition must supply each answer, either directly or through
		/// ChipDefStructDefined.
		/// </summary>
		public abstract class ChipDefinitionBase : IChipDefinition, IChipInfo, ICommandPlusCapability
		{
			/// <summary>
			/// Readonly, so it can be assigned only during construction of a ChipDefinitionBase; it
			/// is exposed through Is4283_or_4.
			/// </summary>
			private readonly bool _is4283Or4;

			public abstract bool CommandPlusCapable
			{
				get;
			}

			public abstract bool PagePlusCapable
			{
				get;
			}

			public abstract byte CommandPlusCommandCode
			{
				get;
			}

			public abstract byte DataPlus0CommandCode
			{
				get;
			}

			public abstract byte DataPlus1CommandCode
			{
				get;
			}

			public abstract string IoutScaleCommandName
			{
				get;
			}

			public abstract eMfrType MfrType
			{
				get;
			}

			public abstract eDeviceAbility DeviceAbility
			{
				get;
			}

			public abstract int VoutModeExponent
			{
				get;
			}

			public abstract double ImplicitVoutScale
			{
				get;
			}

			public abstract bool IsStandardPmbusDevice
			{
				get;
			}

			public abstract bool HasUserDataCrcScratchpad
			{
				get;
			}

			public abstract eObderen2978Rev SingleSupportedObderen2978Rev
			{
				get;
			}

			public abstract eObderen2974Rev SingleSupportedObderen2974Rev
			{
				get;
			}

			public abstract eFenvanixRev SingleSupportedFenvanixRev
			{
				get;
			}

			public abstract bool HasValidPmbusCapability
			{
				get;
			}

			public abstract byte ProgrammingSocketAddressForChipType
			{
				get;
			}

			public abstract bool Temp1IsGlobal
			{
				get;
			}

			public abstract bool Is388x
			{
				get;
			}

			public abstract bool IsLT717x
			{
				get;
			}

			public abstract bool IsLT718x
			{
				get;
			}

			public abstract bool IsADM127x
			{
				get;
			}

			public abstract bool Is293x
			{
				get;
			}

			public abstract bool SupportsProgrammableBaseAddress
			{
				get;
			}

			public abstract bool IsBlockProgrammable
			{
				get;
			}

			public abstract bool Is297x
			{
				get;
			}

			public abstract bool Is2971Flavor
			{
				get;
			}

			public abstract bool IsDerivedFrom2972
			{
				get;
			}

			public abstract bool IsDerivedFrom3888
			{
				get;
			}

			public abstract bool Is2978Equivalent
			{
				get;
			}

			public abstract bool Is880x
			{
				get;
			}

			public abstract bool IsMultiphaseAvailable
			{
				get;
			}

			public abstract bool ClearFaultsIsPaged
			{
				get;
			}

			public abstract bool HasChannelAddress
			{
				get;
			}

			public abstract int NumChans
			{
				get;
			}

			public abstract bool HasRampControl
			{
				get;
			}

			public abstract bool HasReadIOut
			{
				get;
			}

			public abstract bool HasReadIIN
			{
				get;
			}

			public abstract bool HasExternalTemp
			{
				get;
			}

			public abstract bool SupportsPage
			{
				get;
			}

			public abstract bool ChipModelDefinedTelem
			{
				get;
			}

			public abstract bool PingCanNack
			{
				get;
			}

			public abstract bool SupportsClearFaults
			{
				get;
			}

			public abstract bool SupportsReboot
			{
				get;
			}

			public abstract bool SupportsClearPeaks
			{
				get;
			}

			public abstract bool SupportsOperation
			{
				get;
			}

			public abstract bool SupportsPmbusSequencing
			{
				get;
			}

			public abstract bool UsesChipModel
			{
				get;
			}

			public abstract bool VoutRangeIsGlobal
			{
				get;
			}

			public abstract bool IsGxVoltageMode
			{
				get;
			}

			public abstract bool ForceOneFrequencyMaster
			{
				get;
			}

			public abstract bool IsG2X
			{
				get;
			}

			public abstract bool HasChipTemp
			{
				get;
			}

			public abstract bool HasVin
			{
				get;
			}

			public abstract bool HasVout
			{
				get;
			}

			public abstract bool IsMultiChipAssembly
			{
				get;
			}

			public abstract bool OemFilesSupported
			{
				get;
			}

			public abstract bool HasNvm
			{
				get;
			}

			public abstract bool HasDac
			{
				get;
			}

			public abstract byte GlobalAddressForChipType
			{
				get;
			}

			public abstract bool IsProgrammableHotswap
			{
				get;
			}

			public abstract bool IsProgrammableBusMux
			{
				get;
			}

			public abstract bool SupportsGroupOperation
			{
				get;
			}

			public abstract bool SupportsMargin
			{
				get;
			}

			public abstract bool SupportsSequencedOff
			{
				get;
			}

			public abstract bool SupportsImmediateOff
			{
				get;
			}

			public abstract bool SupportsInSystemProgramming
			{
				get;
			}

			public abstract bool SupportsMfrTelemetry
			{
				get;
			}

			public abstract bool NetlistAnalysisSupported
			{
				get;
			}

			/// <summary>
			/// SupportsPSMFaultSharing, Is3884BasedModule, Is388xDevice and
			/// IsIntolerantToDC1613BlockRead have no matching ChipDefStruct field, so no
			/// struct-backed forwarding covers them.
			/// </summary>
			public abstract bool SupportsPSMFaultSharing
			{
				get;
			}

			public abstract bool Is3884BasedModule
			{
				get;
			}

			public abstract eObderen2978Rev Obderen2978Rev
			{
				get;
			}

			public abstract eFenvanixRev FenvanixRev
			{
				get;
			}

			public abstract bool PmBusDeviceHasStatusIoutPout
			{
				get;
			}

			public abstract bool Is388xDevice
			{
				get;
			}

			public abstract bool HasDiscreteILimitChoices
			{
				get;
			}

			public abstract bool Is293xDevice
			{
				get;
			}

			public abstract IMfrAndRev MfrAndRev
			{
				get;
			}

			public abstract eObderen2974Rev Obderen2974Rev
			{
				get;
			}

			/// <summary>
			/// The only virtual member with a body in this class. It answers false unless a derived
			/// definition overrides it.
			/// </summary>
			public virtual bool SupportsPseudoMarginViaVoutCommand
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return false;
				}
			}

			public abstract bool Is4284slash3
			{
				get;
			}

			/// <summary>
			/// Not abstract or virtual, unlike the members around it, so derived definitions cannot
			/// change its answer. It reports whatever was stored in _is4283Or4 at construction.
			/// </summary>
			public bool Is4283_or_4
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _is4283Or4;
				}
			}

			public abstract bool Is2937
			{
				get;
			}

			public abstract string ModelName
			{
				get;
			}

			public abstract bool HasDashboard
			{
				get;
			}

			public abstract bool HasReadVoutCurrent
			{
				get;
			}

			public abstract bool IsIntolerantToDC1613BlockRead
			{
				get;
			}

			/// <summary>
			/// Protected and empty. Derived definitions do their own setup, and no field of this
			/// class is assigned here.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected ChipDefinitionBase()
			{
			}

			/// <summary>
			/// Per-command query answered by each concrete definition: it is given a PMBus command
			/// name as a string and reports whether that command is part of the chip's manufacturer
			/// telemetry.
			/// </summary>
			public abstract bool MfrTelemetryIncludes(string pmbusCommand);
		}

		/// <summary>
		/// Process-wide registry from chip type to its definition object. It is built once, on
		/// first use of the class, and read afterwards through Instance and the indexer.
		/// </summary>
		public class ChipDefinitions
		{
			/// <summary>
			/// Both statics are assigned only in the static constructor, which the runtime runs
			/// once before the first access to the class.
			/// </summary>
			private static readonly ChipInfo.ChipDefinitions _instance;
			private static readonly Dictionary<eMfrType, IChipDefinition> _chipDefinitions;

			public static ChipInfo.ChipDefinitions Instance
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _instance;
				}
			}

			/// <summary>
			/// Returns null rather than throwing for a type with no entry, so callers must check
			/// for null. For example this[eMfrType.Obderen2978] gives null, because only the 4284,
			/// 4283 and 4286 types are registered.
			/// </summary>
			public IChipDefinition this[eMfrType type]
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (_chipDefinitions.ContainsKey(type))
					{
						return _chipDefinitions[type];
					}
					return null;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private ChipDefinitions()
			{
				// Dictionary.Add throws ArgumentException on a duplicate key. Each type is added
				// once, and this constructor runs only once, from the static constructor.
				_chipDefinitions.Add(eMfrType.Obderen4284, new ChipDefObderen4284());
				_chipDefinitions.Add(eMfrType.Obderen4283, new ChipDefObderen4283());
				_chipDefinitions.Add(eMfrType.Obderen4286, new ChipDefObderen4286());
			}

			/// <summary>
			/// The order of these two lines matters: the private instance constructor adds entries
			/// to _chipDefinitions. If the instance were created first, Add would be called on a
			/// null dictionary and throw NullReferenceException, which would surface as a
			/// TypeInitializationException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ChipDefinitions()
			{
				_chipDefinitions = new Dictionary<eMfrType, IChipDefinition>();
				_instance = new ChipInfo.ChipDefinitions();
			}
		}

		public abstract partial class ChipDefStructDefined : ChipInfo.ChipDefinitionBase
		{
			/// <summary>
			/// Backing data for the overrides below. It is a struct field, so it holds its own
			/// copy; changing the struct the caller passed in has no effect after construction.
			/// Each override in this block returns the matching field unchanged.
			/// </summary>
			protected ChipInfo.ChipDefStruct _definition;

			public override bool CommandPlusCapable
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.CommandPlusCapable;
				}
			}

			public override bool PagePlusCapable
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.PagePlusCapable;
				}
			}

			public override byte CommandPlusCommandCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.CommandPlusCommandCode;
				}
			}

			public override byte DataPlus0CommandCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.DataPlus0CommandCode;
				}
			}

			public override byte DataPlus1CommandCode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.DataPlus1CommandCode;
				}
			}

			/// <summary>
			/// Whatever MfrType the stored struct carries, including the 0 enum value when the
			/// parameterless constructor was used.
			/// </summary>
			public override eMfrType MfrType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.MfrType;
				}
			}

			public override eDeviceAbility DeviceAbility
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.DeviceAbility;
				}
			}

			public override int VoutModeExponent
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.VoutModeExponent;
				}
			}

			public override bool IsStandardPmbusDevice
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.IsStandardPmbusDevice;
				}
			}

			public override bool HasUserDataCrcScratchpad
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.HasUserDataCrcScratchpad;
				}
			}

			public override eObderen2978Rev SingleSupportedObderen2978Rev
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.SingleSupportedObderen2978Rev;
				}
			}

			public override eObderen2974Rev SingleSupportedObderen2974Rev
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.SingleSupportedObderen2974Rev;
				}
			}

			public override eFenvanixRev SingleSupportedFenvanixRev
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.SingleSupportedFenvanixRev;
				}
			}

			public override bool HasValidPmbusCapability
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.HasValidPmbusCapability;
				}
			}

			public override byte ProgrammingSocketAddressForChipType
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.ProgrammingSocketAddressForChipType;
				}
			}

			public override bool Temp1IsGlobal
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.Temp1IsGlobal;
				}
			}

			public override bool Is388x
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.Is388x;
				}
			}

			public override bool IsLT717x
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.IsLT717x;
				}
			}

			public override bool IsLT718x
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.IsLT718x;
				}
			}

			public override bool IsADM127x
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.IsADM127x;
				}
			}

			public override bool Is293x
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.Is293x;
				}
			}

			public override bool SupportsProgrammableBaseAddress
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.SupportsProgrammableBaseAddress;
				}
			}

			public override bool IsBlockProgrammable
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.IsBlockProgrammable;
				}
			}

			public override bool Is297x
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.Is297x;
				}
			}

			public override bool Is2978Equivalent
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.Is2978Equivalent;
				}
			}

			public override bool Is880x
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.Is880x;
				}
			}

			public override bool IsMultiphaseAvailable
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.IsMultiphaseAvailable;
				}
			}

			public override bool ClearFaultsIsPaged
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.ClearFaultsIsPaged;
				}
			}

			public override bool HasRampControl
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.HasRampControl;
				}
			}

			public override bool HasReadIOut
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.HasReadIOut;
				}
			}

			public override bool HasReadIIN
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.HasReadIIN;
				}
			}

			public override bool HasExternalTemp
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.HasExternalTemp;
				}
			}

			public override bool SupportsPage
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.SupportsPage;
				}
			}

			public override bool ChipModelDefinedTelem
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.ChipModelDefinedTelem;
				}
			}

			public override bool PingCanNack
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.PingCanNack;
				}
			}

			public override bool SupportsClearFaults
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.SupportsClearFaults;
				}
			}

			public override bool SupportsReboot
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.SupportsReboot;
				}
			}

			public override bool SupportsClearPeaks
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.SupportsClearPeaks;
				}
			}

			public override bool SupportsOperation
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.SupportsOperation;
				}
			}

			public override bool SupportsPmbusSequencing
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.SupportsPmbusSequencing;
				}
			}

			public override bool UsesChipModel
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.UsesChipModel;
				}
			}

			public override bool VoutRangeIsGlobal
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.VoutRangeIsGlobal;
				}
			}

			public override bool IsGxVoltageMode
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.IsGxVoltageMode;
				}
			}

			public override bool ForceOneFrequencyMaster
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.ForceOneFrequencyMaster;
				}
			}

			public override bool IsG2X
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.IsG2X;
				}
			}

			public override bool HasChipTemp
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.HasChipTemp;
				}
			}

			public override bool HasVin
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.HasVin;
				}
			}

			public override bool HasVout
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.HasVout;
				}
			}

			public override bool IsMultiChipAssembly
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.IsMultiChipAssembly;
				}
			}

			public override bool OemFilesSupported
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return _definition.OemFilesSupported;
				}
			}

			/// <summary>
			/// Starts from Default(), so all flags read false and MfrType holds its 0 value until a
			/// derived constructor replaces _definition.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected ChipDefStructDefined()
			{
				_definition = ChipInfo.ChipDefStruct.Default();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected ChipDefStructDefined(ChipInfo.ChipDefStruct definition)
			{
				// The second assignment replaces the whole struct, so the definition passed in is
				// what every forwarding property returns.
				_definition = ChipInfo.ChipDefStruct.Default();
				_definition = definition;
			}
		}

		/// <summary>
		/// Exact match against four enum members: Obderen2971 and its _1, _2 and _3 variants. Any
		/// other type, including an undefined enum value, gives false. The ChipDefStruct
		/// constructor uses it to set Is2971Flavor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool MfrIs2971Flavor(eMfrType mfrType)
		{
			return mfrType == eMfrType.Obderen2971 || mfrType == eMfrType.Obderen2971_1 || mfrType == eMfrType.Obderen2971_2 || mfrType == eMfrType.Obderen2971_3;
		}

		/// <summary>
		/// Accepts exactly Obderen2933 and Obderen2936, the same set as MfrIs293xDevice below.
		/// Unlike the other helpers it is an instance method, so it needs a ChipInfo object to
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool MfrIs293x(eMfrType mfrType)
		{
			return mfrType == eMfrType.Obderen2933 || mfrType == eMfrType.Obderen2936;
		}

		/// <summary>
		/// True only for Obderen2937. That type is not included in the 2933/2936 checks around it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool MfrIs2937(eMfrType mfrType)
		{
			return mfrType == eMfrType.Obderen2937;
		}

		/// <summary>
		/// Static and with the same two-member set as MfrIs293x, so it can be called without a
		/// ChipInfo instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool MfrIs293xDevice(eMfrType mfrType)
		{
			return mfrType == eMfrType.Obderen2933 || mfrType == eMfrType.Obderen2936;
		}

		/// <summary>
		/// True for Obderen3884 itself, or whenever MfrIs3884BasedModule accepts the type. The
		/// direct comparison comes first, so 3884 returns true without that call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool MfrIsDerivedFrom3884(eMfrType mfrType)
		{
			return mfrType == eMfrType.Obderen3884 || MfrIs3884BasedModule(mfrType);
		}

		/// <summary>
		/// Delegates straight to MfrIsDerivedFrom3888, so both methods give the same answer for
		/// every type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool MfrOnlyUsesSpecifiedPolyphaseTemplates(eMfrType mfrType)
		{
			return MfrIsDerivedFrom3888(mfrType);
		}
	}
}
