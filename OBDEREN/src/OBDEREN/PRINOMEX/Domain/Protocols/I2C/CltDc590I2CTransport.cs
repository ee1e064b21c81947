/*
 * Queues I2C bus commands as text for a DC590-style device, sends them in one batch and parses the
 * reply into bytes and acknowledge status. A caller runs StartTransaction, then appends start and
 * stop conditions, bytes, ping pauses and read requests, then calls ExecuteTransaction.
 * ExecuteTransaction sends the queued string, reads a reply sized from the expected byte count and
 * ping count, and sets the success and nack state. ReceivedByte, ReceivedBytes and ReceivedWord
 * then decode the stored reply, which stays valid until the next transaction clears it. Connection
 * state is tracked so that repeated Connect or Disconnect calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Hardware;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.I2C
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class CltDc590I2CTransport : II2CTransport
	{
		#region Instance Data
		private Dc590Device mI2C;
		private int mNumBytesToRead;
		private int mNumPings;
		private StringBuilder mCharactersToOutput;
		private StringBuilder mReceivedCharacters;
		private Stopwatch _stopWatch;
		private bool mTransactionSuccess;
		private bool _failOnNack;
		private bool _transactionNacked;
		private bool _retryOnNack;
		private bool _connected;
		#endregion

		// testing use only
		public void SimReceivedString(string str)
		{
			// The expected count is half the string length, since each byte is two hex characters;
			// for example "1A2B" expects 2 bytes.
			SetExpectedNumReadBytes(str.Length / 2);
			mReceivedCharacters.Remove(0, mReceivedCharacters.Length);
			mReceivedCharacters.Append(str);
		}
		public string GetTransactionString()
		{ 
			// Ping pause markers are stripped so that only the bus commands are returned.
			return mCharactersToOutput.ToString().Replace(PING_PAUSE, "");
		}
		public string GetResponseString()
		{
			return mReceivedCharacters.ToString();
		}

		// Clears the receive buffer and uses a 100 ms delay to purge 
		// characters that are still arriving
		public virtual void Purge()
		{
			mI2C.Purge();
		}

		public bool AnyNack
		{
			get
			{
				// Any 'R' anywhere in the stored reply counts as a nack.
				return (mReceivedCharacters.ToString().ToString().Contains("R"));
			}
		}

		public SmBusWord ReceivedWord
		{
			get
			{
				// Byte 0 of the reply becomes the low byte and byte 1 the high byte. ReceivedBytes
				// throws if the read count does not match the expected count.
				SmBusWord retVal = SmBusWord.Empty;
				byte[] byteArray = ReceivedBytes;

				retVal.LowByte = byteArray[0];
				retVal.HighByte = byteArray[1];

				return retVal;
			}
		}

		public int NumNacks
		{
			get
			{
				// Counts the 'R' characters by comparing the length before and after removing
				// them.
				string noAcks = mReceivedCharacters.ToString().Replace("R", "");
				return mReceivedCharacters.Length - noAcks.Length;
			}
		}

		public byte ReceivedByte
		{
			get
			{
				// This is valid only for a one-byte read whose reply held exactly one byte and no
				// 'R'. Any other state purges the device and throws.
				bool success = (mNumBytesToRead == 1 && mActualBytesRead == 1);
				string noPingPauses = String.Empty;

			    if (success)
			    {
				    noPingPauses= mReceivedCharacters.ToString().Replace(PING_PAUSE, "");
				    success = (!AnyNack);
			    }

				if (!success)
				{
				    Purge();
					throw new Exception("ReceivedByte called in invalid state");
				}
			
				return byte.Parse(noPingPauses.Substring(0, 2), NumberStyles.HexNumber);
			}
		}

		public int NumReceivedBytes
		{
			get
			{
				return mActualBytesRead;
			}
		}

		public Linear.Common.Interfaces.eUsbDongleType DongleType
		{
			get
			{
				return mI2C.Device.DongleType;
			}
		}

		public string SerialNum
		{
			get
			{
				return mI2C.Device.SerialNum;
			}
			set
			{
				mI2C.Device.SerialNum = value;
			}
		}
	
		public byte[] ReceivedBytes
		{
			get
			{
				List<byte> receivedBytes = new List<byte>();
				bool success = (mNumBytesToRead == mActualBytesRead);
				string receivedString = mReceivedCharacters.ToString().Replace(PING_PAUSE, "");

			    if (!success)
				{
					// The exception text carries the sent command string and both counts, which
					// helps diagnose short or long replies.
					throw new Exception(String.Format("{0}, NumBytesToRead={1}, ActualBytes={2}, Received={3}", mCharactersToOutput.ToString(), mNumBytesToRead, mActualBytesRead, receivedString));
				}

				// Convert the- few- received string bytes into actual bytes
				for (int i = 0; i < mActualBytesRead; i++)
				{
					byte convertedByte;

					convertedByte = byte.Parse(receivedString.Substring(i * 2, 2), NumberStyles.HexNumber);
					receivedBytes.Add(convertedByte);
				}

				return receivedBytes.ToArray();
			}
		}

		private int mActualBytesRead
		{
			get
			{
				// Each ping contributes one reply character that is not data, and each data byte
				// is two hex characters. For example, 5 characters with 1 ping gives (5-1)/2 = 2
				// bytes.
				return ((mReceivedCharacters.Length - mNumPings) / 2);
			}
		}

		#region I2C Transaction Subroutines

		public bool TransactionSuccess
		{
			get
			{
				return mTransactionSuccess;
			}
		}

		public bool TransactionNacked
		{
			get
			{
				return _transactionNacked;
			}
		}

		public IDc590Device Dc590Lib
		{
			get { return mI2C; }
		}

		public bool FailOnNack
		{
			get
			{
				return _failOnNack;
			}
			set
			{
				_failOnNack = value;
			}
		}

		public bool RetryOnNack
		{
			get
			{
				return _retryOnNack;
			}
			set
			{
				_retryOnNack = value;
			}
		}

		public void StartTransaction()
		{
			mNumPings = 0;
			mNumBytesToRead = 0;
			mReceivedCharacters.Remove(0, mReceivedCharacters.Length);
			mCharactersToOutput.Remove(0, mCharactersToOutput.Length);
			// The appended empty string adds nothing, so the output buffer stays empty until
			// commands are queued.
			mCharactersToOutput.Append("");
		}

		public void SendStartCondition()
		{
			mCharactersToOutput.Append(START);
		}

		public void SendStopCondition()
		{
			mCharactersToOutput.Append(STOP);
		}

		public void SendByte(Byte b)
		{
			// Writes the byte as two uppercase hex digits; for example, 0x3A becomes "3A".
			mCharactersToOutput.AppendFormat	("{0:X2}", b);
		}

		public void PingPause()
		{
			mCharactersToOutput.Append(PING_PAUSE);
			// The ping count sizes the reply read and is subtracted when counting data bytes, so
			// it must match the number of pauses queued.
			mNumPings += 1;
		}


		public void SetTransactionString(string str)
		{
			mCharactersToOutput.Remove(0, mCharactersToOutput.Length);
			mCharactersToOutput.Append(str);
		}

		public void SetExpectedNumReadBytes(int numExpected)
		{
			mNumBytesToRead = numExpected;
		}

		public void ReceiveByteAndAck()
		{
			// Each read request raises the expected reply by one byte. The request is queued as
			// 'Q' with an ack, or as 'R' with a nack on the following method.
			mNumBytesToRead += 1;
			mCharactersToOutput.Append('Q');
		}

		public void ReceiveByteAndNack()
		{
			mNumBytesToRead += 1;
			mCharactersToOutput.Append('R');
		}

		public void ExecuteTransaction()
		{
			// Runs with tracing off, purging on and 'Z' appended. Failures are reported rather
			// than returned.
			if (!ExecuteTransaction(false))
			{

				if (AppPreferences.Instance.StopOnComIssue)
				{
					Trace.IndentLevel++;
					Trace.WriteLine(String.Format("\nC# call stack trace at {0}\n{1}", DateTime.Now, ((Dc590Device)Dc590Lib).Device.ReportDebugQueue));
					Trace.IndentLevel--;
					MessageBox.Show(String.Format("Protocol error encountered at {0}", DateTime.Now));

				}
				if (_retryOnNack)
				{
					bool success = true;

					_stopWatch.Reset();
					_stopWatch.Start();
					// Retries every 10 ms for up to one second and stops at the first successful
					// attempt. The purge and the 50 ms wait run only when no retry succeeded,
					// because the flag is cleared on success.
					while (_stopWatch.ElapsedMilliseconds < 1000)
					{
						Thread.Sleep(10);
						if (ExecuteTransaction(false))
						{
							success = false;
							break;
						}
					}
					if (success)
					{
						Purge();
						Thread.Sleep(50);
					}
				}
			}
		}

		public bool ExecuteTransaction(bool traceOutput)
		{
			return ExecuteTransaction(traceOutput, true);
		}
		public bool ExecuteTransaction(bool traceOutput, bool purge)
		{
			return ExecuteTransaction(traceOutput, purge, true);
		}
		public bool ExecuteTransaction(bool traceOutput, bool purge, bool sendZ)
		{
			mTransactionSuccess = true;
			string receivedString = null;

			mReceivedCharacters.Remove(0, mReceivedCharacters.Length);
			// A 'Z' terminator is added once unless one is already last. This indexes the last
			// character, so at least one command must be queued when sendZ is true.
			if(sendZ && mCharactersToOutput[mCharactersToOutput.Length - 1] != 'Z')
				mCharactersToOutput.Append('Z');

			string outputString = mCharactersToOutput.ToString();

			if (traceOutput) 
				Trace.WriteLine(String.Format("{0}", outputString));

			mI2C.SendString(outputString);
			mI2C.FlushReceiveBuffer();

			if (mNumBytesToRead > 0)
			{
				// Asks for two characters per byte, one per ping and one for the closing '.'. For
				// example, 2 bytes and no pings asks for 5 characters.
				receivedString = mI2C.ReceiveString(mNumBytesToRead * 2 + 1 + mNumPings);
				// A reply is a success only when it ends with '.', and that '.' is dropped before
				// the reply is stored.
				mTransactionSuccess = (receivedString.EndsWith("."));

				// Remove the EOS '.' character
				if (receivedString != String.Empty)
					mReceivedCharacters.Append(receivedString.Substring(0, receivedString.Length - 1));
			}
			else
			{
				// With nothing to read, only the single status character is awaited and kept.
				receivedString = mI2C.ReceiveString(1);
				mReceivedCharacters.Append(receivedString);
				mTransactionSuccess = (receivedString.EndsWith("."));
			}

			if (traceOutput)
				Trace.WriteLine(String.Format("{0}, Response={1}", (mTransactionSuccess ? "Success" : "Failure"),
					receivedString ?? string.Empty));

			if (mTransactionSuccess)
			{
				_transactionNacked = false;
			}
			else
			{
				// A failed reply that contains 'R' counts as a nack. Without purging, characters
				// are read one at a time until a '.' or an empty read, which brings the stream
				// back in step.
				_transactionNacked = receivedString.Contains("R");
				if (_transactionNacked && purge)
				{
					Purge();
				}
				else if (_transactionNacked)
				{
					// clean up out of sync characters
					receivedString = String.Empty;

					do
					{
						receivedString = mI2C.ReceiveString(1);
						mReceivedCharacters.Append(receivedString);
					} while (!string.IsNullOrEmpty(receivedString) && receivedString != ".");
				}
			}

			return mTransactionSuccess;
		}

		public void Connect()
		{
			if (_connected)
				return;
			mI2C.Connect();
			// The flag is set before STOP is sent, so a failing send still leaves the transport
			// marked as connected.
			_connected = true;

			mI2C.SendString(STOP);     // DC2094 too finicky without this als
		}

		public void Connect(int timeoutMs )
		{
			if (_connected)
				return;

			mI2C.Connect(timeoutMs, AppPreferences.Instance.DongleSerialNum);
			_connected = true;

			mI2C.SendString(STOP);     // DC2094 too finicky without this als
		}

		public void Disconnect()
		{
			if (!_connected)
				return;
			mI2C.Disconnect();
			_connected = false;
		}
		#endregion

		#region Construction and Destruction
		public CltDc590I2CTransport()
		{
			mI2C = new Dc590Device();
			mCharactersToOutput = new StringBuilder(20);
			mReceivedCharacters = new StringBuilder(20);
			_stopWatch = new Stopwatch();

			mTransactionSuccess = true;
			// Retrying on failure is on by default, and the success flag starts as true before any
			// transaction has run.
			_retryOnNack = true;
		}
		#endregion
	}
}
