using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Linear.Common.Hardware.Ftd;

namespace Linear.Common.Hardware
{
	[Guid("933E871F-3B50-46cd-A94C-F7A3F9E6BC33")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class Dc590Device : IDc590Device
	{
		#region Variables

		private FtdiUsbDevice _usbDriver;
		/// <summary>
		/// Cached copy of the bit-bang pins, so later set and clear calls can resend the full pin
		/// state.
		/// </summary>
		private byte _currentBitBangBits;

		#endregion Variables

		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Dc590Device()
		{
			_usbDriver = FtdiUsbDevice.CreateDC590();
			_currentBitBangBits = 0;
		}

		#endregion Constructors

		#region Public Properties

		public FtdiUsbDevice Device
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _usbDriver;
			}
		}

		public bool Opened
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _usbDriver.Opened; }
		}

		public int ReceiveTimeoutMs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return (int)_usbDriver.ReceiveTimeoutMs; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _usbDriver.ReceiveTimeoutMs = value; }
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Connect (open) without serial number or timeout. Can result in indefinite wait for connection!
		/// </summary>
		/// <returns>
		/// True if connection confirmed. Otherwise it is generally an indefinite wait/hang!
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Connect()
		{
			// Reconnects using the serial number the driver already holds.
			return Connect(_usbDriver.SerialNum);
		}

		/// <summary>
		/// Connect with serial number but no timeout. Can result in indefinite wait for connection!
		/// </summary>
		/// <param name="serialNum">Serial number to the dongle to be matched.</param>
		/// <returns>
		/// True if connection confirmed. Otherwise it is generally an indefinite wait/hang!
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Connect(string serialNum)
		{
			return Connect(0, false, serialNum);
		}

		/// <summary>
		/// Connect with serial number but no timeout. Can result in indefinite wait for connection!
		/// </summary>
		/// <param name="serialNum">Serial number to the dongle to be matched or blank to allow any dongle with one of ther set of accepted VID/PIDs.</param>
		/// <returns>
		/// True if connection confirmed. Otherwise it is generally an indefinite wait/hang!
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ConnectAny(string serialNum)
		{
			return Connect(0, true, serialNum);
		}

		/// <summary>
		/// Connect with serial number and with connection (open) timeout.
		/// </summary>
		/// <param name="timeoutMs">Timeout in ms. On timeout reverts to open without timeout.</param>
		/// <param name="serialNum">Serial number to the dongle to be matched.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Connect(int timeoutMs, string serialNum)
		{
			return Connect(timeoutMs, false, serialNum);
		}

        /// <summary>
        /// Connect with serial number and with connection (open) timeout.
        /// </summary>
        /// <param name="timeoutMs">Timeout in ms. On timeout reverts to open without timeout.</param>
        /// <param name="acceptUnprogrammed"></param>
        /// <param name="serialNum">Serial number to the dongle to be matched.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Connect(int timeoutMs, bool acceptUnprogrammed, string serialNum)
		{
			var sw = new Stopwatch();
			sw.Start();

			// attempt to open a DC590 until it opens or the timeout expires.
			do
			{
				// A timeout of zero disables this branch, so the loop can only end through
				// TryOpen. That is why the overloads without a timeout can wait forever.
				if (timeoutMs != 0 && sw.ElapsedMilliseconds > timeoutMs)
				{
					// Trigger connection (try) without timeout
					_usbDriver.Open(acceptUnprogrammed, serialNum);
					break;
				}
			} while (_usbDriver.TryOpen(serialNum) == false);

			// Always returns true. The method only comes back once an open call has returned.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteEepromDC1613()
		{
			_usbDriver.WriteEepromDC1613();
		}

		/// <summary>
		/// Disconnect from the DC590.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Disconnect()
		{
			_usbDriver.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void SetChipSelect(bool hi)
		{
			_usbDriver.WriteString(hi ? "Rh" : "Rf");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetGpio1(bool hi)
		{
			_usbDriver.WriteString(hi ? "Rl" : "Rp");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBitBangBits(byte mask)
		{
			// The mask is ORed into the cached state, so bits set earlier stay high. Every high
			// bit among the low six is sent again, not just the new ones.
			_currentBitBangBits |= mask;
			var thisBitPos = _currentBitBangBits;
			var outStr = string.Empty;
			for (var i = 0; i < 6; i++)
			{
				if ((thisBitPos & 0x01) == 0x01)
				{
					// Pin index i follows bit i, e.g. a state of 0x05 sends "R01R21". Bits 6 and 7
					// are kept in the cache but never sent.
					outStr += string.Format("R{0}1", i);
				}
				thisBitPos >>= 1;
			}
			if (outStr != string.Empty)
				_usbDriver.WriteString(outStr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearBitBangBits(byte mask)
		{
			// Clears only the masked bits in the cache, then sends "R{i}0" for every low bit among
			// the low six, including bits that were already low.
			_currentBitBangBits = (byte)(_currentBitBangBits & ~mask);
			var thisBitPos = _currentBitBangBits;
			var outStr = string.Empty;
			for (var i = 0; i < 6; i++)
			{
				if ((thisBitPos & 0x01) == 0x00)
				{
					outStr += string.Format("R{0}0", i);
				}
				thisBitPos >>= 1;
			}
			if (outStr != string.Empty)
				_usbDriver.WriteString(outStr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteBytes(List<byte> bytesToWrite)
		{
			_usbDriver.WriteBytes(bytesToWrite);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<byte> ReadBytes(int numBytesToRead)
		{
			return _usbDriver.ReadBytes((UInt32) numBytesToRead);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ulong NumBytesInRxQueue()
		{
			return _usbDriver.LineStatus.rxBytes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SendString(string stringToSend)
		{
			_usbDriver.WriteString(stringToSend);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ReceiveString(int numCharactersToRead)
		{
			return _usbDriver.ReadMaxString(numCharactersToRead);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Purge()
		{
			_usbDriver.Purge();
			// Echo is turned off again after the purge, so later reads see only replies.
			_usbDriver.WriteString("I1"); //sets command echo off
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FlushReceiveBuffer()
		{
			_usbDriver.FlushReceiveBuffer();
		}

		#endregion Public Methods
	}
}
