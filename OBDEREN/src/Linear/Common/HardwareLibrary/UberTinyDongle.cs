/*
 * Declares a device wrapper class that implements ISmBusUtil, with a nested packet type, an enum
 * of send arguments and a two-item pair class. Every method and accessor body is empty or returns
 * a fixed value. Boolean getters give true, reference results give null, numeric results give
 * zero, and setters discard their input. No member reads another member's result or any field, so
 * the order in which callers invoke connect, transfer and read members does not change what any of
 * them returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;


namespace Linear.Common.HardwareLibrary
{
	/// <summary>
	/// This class functions as a queue based send-and-receive communications
	/// buffer for the UberTinyDongle.
	/// </summary>
	public class UberTinyDongle : ISmBusUtil
	{

		#region private variables

		/// <summary>
		/// Empty private helper, so calling it raises no event and has no other effect. The
		/// NoInlining attribute, which appears on every method and accessor in this class, stops
		/// the JIT from inlining the body into its caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RaiseDataReceivedRaw(byte[] a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RaiseDataReceived(DataPacket a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RaiseConnected(string a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RaiseDisconnected(string a)
		{
		}

		/// <summary>
		/// Reference fields such as this one start as null, because neither constructor assigns
		/// them.
		/// </summary>
		private Uber_XYZ_Dongle___LowLevelInterface _lowLevel;

		/// <summary>
		/// Starts as null because neither constructor creates the list.
		/// </summary>
		private List<byte> receivedBytesToProcess;
		private List<DataPacket> fullyRececivedDataPacketsHistory;

		/// <summary>
		/// Starts as false, the default for bool fields, because no constructor sets it.
		/// </summary>
		private bool keepDataPacketHistory;

		#endregion
			
		/// <summary>
		/// An event with no subscribers is null. Only code inside this class can raise these
		/// events, and no body here invokes any of them, so subscribed handlers are not called.
		/// </summary>
		public event Action<byte[]> DataReceivedFromUberTinyDongle___RAW;
		public event Action<DataPacket> DataReceivedFromUberTinyDongle;

		public event Action<string> UberTinyDongleConnected;

		public event Action<string> UberTinyDongleDisconnected;

		/// <summary>
		/// Returns the constant true. It does not consult Connect, Disconnect or any field.
		/// </summary>
		public bool isConnected { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return true; } }

		/// <summary>
		/// Also the constant true, so this property and isConnected both read true at the same
		/// moment.
		/// </summary>
		public bool isConnectedButBroken { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return true; } }

		/// <summary>
		/// The constructor body is empty, so every field keeps its default: lists are null and
		/// flags are false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UberTinyDongle()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LowLevel_Connected(string a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LowLevel_Disconnected(string a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LowLevel_DataReceived(byte[] a)
		{
		}

        /// <summary>
        /// wantedDevicePath is neither stored nor used to open anything. The resulting object
        /// behaves the same as one built with the parameterless constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UberTinyDongle(string wantedDevicePath)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AppendReceivedBytes(byte[] a)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ProcessReceivedBytes()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void StorePacket(DataPacket a)
		{
		}

		/// <summary>
		/// Returns null for any arguments, including a null list or a zero or negative timeout. A
		/// caller that reads Length on the result gets a NullReferenceException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte[] BlockingSynchronous___WriteThenRead(string toSend, List<SEND_ARGUMENT> packet_send_args, TimeSpan timeout)
		{
			return null;
		}

		/// <summary>
		/// Gives the same null result as the overload above. Neither numOfPacketsToBlockFor nor
		/// timeout changes the result, and the call returns without waiting.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte[] BlockingSynchronous___WriteThenRead(string toSend, int numOfPacketsToBlockFor, TimeSpan timeout)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private List<byte> CollectBytesFromPackets(List<DataPacket> fullyRececivedDataPacketsHistory)
		{
			return null;
		}

		/// <summary>
		/// Returns 0 for any list, whether it is empty, null or holds several arguments.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int CountExpectedPackets(List<SEND_ARGUMENT> args)
		{
			return 0;
		}

		/// <summary>
		/// Returns 0 for any string, null included, and sends nothing. The byte[] overload below
		/// behaves the same way.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int SendDataToUberTinyDongle(string data)
		{
			return 0;
		}
			
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int SendDataToUberTinyDongle(byte[] data)
		{
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int SendRawData(byte[] a)
		{
			return 0;
		}

		/// <summary>
		/// Because the method is static, it can be called without an instance. It returns null for
		/// every array, including empty and null ones, and makeByteArrayFromString below does the
		/// same for every string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string makeStringFromByteArray(byte[] dataArray)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static byte[] makeByteArrayFromString(string dataString)
		{
			return null;
		}

		/// <summary>
		/// The constructor ignores its byte array. As a result, DataBytesOfPacket, PacketAsString
		/// and the implicit conversion all give null for every instance, and Length gives 0.
		/// </summary>
		public class DataPacket
		{
			//Properties
			public List<byte> DataBytesOfPacket { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return null; } }

			/// <summary>
			/// These public fields start as null and default(DateTime), because the constructor
			/// sets neither.
			/// </summary>
			public List<byte> rawByteStreamOfPacket;
			public DateTime receivedTime;
			public int Length { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return 0; } }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DataPacket(byte[] b)
			{
			}

			public string PacketAsString { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return null; } }

			/// <summary>
			/// Lets a DataPacket be used where a byte[] is expected, as in byte[] raw = packet. The
			/// conversion yields null for every packet, a null packet included.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static implicit operator byte[] (DataPacket packet)
			{
				return null;
			}
		}

		/// <summary>
		/// Each unassigned member is one more than the member before it, so the values run
		/// SEND_BYTE 0, WRITE_BYTE 1, WRITE_WORD 2, WRITE_BLOCK 3, READ_BYTE 4, READ_WORD 5 and
		/// READ_BLOCK 6.
		/// </summary>
		public enum SEND_ARGUMENT
		{
			SEND_BYTE = 0,
			WRITE_BYTE,
			WRITE_WORD,
			WRITE_BLOCK,
			READ_BYTE,
			READ_WORD,
			READ_BLOCK,
			/// <summary>
			/// Set explicitly to 0x69, which is 105 decimal, leaving 7 to 104 without names.
			/// Casting one of those integers to this enum still compiles and runs.
			/// </summary>
			GET_INFORMATION = 0x69
		}

		/// <summary>
		/// UsePec and UsePEC below are separate properties whose names differ only in case. Both
		/// getters return true and both setters discard the value, so either property still reads
		/// true after being set to false.
		/// </summary>
		public bool UsePec {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return true; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { }
		}

		public bool Logging {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return true; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { }
		}

		/// <summary>
		/// AnyNack, TransactionSuccess, TransactionNacked and LastTransactionNacked all return true
		/// at the same time, whatever transfer came before.
		/// </summary>
		public bool AnyNack { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return true; } }

		public bool throwExceptionOnNACK;

		public bool TransactionSuccess { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return true; } }

		public bool TransactionNacked { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return true; } }

		public IDC590Lib DC590Lib { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return null; } }

		public bool TransmitBadPEC { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return true; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { } }

		/// <summary>
		/// This public field is distinct from the LastTransactionNacked property below. That
		/// property returns true and does not read this field.
		/// </summary>
		public bool lastTransactionNACKed;
		public bool LastTransactionNacked { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return true; } }

		public bool FailOnNack { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return true; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { } }

		public bool RetryOnNack { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return true; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { } }

		public bool UsePEC { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return true; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { } }

		/// <summary>
		/// Like SendByte, WriteByte, WriteWord, BlockWrite, WriteFixedBlock, Write32 and
		/// RawBlockWrite, this body is empty. No argument is checked, so an address above 0x7F or a
		/// null data array passes without error.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void QuickCommand(byte sevenBitaddress, bool read)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SmBusWord ProcessCall(byte sevenBitaddress, byte commandByte, ushort wordToWrite)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SendByte(byte sevenBitaddress, byte byteToSend)
		{
		}

		/// <summary>
		/// T appears in neither the parameters nor the body, so the compiler cannot infer it.
		/// Callers must name it, as in SendByte&lt;int&gt;(addr, b), and they get null back. A call
		/// without a type argument binds to the non-generic overload.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string SendByte<T>(byte sevenBitaddress, byte byteToSend)
		{
			return null;
		}

		/// <summary>
		/// ReceiveByte, ReadByte, ReadWord, Read32, readFrequency and readLatency all return 0 for
		/// any address and command.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte ReceiveByte(byte sevenBitaddress)
		{
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SendCommand(byte sevenBitAddr, byte cmdCode)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte ReadByte(byte sevenBitaddress, byte commandByte)
		{
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ushort ReadWord(byte sevenBitaddress, byte commandByte)
		{
			return 0;
		}

		/// <summary>
		/// ChangeFrequency and ChangeLatency discard their argument, so readFrequency and
		/// readLatency still return 0 after either call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ChangeFrequency(byte newBRG)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ChangeLatency(byte newLatency)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte readFrequency()
		{
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte readLatency()
		{
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteByte(byte sevenBitaddress, byte commandByte, byte byteToWrite)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string WriteByte<T>(byte sevenBitaddress, byte commandByte, byte byteToWrite)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteWord(byte sevenBitaddress, byte commandByte, ushort wordToWrite)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string WriteWord<T>(byte sevenBitaddress, byte commandByte, ushort wordToWrite)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void BlockWrite(byte sevenBitaddress, byte commandByte, byte[] data)
		{
		}

		/// <summary>
		/// BlockRead and ReadFixedBlock return null for any input, including a numDataBytes of zero
		/// or a negative value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte[] BlockRead(byte sevenBitaddress, byte commandByte)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte[] ReadFixedBlock(byte address, byte cmd, int numDataBytes)
		{
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteFixedBlock(byte address, byte cmd, byte[] block)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public uint Read32(byte address, byte cmd)
		{
			return 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Write32(byte address, byte cmd, uint value)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RawBlockWrite(byte sevenBitAddre, byte cmdCode, byte[] data)
		{
		}

		/// <summary>
		/// Connect, its timeout overload and Disconnect have empty bodies. They open nothing and
		/// raise neither the connected nor the disconnected event.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Connect()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Connect(int timeoutMs)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Disconnect()
		{
		}

		/// <summary>
		/// LastReadPec and LastWritePec return 0 whatever transfer came before.
		/// </summary>
		public byte LastReadPec { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return 0; } }

		public byte LastWritePec { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return 0; } }

		/// <summary>
		/// The empty body leaves the fields and all readouts unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Purge()
		{
		}

		/// <summary>
		/// Returns true for every address, including 0 and values above 127.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool Ping(byte sevenBitAddress)
		{
			return true;
		}

		/// <summary>
		/// The string is ignored, so no flag changes and no exception is thrown, whatever the
		/// content, null included.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void checkForNACK(string returnedString)
		{
		}

		/// <summary>
		/// The constructor does not copy its arguments into the private fields. Item1 and Item2
		/// therefore return default(T1) and default(T2), so for new Tuple2&lt;int, string&gt;(5,
		/// "x") Item1 is 0 and Item2 is null.
		/// </summary>
		public class Tuple2<T1, T2>
		{
			private T1 _item1;
			private T2 _item2;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public Tuple2(T1 item1, T2 item2)
			{
			}

			public T1 Item1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return default(T1); } }

			public T2 Item2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return default(T2); } }
		}
	}
}
