/*
 * Keeps one shared instance that remembers the last seven-bit slave address sent to a device, so
 * the address command string goes out only when the address changes. Connect resets that memory to
 * zero, so the next nonzero address is always sent.
 */
using System;
using Linear.Common;
using System.Runtime.CompilerServices;
namespace PRINOMEX.Engine
{
	public class DongleStateManager
	{
		private static DongleStateManager _instance;
		public static DongleStateManager Instance { [MethodImpl(MethodImplOptions.NoInlining)] get { return _instance; } }

		static DongleStateManager()
		{
			_instance = new DongleStateManager();
		}


		private byte _lastSevenBitAddress;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSevenBitSlaveAddress(byte addr, IDc590Device lib)
		{
			SetSevenBitSlaveAddress(addr, lib, false);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSevenBitSlaveAddress(byte addr, IDc590Device lib, bool forceSend)
		{
			// Zero means "no address known". With last 0x20, a new 0x20 is skipped; with last
			// 0x20, a new 0x21 sends "D0 A 21" (lowercase hex, no padding).
			if (addr == 0 || _lastSevenBitAddress == 0 || _lastSevenBitAddress != addr)
			{
				// A zero address is only recorded, not sent, unless forceSend is set.
				if ((addr != 0x00) || forceSend)
				{
					lib.SendString(String.Format("D0 A {0:x}", addr));
				}

				_lastSevenBitAddress = addr;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Connect(IDc590Device lib)
		{
			_lastSevenBitAddress = 0x00;
		}
	}
}
