/*
 * Wraps an SMBus transport so callers pass seven-bit device addresses and plain numbers instead of
 * SMBus wrapper types. Every transaction follows the same path. It opens an auto-connect scope,
 * points the dongle state manager at the target address, makes the transport call, and throws if
 * the transport reports a NACK while FailOnNack is set. Nearly all settings live on the transport
 * itself, so reading or setting them here goes straight through to it. AutoConnect and Chan are
 * the only state held locally, and AutoConnect alone decides whether each transaction opens and
 * closes the connection around itself.
 */
using System;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;


namespace PRINOMEX
{
	public class MySmBusUtil : ISmBusUtil, IConnectableTransport
	{
		/// <summary>
		/// The constructors set this field and nothing reassigns it afterwards, so every property
		/// and transaction below works on the same transport.
		/// </summary>
		OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport _transport;
		/// <summary>
		/// The autoConnector reads this flag when a transaction starts and again when it ends. It
		/// defaults to false, so transactions use whatever connection the caller has opened.
		/// </summary>
		private bool _autoConnect = false;
		private OBDEREN.PRINOMEX.Domain.Protocols.PmBus.e2933Chan _chan;

		public MySmBusUtil(OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport transport)
		{
			_transport = transport;

			// Set some defaults.
			_transport.FailOnNack = true;
			// With these defaults a NACK makes the transaction fail instead of being retried,
			// which is the same pair the FailOnNack setter keeps.
			_transport.RetryOnNack = false;
		}

		public MySmBusUtil()
		{
			// Builds the transport through CltSmbusTransportFactory.CreateReal, then applies the
			// same NACK defaults as the other constructor.
			_transport = OBDEREN.PRINOMEX.Domain.Protocols.SmBus.CltSmbusTransportFactory.CreateReal();

			// Set some defaults.
			_transport.FailOnNack = true;
			_transport.RetryOnNack = false;
		}

		#region ISmBusUtil

		public IDc590Device DC590Lib
		{
			get { return _transport.DC590Lib; }
		}

		public bool AutoConnect
		{
			get { return _autoConnect; }
			set { _autoConnect = value; }
		}

		public bool LastTransactionNacked
		{
			// This reads the transport's TransactionNacked, while the per-transaction checks below
			// read I2CTransport.TransactionNacked.
			get { return _transport.TransactionNacked; }
		}

		public bool FailOnNack
		{
			get { return _transport.FailOnNack; }
			// Setting this either way also turns retries off, so retry stays disabled as the
			// constructors left it.
			set { _transport.FailOnNack = value; _transport.RetryOnNack = false; }
		}

		public e2933Chan Chan
		{
			get {  return _chan; }
			set { _chan = value; }
		}

		public bool UsePEC
		{
			get { return _transport.UsePec; }
			set { _transport.UsePec = value; }
		}

		public bool TransmitBadPEC
		{
			get { return _transport.TransmitBadPEC; }
			set { _transport.TransmitBadPEC = value; }
		}

		#region Connection and Disconnection

		/// <summary>
		/// Each read of this property creates a fresh autoConnector, so using (autoConnect)
		/// connects on entry and disconnects on exit for that one transaction.
		/// </summary>
		private IDisposable autoConnect
		{
			get
			{
				return new autoConnector(this);
			}
		}

		/// <summary>
		/// The guard talks to the outer object through IConnectableTransport, so its Connect and
		/// Disconnect calls reach the methods below, which forward to the transport. AutoConnect is
		/// checked separately here and in Dispose, so changing it inside a using block leaves a
		/// connect without a matching disconnect, or the other way round.
		/// </summary>
		private class autoConnector : IDisposable
		{
			private readonly IConnectableTransport _transport;

			public autoConnector(IConnectableTransport transport)
			{
				_transport=transport;

				if (_transport.AutoConnect)
				{
					_transport.Connect();
				}
			}

			public void Dispose()
			{
				// Dispose also runs when the transaction throws, so a NACK exception still
				// disconnects when AutoConnect is on.
				if (_transport.AutoConnect)
				{
					_transport.Disconnect();
				}
			}
		}

		public void Connect()
		{
			_transport.Connect();
		}

		public void Connect(int timeoutMs)
		{
			_transport.Connect(timeoutMs);
		}

		public void Disconnect()
		{
			_transport.Disconnect();
		}
		#endregion

		#region PMBus Transactions

		public void WriteByte(byte sevenBitAddr, ushort cmdCode, byte dataByte)
		{
			// Every transaction below follows this order: scope, connectState, transport call,
			// NACK check. The check throws only when FailOnNack is set; otherwise a NACK passes
			// without an exception.
			using (autoConnect)
			{
				connectState(sevenBitAddr);
				_transport.WriteByte(smbusAddr(sevenBitAddr), smbusCmd(cmdCode), dataByte);

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception(
						$"NAK received from device: {sevenBitAddr} WRITE COMMAND: {cmdCode} UNSIGNED VALUE: {dataByte}");
				}
			}
		}

		public void WriteByteNoCommand(byte sevenBitAddr, byte dataByte)
		{
			using (autoConnect)
			{
				connectState(sevenBitAddr);
				_transport.WriteByteNoCommand(smbusAddr(sevenBitAddr), dataByte);

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception($"NAK received from device: {sevenBitAddr} WRITE BYTE NO COMMAND: {dataByte}");
				}
			}
		}

		public byte ReadByte(byte sevenBitAddr, ushort cmdCode)
		{
			using (autoConnect)
			{
				connectState(sevenBitAddr);
				var result = _transport.ReadByte(smbusAddr(sevenBitAddr), smbusCmd(cmdCode));

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception($"NAK received from device: {sevenBitAddr} READ COMMAND CODE: {cmdCode}");
				}

				return result;
			}
		}

		public void WriteWord(byte sevenBitAddr, ushort cmdCode, ushort dataWord)
		{
			using (autoConnect)
			{
				connectState(sevenBitAddr);
				_transport.WriteWord(smbusAddr(sevenBitAddr), smbusCmd(cmdCode), smbusWord(dataWord));

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception(
						$"NAK received from device: {sevenBitAddr} WRITE COMMAND: {cmdCode} DATA WORD: {dataWord}");
				}
			}
		}

		public ushort ReadWord(byte sevenBitAddr, ushort cmdCode)
		{
			using (autoConnect)
			{
				connectState(sevenBitAddr);
				// EntireWord turns the transport's word result into the plain ushort returned to
				// the caller.
				var result = _transport.ReadWord(smbusAddr(sevenBitAddr), smbusCmd(cmdCode)).EntireWord;

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception($"NAK received from device: {sevenBitAddr} READ COMMAND WORD: {cmdCode}");
				}

				return result;
			}
		}

		public void SendByte(byte sevenBitAddr, byte cmdCode)
		{
			using (autoConnect)
			{
				connectState(sevenBitAddr);
				// The command byte goes to the transport as is, without smbusCmd wrapping.
				_transport.SendByte(smbusAddr(sevenBitAddr), cmdCode);

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception($"NAK received from device: {sevenBitAddr} SEND BYTE COMMAND: {cmdCode}");
				}
			}
		}

		public byte[] BlockRead(byte sevenBitAddr, ushort cmdCode)
		{
			using (autoConnect)
			{
				connectState(sevenBitAddr);
				var result = _transport.BlockRead(smbusAddr(sevenBitAddr), smbusCmd(cmdCode));

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception($"NAK received from device: {sevenBitAddr} BLOCK READ COMMAND: {cmdCode}");
				}

				return result;
			}
		}

		public byte[] ReadFixedBlock(byte address, ushort commandAddress, int numDataBytes)
		{
			// The array starts empty, but the method only reaches the return once the read
			// completes; a NACK exception leaves before it.
			byte[] readBytes = new byte[0];
			using (autoConnect)
			{
				connectState(address);
				readBytes = _transport.ReadFixedBlock(smbusAddr(address), smbusCmd(commandAddress), numDataBytes);

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception($"NAK received from device: {address} SEND BYTE COMMAND: {commandAddress}");
				}
			}

			return readBytes;
		}

		public void WriteFixedBlock(byte address, ushort cmd, byte[] block)
		{
			// Delegates to RawBlockWrite, which runs its own auto-connect scope and NACK check.
			RawBlockWrite(address, cmd, block);
		}

		public void WriteBlock(byte address, ushort cmd, byte[] block)
		{
			using (autoConnect)
			{
				connectState(address);
				_transport.BlockWrite(smbusAddr(address), smbusCmd(cmd), block);

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					// BitConverter joins the bytes with dashes; for example {0x01, 0xAB} gives
					// "0x01-AB".
					var blockString = $"0x{BitConverter.ToString(block)}";
					throw new Exception($"NAK received from device: {address} WRITE COMMAND: {cmd}\n\nBlock data: {blockString})");
				}
			}
		}

		public uint Read32(byte address, ushort cmd)
		{
			using (autoConnect)
			{
				// Like the other transfers, this sets the dongle address and checks for a NACK.
				connectState(address);
				var result = _transport.Read32(smbusAddr(address), smbusCmd(cmd));

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception($"NAK received from device: {address} READ32 COMMAND: {cmd}");
				}

				return result;
			}
		}

		public void Write32(byte address, ushort cmd, uint value)
		{
			using (autoConnect)
			{
				connectState(address);
				_transport.Write32(smbusAddr(address), smbusCmd(cmd), value);

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception($"NAK received from device: {address} WRITE32 COMMAND: {cmd} UNSIGNED VALUE: {value}");
				}
			}
		}

		public void RawBlockWrite(byte sevenBitAddress, ushort cmdCode, byte[] data)
		{
			using (autoConnect)
			{
				connectState(sevenBitAddress);
				_transport.RawBlockWrite(smbusAddr(sevenBitAddress), smbusCmd(cmdCode), data);

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception($"NAK received from device: {sevenBitAddress} RAW BLOCK WRITE COMMAND: {cmdCode}");
				}
			}
		}

		public void SendCommand(byte address, ushort commandAddress)
		{
			using (autoConnect)
			{
				connectState(address);
				// The command goes through ExtendedCmdHelper instead of a transport method, but
				// still uses the address and command built here.
				ExtendedCmdHelper.SendCommand(_transport, smbusAddr(address), smbusCmd(commandAddress));

				if (_transport.FailOnNack && _transport.I2CTransport.TransactionNacked)
				{
					throw new Exception($"NAK received from device: {address} SEND COMMAND: {commandAddress}");
				}
			}
		}
		#endregion

		#region Helpers

		private SmBusAddress smbusAddr(byte sevenBitAddr)
		{
			// Shifts the address into the upper seven bits and leaves bit 0 clear; for example
			// 0x5C becomes 0xB8. The byte cast drops the input's top bit, so 0x80 becomes 0x00.
			return new SmBusAddress((byte)(sevenBitAddr << 1));
		}

		private SmBusCommand smbusCmd(ushort commandByte)
		{
			// The command stays 16 bits wide, so values above 0xFF reach SmBusCommand unchanged.
			return new SmBusCommand(commandByte);
		}

		private SmBusWord smbusWord(ushort wordVal)
		{
			return new SmBusWord(wordVal);
		}

		private void connectState(byte sevenBitAddr)
		{
			// This runs inside each transaction's auto-connect scope. The singleton is first told
			// to connect and is then given the seven-bit address together with the transport's
			// DC590Lib.
			PRINOMEX.Engine.DongleStateManager.Instance.Connect(null);
			PRINOMEX.Engine.DongleStateManager.Instance.SetSevenBitSlaveAddress(sevenBitAddr, DC590Lib);
		}
		#endregion

		#endregion
	}
}
