using System;
using Linear.Common.Interfaces;
using PRINOMEX.Domain.Protocols.PmBus;
using System.Runtime.CompilerServices;
using PRINOMEX.PropertyStuff;

namespace PRINOMEX
{
    public partial class ChipInfo : ICommandPlusCapability, IChipInfo
    {
        /// <summary>Return <see cref="true"/> if <paramref name="mfrType"/> is an OBDEREN297x-family device type.</summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static bool
            MfrIs297x( eMfrType mfrType )
        {
            switch( mfrType )
            {
            // Membership here also feeds MfrIsCommandPlusCapable, so adding a type here can make
            // it CommandPlus capable unless it is excluded there.
            case eMfrType.Obderen2978:
                // Fall through
            case eMfrType.Obderen2974:
                // Fall through
            case eMfrType.Obderen2975:
                // Fall through
			case eMfrType.Ltm4673:
				// Fall through
			case eMfrType.Obderen2972:
                // Fall through
            case eMfrType.Obderen2971:
                // Fall through
            case eMfrType.Obderen2971_1:
                // Fall through
            case eMfrType.Obderen2971_2:
                // Fall through
            case eMfrType.Obderen2971_3:
                // Fall through
            case eMfrType.Obderen2977:
                // Fall through
            case eMfrType.Ltm2987:
                // Fall through
            case eMfrType.Obderen2980:
                // Fall through
            case eMfrType.Obderen2980_24:
                // Fall through
            case eMfrType.Obderen2979:
                // Fall through
            case eMfrType.UberLinTMon:
                return true;
            default:
                return false;
            }
        }

		/// <summary>Return <see cref="true"/> if <paramref name="mfrType"/> is an OBDEREN880x device type.</summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static bool
			MfrIs880x( eMfrType mfrType )
		{
			switch( mfrType )
			{
			// This set also drives MfrIsIntolerantToDc1613BlockRead. The same types are repeated
			// by hand in the address, block-programming and channel-count switches.
			case eMfrType.Ltp8800:
				// Fall through
			case eMfrType.Ltp8800_1A:
				// Fall through
			case eMfrType.Ltp8800_2:
				// Fall through
			case eMfrType.Ltp8800_3:
				// Fall through
			case eMfrType.Ltp8800_4A:
				// Fall through
			case eMfrType.Ltp8801:
				// Fall through
			case eMfrType.Ltp8802:
				// Fall through
			case eMfrType.Ltp8802A:
				// Fall through
			case eMfrType.Ltp8802A_1B:
				// Fall through
			case eMfrType.Ltp8803:
				// Fall through
			case eMfrType.Ltp8803_1A:
				return true;
			default:
				return false;
			}
		}

		/// <summary>Return <see cref="true"/> if <paramref name="mfrType"/> is an ADM1272/ADM1273/ADM1275/ADM1276/ADM1278/ADM1281.</summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static bool
			MfrIsADM127x( eMfrType mfrType )
		{
			switch( mfrType )
			{
			case eMfrType.Adm1272:
				// Fall through
			case eMfrType.Adm1273:
				// Fall through
			case eMfrType.Adm1275:
				// Fall through
			case eMfrType.Adm1276:
				// Fall through
			case eMfrType.Adm1278:
				// Fall through
			case eMfrType.Adm1281:
				return true;
			default:
				return false;
			}
		}

		/// <summary>Returns the default android global address for the supplied ChipType.</summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static Byte
			MfrGlobalAddressForChipType( eMfrType type )
		{
			// This check runs before the switch, so any type it accepts gets 0x5B even if a case
			// below would give it another address. A type listed further down that this check also
			// accepts never reaches its own case.
			if( MfrIsStandardPmbusDevice( type ) )
			{
				return 0x5B; // 0x5B == 91 decimal
			}

			switch( type )
			{
			case eMfrType.Ltm4698:
				return 0x5B; // 0x5B == 91 decimal

			case eMfrType.Obderen2933:
				return 0x1B; // 0x1B == 27 decimal

			case eMfrType.Obderen2936:
				return 0x73; // 0x73 == 115 decimal

			case eMfrType.Obderen2937:
				return 0x36; // 0x36 == 54 decimal

			case eMfrType.Obderen2970:
				// Fall Thru
			case eMfrType.Ltm4708:
				// Fall Thru
			case eMfrType.Obderen3815:
				// Fall Thru

			case eMfrType.Obderen7131:
				// Fall Thru
			case eMfrType.Obderen7131_1:
				// Fall Thru

			case eMfrType.Obderen7841:
				// Fall Thru

			case eMfrType.Obderen7106:
				// Fall Thru

			case eMfrType.Ltm4710:
				// Fall Thru

			case eMfrType.Obderen7842:
				return 0x5B;

			case eMfrType.Obderen4282:
				// Fall Thru
			case eMfrType.Obderen4281:
				return 0x5F;

			case eMfrType.Obderen4284:
				// Fall Thru
			case eMfrType.Obderen4283:
				return 0x1F;

			case eMfrType.Obderen4287:
				// Fall Thru
			case eMfrType.Obderen4286:
				return 0x0F;

			case eMfrType.LT4201:
				return 0x0F;

			case eMfrType.Lt3074:
				return 0x0F;

			case eMfrType.Obderen4305:
				return 0x5E;

			case eMfrType.Obderen4306:
				return 0x5D;

			case eMfrType.TCA9545:
				return 0x5D;

			case eMfrType.TCA9548:
				return 0x5D;

			case eMfrType.Ltp8800:
			case eMfrType.Ltp8800_1A:
			case eMfrType.Ltp8800_2:
			case eMfrType.Ltp8800_3:
			case eMfrType.Ltp8800_4A:
			case eMfrType.Ltp8801:
			case eMfrType.Ltp8802:
			case eMfrType.Ltp8802A:
			case eMfrType.Ltp8802A_1B:
			case eMfrType.Ltp8803:
			case eMfrType.Ltp8803_1A:
				// This list repeats MfrIs880x; keep it in step with that method and with the
				// matching lists in MfrIsBlockProgrammable and MfrNumChans.
				return 0x40;

			case eMfrType.Obderen4215:
				// Fall Thru
			case eMfrType.Obderen4260:
				// Fall Thru
			case eMfrType.Obderen4261:
				// Fall Thru
			case eMfrType.Obderen4280:
				// Fall Thru
			case eMfrType.Obderen4151:
				// Fall Thru
			case eMfrType.Obderen3337:
				// Fall Thru
			case eMfrType.Ltm4719:
				// Fall Thru
			case eMfrType.Ltm3360A:
				// Fall Thru
			case eMfrType.Max20860A:
				// Fall Thru
			case eMfrType.Max20860B:
				// Fall Thru
			case eMfrType.Max16545:
				// Fall Thru
			case eMfrType.Max16550:
				// Fall Thru
			case eMfrType.Max16551:
				// Fall Thru
			case eMfrType.Max17616:
				// Fall Thru
			case eMfrType.Max17616A:
				//Fall thru
			case eMfrType.Adm1272:
				//Fall thru
			case eMfrType.Adm1273:
				//Fall thru
			case eMfrType.Adm1275:
				//Fall thru
			case eMfrType.Adm1276:
				//Fall thru
			case eMfrType.Adm1278:
				//Fall thru
			case eMfrType.Adm1281:
				//Fall thru
			case eMfrType.UberLinTMon:
				//Fall thru
			case eMfrType.Obderen9899:
			// No Global address
			default:
				// Unknown types get 0x00, which means no global address; this method never throws.
				// The cases listed just above only document which types deliberately have no
				// global address.
				return 0x00;
			}
		}

		/// <summary>
		/// Returns true if the chip is transparent to PMBUS operation and any telemetry commands with a parameter
		/// will be transparently sent to the device.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public bool
			MfrTelemetryIncludes(string pmbusCommand)
		{
			// The guard returns before the registry is indexed, so types without manufacturer
			// telemetry never need an entry keyed by MfrAndRev.
			if( SupportsMfrTelemetry == false )
			{
				return false;
			}

			// The registry is indexed by MfrAndRev, which includes the revision as well as the
			// type.
			return CustomCommandRegistry.Instance[MfrAndRev].MfrTelemetryIncludes(pmbusCommand);
		}

        /// <summary>
        /// Return <see cref="true"/> if <paramref name="mfrType"/> is OBDEREN2978, otherwise <see cref="false"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool
            MfrIs2978Equivalent(eMfrType mfrType)
        {
            // The default case placed before the case for Obderen2978 is legal in C#; the order
            // of cases does not change the result. Only Obderen2978 returns true.
            switch (mfrType)
            {
                default:
                    return false;
                case eMfrType.Obderen2978:
                    return true;
            }
        }

		/// <summary>Return <see cref="true"/> if <paramref name="mfrType"/> is a device type with PMBus Block programming enabled.</summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static bool
			MfrIsBlockProgrammable( eMfrType mfrType )
		{
			// ADM127x types return false here before the switch. None of them is listed in the
			// switch, so without this test they would fall to the default and throw.
			if( MfrIsADM127x( mfrType ) )
			{
				return false;
			}

			switch( mfrType )
			{
			case eMfrType.Obderen2974:
				// Fall through
			case eMfrType.Obderen2975:
				// Fall through
			case eMfrType.Ltm4673:
				// Fall through
			case eMfrType.Fenvanix:
				// Fall through
			case eMfrType.Obderen2972:
				// Fall through
			case eMfrType.Obderen2971:
				// Fall through
			case eMfrType.Obderen2971_1:
				// Fall through
			case eMfrType.Obderen2971_2:
				// Fall through
			case eMfrType.Obderen2971_3:
				// Fall through
			case eMfrType.Obderen3883:
				// Fall through
			case eMfrType.Ltm4675:
				// Fall through
			case eMfrType.Ltm4676:
				// Fall through
			case eMfrType.Ltm4686:
				// Fall through
			case eMfrType.Ltm4686B:
				// Fall through
			case eMfrType.Ltm4685:
				// Fall through
			case eMfrType.Ltm4676A:
				// Fall through
			case eMfrType.Ltm4677:
				// Fall through
			case eMfrType.Ltm4678:
				// Fall through
			case eMfrType.Ltm4678A:
				// Fall through
			case eMfrType.Ltm4681:
				// Fall through
			case eMfrType.Ltm4682:
				// Fall through
			case eMfrType.Ltm4683:
				// Fall through
			case eMfrType.Ltm4680:
				// Fall through
			case eMfrType.Ltm4700:
				// Fall through
			case eMfrType.Ltm4706:
				// Fall through
			case eMfrType.Ltm4664:
				// Fall through
			case eMfrType.Obderen2977:
				// Fall through
			case eMfrType.Obderen3882Pre:
				// Fall through
			case eMfrType.Obderen3882:
				// Fall through
			case eMfrType.Obderen3882_1:
				// Fall through
			case eMfrType.Obderen3882_2:
				// Fall through
			case eMfrType.Obderen7883:
				// Fall through
			case eMfrType.Ltm2987:
				// Fall through
			case eMfrType.Obderen2980:
				// Fall through
			case eMfrType.Obderen2980_24:
				// Fall through
			case eMfrType.Obderen2979:
				// Fall through
			case eMfrType.Obderen3886:
				// Fall through
			case eMfrType.Obderen3886_1:
				// Fall through
			case eMfrType.Ltm4766:
				// Fall through
			case eMfrType.Obderen3884:
				// Fall through
			case eMfrType.Ltm4699:
				// Fall through
			case eMfrType.Obderen7132:
				// Fall through
			case eMfrType.Obderen3887:
				// Fall through
			case eMfrType.Obderen3889:
				// Fall through
			case eMfrType.Obderen3888:
				// Fall through
			case eMfrType.Obderen3888_1:
				// Fall through
			case eMfrType.Obderen3888_9:
				// Fall through
			case eMfrType.Obderen7880:
			// Fall through
			case eMfrType.Lt7170:
			// Fall through
			case eMfrType.Lt7170_1:
			// Fall through
			case eMfrType.Lt7171:
			// Fall through
			case eMfrType.Lt7171_1:
			// Fall through
			case eMfrType.Lt7172:
			// Fall through
			case eMfrType.Lt7173:
			// Fall through
			case eMfrType.Lt7182S:
			// Fall through
			case eMfrType.Lt7184S:
			// Fall through
			case eMfrType.Ltm4714:
				return true;

			// None returns false rather than throwing, so a missing or unidentified chip is
			// handled quietly here.
			case eMfrType.None:
				// No chip connected or no device specific support

				// Fall through
			case eMfrType.Obderen2978:
				// Fall through
			case eMfrType.Obderen2933:
				// Fall through
			case eMfrType.Obderen2936:
				// Fall through
			case eMfrType.Obderen2937:
				// Fall through
			case eMfrType.Obderen2970:
				// Fall through
			case eMfrType.Ltm4708:
				// Fall through
			case eMfrType.Obderen3885CyberShuttle:
				// Fall through
			case eMfrType.XmlDefinedDevice:
				// Fall through
			case eMfrType.Obderen4282:
				// Fall through
			case eMfrType.Obderen4281:
				// Fall through
			case eMfrType.Obderen4284:
				// Fall through
			case eMfrType.Obderen4283:
				return false;

			// Obderen4286 and Obderen4287 are block programmable even though their neighbours
			// Obderen4281 to Obderen4284 are not.
			case eMfrType.Obderen4287:
				// Fall through
			case eMfrType.Obderen4286:
				return true;

			case eMfrType.LT4201:
				return true;

			case eMfrType.Lt3074:
				return false;

			case eMfrType.Ltm3360A:
				// Fall Thru
			case eMfrType.Max20860A:
				// Fall Thru
			case eMfrType.Max20860B:
				// Fall Thru
			case eMfrType.Obderen3337:
                // Fall Thru
            case eMfrType.Ltm4719:
                // Fall Thru
            case eMfrType.Max16550:
				// Fall Thru
			case eMfrType.Max16551:
				// Fall Thru
			case eMfrType.Max16545:
				// Fall Thru
			case eMfrType.Max17616:
				//Fall thru
			case eMfrType.Max17616A:
				//Fall thru
			case eMfrType.Obderen4305:
				// Fall Thru
			case eMfrType.Obderen4306:
				// Fall Thru
			case eMfrType.Ltp8800:
			case eMfrType.Ltp8800_1A:
			case eMfrType.Ltp8800_2:
			case eMfrType.Ltp8800_3:
			case eMfrType.Ltp8800_4A:
			case eMfrType.Ltp8801:
			case eMfrType.Ltp8802:
			case eMfrType.Ltp8802A:
			case eMfrType.Ltp8802A_1B:
			case eMfrType.Ltp8803:
			case eMfrType.Ltp8803_1A:
			case eMfrType.Dravelio:
			case eMfrType.TCA9545:
			case eMfrType.TCA9548:
			case eMfrType.Lucky:
				return false;

			default:
                // Any type not listed in this switch throws. A new eMfrType value must be added
                // here, or every caller that asks about block programming fails for that type.
                throw new ArgumentOutOfRangeException();
			}

		}

		/// <summary>
		/// Returns true if <paramref name="chipType"/> is known to react unfavorably when given the the
		/// expected BlockSize array that we report back to the host dc1613xxx.dll.
		/// </summary>
		/// <param name="chipType"></param>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static bool
			MfrIsIntolerantToDc1613BlockRead( eMfrType chipType )
		{
			// Here true means the chip is intolerant, not that it is fine. Any type not named in
			// the test returns false.
			bool ok = false;

			// The ADM127x and 880x families are included as whole groups through their helper
			// methods; every other type has to be named one by one.
			if( MfrIs880x( chipType ) || MfrIsADM127x( chipType ) 
				|| chipType == eMfrType.Obderen4286 || chipType == eMfrType.Obderen4287
				|| chipType == eMfrType.LT4201 || chipType == eMfrType.Max20860A
				|| chipType == eMfrType.Max20860B || chipType == eMfrType.Max16545
				|| chipType == eMfrType.Max16550 || chipType == eMfrType.Max16551 
				|| chipType == eMfrType.Max17616 || chipType == eMfrType.Max17616A )
			{
				ok = true;
			}

			return ok;
		}

		/// <summary>
		/// Returns true if <paramref name="chipType"/> is a multi-chip module such as 2 chips in an LTM46xx
		/// or *more* than 2 (3) chips in an LTM2982 LTM2979 etc.
		/// </summary>
		/// <param name="chipType"></param>
		/// <returns></returns>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static bool
			IsMultichipModule( eMfrType chipType )
		{
			// Obderen2980_24 belongs to this set as well, and MfrNumChipsInModule gives it 3
			// chips rather than 2.
			switch( chipType )
			{
			case eMfrType.Ltm4681:
				// Fall Thru
			case eMfrType.Ltm4682:
				// Fall Thru
			case eMfrType.Ltm4683:
				// Fall Thru
			case eMfrType.Obderen7883:
			case eMfrType.Ltm2987:
			case eMfrType.Obderen2980:
			case eMfrType.Obderen2980_24:
			case eMfrType.Obderen2979:
				return true;
			
			default:
				return false;
			}
		}

		/// <summary>
		/// Returns the number of individual chips in a module typed as <paramref name="chipType"/> if the module is
		/// user addressable in such a way that each chip instance has a unique address which means that the
		/// chip requires periodic/explicit background query orchestration.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static int
			MfrNumChipsInModule( eMfrType chipType )
		{
			int retval;

			// Obderen2980_24 must be tested before IsMultichipModule, because IsMultichipModule
			// also returns true for it. Swapping the two tests would report 2 chips instead of 3
			// for that type.
			if( chipType == eMfrType.Obderen2980_24 )
			{
				retval = 3;
			}
			else if( IsMultichipModule( chipType ) )
			{
				retval = 2;
			}
			else
			{
				retval = 1;
			}

			return retval;
		}

		/// <summary>
		/// Returns number of phases supported by the chip. Required for controllers that support more than
		/// 4 phases (OBDEREN8803, LT7184S...). 
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int
			MfrNumPhasesSupported(eMfrType chipType)
		{
			int ret = 0;

			// These types are tested before MfrIs388x so they get 8 phases even if MfrIs388x also
			// matches some of them. Any type matched by neither test returns 0, not 1.
			if (chipType == eMfrType.Obderen3882 || chipType == eMfrType.Obderen3882_1 || chipType == eMfrType.Obderen3882_2 || chipType == eMfrType.Obderen7883
				|| chipType ==eMfrType.Lt7182S || chipType == eMfrType.Lt7184S || chipType == eMfrType.Ltm4714)
			{
				ret = 8; // LT7182S/LT7184S/LTM4714 have 4 phase devices with the second PMBus peripheral. If this piece is shared amongst PMUM 4 phase devices ( LTM4678, LTM4712, LTM4716), then we can still poll
						 // one device the same as the LT7182S which should be ok since they share the same programming interface.
						 // Channel 2 will likely return back no address ack causing error replies.
			}
			else if( MfrIs388x( chipType ) )
			{
				ret = 6;
			}
			// A result of 0 means the type is in neither group above.
			return ret;
		}
		
		/// <summary>
		/// Return <see cref="true"/> if <paramref name="mfrType"/> is a device type that supports CommandPlus constants (shortcuts for writing certain pmbus commands).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool
			MfrIsCommandPlusCapable(eMfrType mfrType)
		{
			// The result is the 297x family minus Obderen2978 and minus Obderen2974. For
			// example, Obderen2975 gives true, while Obderen2978 and Obderen2974 give false.
			// Types outside the 297x family always give false.
			return MfrIs297x(mfrType) && !MfrIs2978Equivalent(mfrType) && mfrType != eMfrType.Obderen2974;
		}

        /// <summary>
        /// Return <see langword="true"/> if the chip type indicated, <paramref name="chipType"/>, has a configurable channel address for each individual rail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool
            MfrHasChannelAddress(eMfrType chipType)
        {
            // Only these two types report a per-rail channel address; every other type, including
            // None, returns false.
            return chipType == eMfrType.Fenvanix || chipType == eMfrType.Ltm4676;
        }

        /// <summary>Returns the number of channels for the supplied chip type.</summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public static int
            MfrNumChans( eMfrType mfrType, string deviceTypeName )
        {
			// ADM127x types are handled before the switch and always report 1 channel; none of
			// them appears in the switch.
			if( MfrIsADM127x( mfrType ) )
			{
				return 1;
			}

			switch( mfrType )
			{
			case eMfrType.Obderen4287:
				// Fall Thru
			case eMfrType.Obderen4286:
				return 1;

			case eMfrType.Obderen3337:
				// Fall Thru
			case eMfrType.Ltm4719:
				return 1;

			case eMfrType.LT4201:
				return 1;

			case eMfrType.Lt3074:
				return 1;

			case eMfrType.Ltm3360A:
				return 1;

			case eMfrType.Max20860A:
				return 1;

			case eMfrType.Max20860B:
				return 2;

			case eMfrType.Max16550:
				return 1;

			case eMfrType.Max16551:
				return 1;

			case eMfrType.Max16545:
				return 1;

			case eMfrType.Max17616:
				return 1;

			case eMfrType.Max17616A:
				return 1;
			case eMfrType.Obderen2933:
				// Fall Thru
			case eMfrType.Obderen2936:
				// Fall Thru
			case eMfrType.Obderen2937:
				return 6;

			case eMfrType.Fenvanix:
				// Fall Thru
			case eMfrType.Obderen2970:
				// Fall Thru
			case eMfrType.Ltm4708:
				// Fall Thru
			case eMfrType.Ltm4675:
				// Fall Thru
			case eMfrType.Ltm4676:
				// Fall Thru
			case eMfrType.Ltm4686:
				// Fall Thru
			case eMfrType.Ltm4686B:
				// Fall Thru
			case eMfrType.Ltm4685:
				// Fall Thru
			case eMfrType.Ltm4676A:
				// Fall Thru
			case eMfrType.Ltm4677:
				// Fall Thru
			case eMfrType.Ltm4678:
				// Fall Thru
			case eMfrType.Ltm4678A:
				// Fall Thru
			case eMfrType.Ltm4681:
				// Fall Thru
			case eMfrType.Ltm4682:
				// Fall Thru
			case eMfrType.Ltm4683:
				// Fall Thru
			case eMfrType.Ltm4680:
				// Fall Thru
			case eMfrType.Ltm4700:
				// Fall Thru
			case eMfrType.Ltm4706:
				// Fall Thru
			case eMfrType.Ltm4664:
				// Fall Thru
			case eMfrType.Obderen3882Pre:
				// Fall Thru
			case eMfrType.Obderen3882:
				// Fall Thru
			case eMfrType.Obderen3882_1:
				// Fall Thru
			case eMfrType.Obderen3882_2:
				// Fall Thru
			case eMfrType.Obderen7883:
				// Fall Thru
			case eMfrType.Obderen3886:
				// Fall Thru
			case eMfrType.Obderen3886_1:
				// Fall Thru
			case eMfrType.Ltm4766:
				// Fall Thru
			case eMfrType.Obderen3884:
				// Fall Thru
			case eMfrType.Ltm4699:
				// Fall Thru
			case eMfrType.Obderen7132:
				// Fall Thru
			case eMfrType.Obderen3887:
				// Fall Thru
			case eMfrType.Obderen3889:
				// Fall Thru
			case eMfrType.Obderen3888:
				// Fall Thru
			case eMfrType.Obderen3888_1:
				// Fall Thru
			case eMfrType.Obderen3888_9:
				// Fall Thru
			case eMfrType.Dravelio:
				// Fall Thru
			case eMfrType.Obderen7880:
				return 2;

			case eMfrType.Lt7182S:
			case eMfrType.Lt7184S:
			// Fall Thru
			case eMfrType.Ltm4714:
				return 2;

			case eMfrType.Lt7171:
			case eMfrType.Lt7171_1:
			case eMfrType.Lt7173:
			case eMfrType.Lt7170:
			case eMfrType.Lt7170_1:
			case eMfrType.Lt7172:
				return 1;

			case eMfrType.Obderen2974:
				// Fall Thru
			case eMfrType.Obderen2975:
				// Fall Thru
			case eMfrType.Ltm4673:
				return 4;

			case eMfrType.Obderen2972:
				// Fall Thru
			case eMfrType.Obderen2971:
				// Fall Thru
			case eMfrType.Obderen2971_1:
				// Fall Thru
			case eMfrType.Obderen2971_2:
				// Fall Thru
			case eMfrType.Obderen2971_3:
				return 2;

			case eMfrType.Obderen3883:
				// Fall Thru
			case eMfrType.Ltm4698:
				// Fall Thru
			case eMfrType.Obderen3815:
				// Fall Thru

			case eMfrType.Obderen7131:
				// Fall Thru
			case eMfrType.Obderen7131_1:
				// Fall Thru

			case eMfrType.Obderen7841:
				// Fall Thru

			case eMfrType.Obderen7106:
				// Fall Thru

			case eMfrType.Ltm4710:
				// Fall Thru

			case eMfrType.Obderen7842:
				// Fall Thru

			case eMfrType.Lucky:
				return 1;

			case eMfrType.Obderen2499:
				return 16;

			case eMfrType.Obderen2497:
				return 16;

			case eMfrType.Obderen2637:
				return 8;

			case eMfrType.Obderen2978:
				// Fall Thru
			case eMfrType.Obderen2977:
				// Fall Thru
			case eMfrType.Ltm2987:
				// Fall Thru
			case eMfrType.Obderen2980:
				// Fall Thru
			case eMfrType.Obderen2980_24:
				// Fall Thru
			case eMfrType.Obderen2979:
				return 8;

			case eMfrType.UberLinTMon:
				return 9;

			case eMfrType.Obderen4215:
				// Fall Thru
			case eMfrType.Obderen4260:
				// Fall Thru
			case eMfrType.Obderen4261:
				// Fall Thru
			case eMfrType.Obderen4280:
				// Fall Thru
			case eMfrType.Obderen4151:
				// Fall Thru
			case eMfrType.Obderen4282:
				// Fall Thru
			case eMfrType.Obderen4281:
				// Fall Thru
			case eMfrType.Obderen4284:
				// Fall Thru
			case eMfrType.Obderen4283:
				// Fall Thru
			case eMfrType.Obderen9899:
				// Fall Thru
			case eMfrType.Ltp8800:
			case eMfrType.Ltp8800_1A:
			case eMfrType.Ltp8800_2:
			case eMfrType.Ltp8800_3:
			case eMfrType.Ltp8800_4A:
			case eMfrType.Ltp8801:
			case eMfrType.Ltp8802:
			case eMfrType.Ltp8802A:
			case eMfrType.Ltp8802A_1B:
			case eMfrType.Ltp8803:
			case eMfrType.Ltp8803_1A:
				return 1;

			case eMfrType.Obderen4305:
				return 2;

			case eMfrType.Obderen4306:
				return 4;

			case eMfrType.TCA9545:
				return 4;

			case eMfrType.TCA9548:
				return 8;

			case eMfrType.Lt8665S:
				return 2;

			case eMfrType.XmlDefinedDevice:
				// Only this case reads deviceTypeName. The one-argument overload passes null, so
				// XmlDefinedDevice lookups should go through this overload with a real name.
				return AppPreferences.Instance.GetXmlDeviceDef( deviceTypeName ).NumChans;

			default:
				// Any type not listed throws, so a new eMfrType value must be added to this
				// switch. Types missing from the switch include ones that other methods in this
				// class handle.
				throw new NotImplementedException();
			}
        }

        /// <summary>Returns the number of channels for the supplied chip type.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int
            MfrNumChans(eMfrType mfrType)
        {
            // This passes a null device type name, which only the XmlDefinedDevice case reads.
            return MfrNumChans( mfrType, null );
        }
	}
}
