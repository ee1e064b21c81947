/*
 * Builds SMBus transports for two adapter setups: a plain transport wrapped around a DC590 I2C
 * transport, or a DC1613 transport that talks to the adapter by sending ASCII command strings
 * through DC590Lib. The DC1613 class has its own fast path for byte and word reads and writes,
 * block reads and bus enumeration. It hands PEC and extended commands back to the base class.
 * Before each fast-path transaction it points DongleStateManager at the target's seven-bit
 * address. After a transaction, checkNack resets that address and the I2C speed once any nack is
 * seen. Bus locking and pinging change the shared FailOnNack, RetryOnNack and PEC settings for
 * their own transactions and restore them in finally blocks, so later callers see the settings
 * they had before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using OBDEREN.PRINOMEX.Domain.Protocols.I2C;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{

    public class CltSmbusTransportFactory
    {
        /// <summary>
        /// Returns a CltSmBusTransport whose I2C layer is set to a new CltDc590I2CTransport before
        /// it is handed out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ISmBusTransport CreateReal()
        {
            CltSmBusTransport transport = new CltSmBusTransport();
            transport.SetI2CTransport(new CltDc590I2CTransport());
            return transport;
        }

        /// <summary>
        /// Returns the DC1613 transport with no further setup; the caller still has to connect it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ISmBusTransport CreateDC1613()
        {
            return new SmbusTransportDc1613();
        }





        #region Clt Smbus Transport
        public class CltSmBusTransport : SmbusTransportBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CltSmBusTransport()
            {
            }

        }
        #endregion

        #region  SmbusTransport Dc1613

        /// <summary>
        /// Transport for the DC1613 adapter that overrides the base SMBus operations with adapter
        /// command strings where it can, and calls postConnect after every Connect overload.
        /// </summary>
        public class SmbusTransportDc1613 : SmbusTransportBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Connect()
            {
                base.Connect();
                postConnect();
            }

            #region enumeration

            // enumerates bus for addresses.  only picks up 7bit addresses 13 - 124
            [MethodImpl(MethodImplOptions.NoInlining)]
            public List<PmBusAddress> EnumerateBus()
            {
                return EnumerateBus((List<Byte>)null);
            }

            /// <summary>
            /// Per-instance stopwatch, reset at the start of each enumeration and used only for the
            /// timing trace line.
            /// </summary>
            Stopwatch sw = new Stopwatch();

            /// <summary>
            /// Sends a fixed start string and spins until the adapter answers "P". It then makes
            /// two sweeps: the first pings every candidate with command 0x01. Addresses that
            /// answered are added to the skip list, so the second sweep, with command 0x00, only
            /// tries the rest. The merged list is sorted and the receive side purged. A null avoid
            /// list is treated as empty. The loop waiting for "P" has no timeout, so it blocks
            /// until the adapter replies.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override List<PmBusAddress> EnumerateBus(List<Byte> avoidPinging7BitAddresses)
            {
                sw.Reset();
                sw.Start();
                List<byte> avoidAddresses = avoidPinging7BitAddresses == null ? new List<byte>() : avoidPinging7BitAddresses;
                List<PmBusAddress> detectedAddresses = new List<PmBusAddress>();

                DC590Lib.SendString("1A5P");
                do
                {

                } while (DC590Lib.ReceiveString(1) != "P");

                List<Byte> alreadyAckedAddresses = new List<Byte>();
                detectedAddresses = EnumerateBus(avoidAddresses, alreadyAckedAddresses, (byte)0x01);
                foreach (PmBusAddress addr in detectedAddresses)
                {
                    alreadyAckedAddresses.Add(addr.SevenBitAddress);
                }
                detectedAddresses.AddRange(EnumerateBus(avoidAddresses, alreadyAckedAddresses, (byte)0x00));
                detectedAddresses.Sort(); // make list sorted by addres
                // sort by sweeping through all possible 7bit addresses (minus reserved ones.) 
                Purge();
                Trace.WriteLine(String.Format("enumeration time: {0}", sw.ElapsedMilliseconds));
                return detectedAddresses;
            }

            /// <summary>
            /// Builds one batched request string with an entry for each seven-bit address from 0x0D
            /// to 0x7C (112 addresses) that is neither avoided nor already acked. It sends the
            /// whole string at once and reads until it holds one newline-terminated reply per
            /// request. With 2 avoided addresses there are 110 requests, so reading stops once
            /// splitting on '\n' gives 111 pieces. Replies are matched to addresses by walking the
            /// same range, in the same order, with the same filter, so both filters must stay
            /// identical.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private List<PmBusAddress> EnumerateBus(List<Byte> avoidAddresses, List<Byte> alreadyAckedAddresses, byte commandToPing)
            {
                List<PmBusAddress> detectedAddresses = new List<PmBusAddress>();

                StringBuilder sb = new StringBuilder();//p 7bit byte  (7bit shifted)->8bit
                StringBuilder sbResult = new StringBuilder();
                Int32 numberOfRequests = 0;

                for (int counter = 0x0D; counter <= 0x7c; counter++)
                {
                    if ((avoidAddresses.Contains((byte)counter) == false) && (alreadyAckedAddresses.Contains((Byte)counter) == false))
                    {
                        numberOfRequests++;
                        sb.AppendFormat("{0}A{1:X2}P", counter, commandToPing);
                    }
                }

                DC590Lib.SendString(sb.ToString());

                Int32 numberOfResponses = 0;
                do
                {
                    sbResult.Append(DC590Lib.ReceiveString((int)DC590Lib.NumBytesInRxQueue()));
                    // Counts pieces rather than newlines, so a buffer ending in its last newline
                    // has requests plus one pieces, which is why the loop compares against
                    // numberOfRequests + 1.
                    numberOfResponses = sbResult.ToString().Split('\n').Length;
                }
                while (numberOfResponses < (numberOfRequests + 1));

                string[] results = sbResult.ToString().Split('\n');
                int index_results = 0;
                for (int counter = 0; counter <= 0x7F; counter++)
                {
                    // counter is the seven bit address starting from 0

                    if ((counter >= 0x0D) && (counter <= 0x7C))
                    {
                        if ((avoidAddresses.Contains((byte)counter) == false) && (alreadyAckedAddresses.Contains((byte)counter) == false))
                        {
                            // A reply containing "N" means that address gave no response; any
                            // other reply counts as a detected device.
                            if (results[index_results].Contains("N") == false)
                            {
                                // The PmBusAddress is built from the 8-bit form, so seven-bit 0x40
                                // becomes 0x80.
                                PmBusAddress address = new PmBusAddress((Byte)(counter << 1), 0);
                                detectedAddresses.Add(address);
                                Trace.WriteLine(String.Format("{0} address with a response to write byte 0x{1:X}", address.SevenBitAddress, commandToPing));
                            }
                            // The reply index only advances for addresses that were actually sent,
                            // keeping it aligned with the request order.
                            index_results++;
                        }
                    }
                }

                return detectedAddresses;
            }

            #endregion

            // force unlocks bus on a device.
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void UnlockBus(PmBusAddress address)
            {
                // The nack settings are saved here and restored in the finally block, so callers
                // keep their own nack behaviour after the unlock.
                bool failOnNack = mTransport.FailOnNack;
                bool retryOnNack = mTransport.RetryOnNack;
                try
                {
                    // With both nack flags off a nack does not throw, so the loop can keep writing
                    // 0xFEFF to MFR_SPARE0 until a write is acknowledged. The loop has no retry
                    // limit.
                    mTransport.FailOnNack = false;
                    mTransport.RetryOnNack = false;
                    do
                    {
                        WriteWord(address, CltPmbusCommand.MFR_SPARE0_OBDEREN2978, new SmBusWord(0xFEFF));
                    } while (TransactionNacked);
                }
                finally
                {
                    mTransport.FailOnNack = failOnNack;
                    mTransport.RetryOnNack = retryOnNack;
                }
            }

            /// <summary>
            /// Reads MFR_SPARE0 and claims it only if it holds 0xFEFF, the value UnlockBus writes,
            /// or already holds this priority. With priority 5, a reading of 0xFEFF or 5 leads to
            /// writing 5, then reading back until it returns 5, and the result is true. A reading
            /// of 3 sends only a stop condition and returns false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool LockBus(PmBusAddress address, ushort priority)
            {
                bool oldFailOnNack = mTransport.FailOnNack;
                bool oldRetryOnNack = mTransport.RetryOnNack;
                bool resultBool = false;
                try
                {
                    mTransport.FailOnNack = false;
                    mTransport.RetryOnNack = false;
                    // we are going to do it ourselves since controller locks up when wiggled directly
                    mTransport.StartTransaction();
                    // The word read is built by hand from a start, the write address, the command
                    // byte, a repeated start, the read address and two acked byte receives. The
                    // result comes from ReceivedWord after ExecuteTransaction.
                    mTransport.SendStartCondition();
                    mTransport.SendByte(address.AddressWithWriteBit);
                    mTransport.SendByte(CltPmbusCommand.MFR_SPARE0_OBDEREN2978.CommandByte);
                    mTransport.SendStartCondition();
                    mTransport.SendByte(address.AddressWithReadBit);
                    mTransport.ReceiveByteAndAck();
                    mTransport.ReceiveByteAndAck();
                    mTransport.ExecuteTransaction();
                    ushort currVal = mTransport.ReceivedWord.EntireWord;
                    if ((currVal != 0xFEFF) && (currVal != priority))
                    {
                        // priority too low;  do not update register
                        mTransport.StartTransaction();
                        mTransport.SendStopCondition();
                        mTransport.ExecuteTransaction();
                        resultBool = false;
                    }
                    else
                    {
                        bool spareVerifiedCorrect = false;

                        do
                        {
                            // Both the write loop and the read-back loop below repeat until they
                            // succeed, with no limit. The read-back treats a nack or an exception
                            // as a mismatch.
                            WriteWord(address, CltPmbusCommand.MFR_SPARE0_OBDEREN2978, new SmBusWord(priority));
                        } while (mTransport.TransactionNacked);

                        do
                        {
                            try
                            {
                                ushort readBack = ReadWord(address, CltPmbusCommand.MFR_SPARE0_OBDEREN2978).EntireWord;
                                spareVerifiedCorrect = (mTransport.TransactionNacked) ? false : (readBack == priority);
                            }
                            catch (Exception)
                            {
                                spareVerifiedCorrect = false;
                            }
                        } while (spareVerifiedCorrect == false);
                        resultBool = true;
                    }
                }
                catch (Exception)
                {
                    // If anything throws, the lock counts as taken only when the last transaction
                    // was not nacked.
                    resultBool = mTransport.TransactionNacked == false;
                }
                finally
                {
                    mTransport.RetryOnNack = oldRetryOnNack;
                    mTransport.FailOnNack = oldFailOnNack;
                }
                return resultBool;

            }

            #region All the com transactions
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Connect(int timeoutMs)
            {
                base.Connect(timeoutMs);
                postConnect();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Disconnect()
            {
                // The preference-driven adapter strings are sent before base.Disconnect, while the
                // link is still open. The dongle's slave address is reset to 0x00 afterwards.
                if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.CoordinateMicroViaControl1)
                {
                    System.Threading.Thread.Sleep(1);//ms
                    DC590Lib.SendString("~");//toggle switchMatrix
                }
                if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.PowerProgrammingBoard)
                {
                    DC590Lib.SendString("-");//stop HV
                }
                base.Disconnect();
                global::PRINOMEX.Engine.DongleStateManager.Instance.SetSevenBitSlaveAddress(0x00, DC590Lib);
            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            public override byte ReadARA()
            {
                // Delegates to the base read and then runs the same nack recovery as the fast-path
                // operations.
                Byte retByte = base.ReadARA();
                checkNack();
                return retByte;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Ping(PmBusAddress address)
            {
                // Tries the primary ping command (0x0001) first and falls back to the secondary
                // (0x0000) only when the first gets no positive response.
                bool responsePositive = Ping(address, _primaryPingCmd);
                if (!responsePositive)
                {
                    responsePositive = Ping(address, _secondaryPingCommand);
                }
                return responsePositive;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool Ping(PmBusAddress address, SmBusCommand command)
            {
                // address is assumed to be 7bit
                global::PRINOMEX.Engine.DongleStateManager.Instance.SetSevenBitSlaveAddress(address.SevenBitAddress, mTransport.Dc590Lib, true);
                // For the ping, retry is turned off and fail-on-nack on, so a nack surfaces as an
                // exception that the empty catch absorbs. PEC is also turned off. The response is
                // positive only when ReadByte completes and NumNacks is zero. All three settings
                // are restored before checkNack runs.
                bool responsePositive = false;
                bool retryOnNackTemp = mTransport.RetryOnNack;
                bool failOnNackTemp = mTransport.FailOnNack;
                bool usePecTemp = mUsePEC;
                mTransport.RetryOnNack = false;
                mTransport.FailOnNack = true;
                mUsePEC = false;
                try
                {
                    //read byte from command as the command is expected to work for all devices. (command won't be changed)
                    //sends docommand-> start, slave ack, dev ack, data ack, stop
                    ReadByte(address, command);
                    responsePositive = mTransport.NumNacks == 0;
                }
                catch
                {

                }
                finally
                {
                    mUsePEC = usePecTemp;
                    mTransport.FailOnNack = failOnNackTemp;
                    mTransport.RetryOnNack = retryOnNackTemp;

                }
                checkNack();
                if (responsePositive)
                {
                    Trace.WriteLine(string.Format("{0} address with a response to command {1}",address.SevenBitAddress,command.Command));
                }
                return responsePositive;

            }



            [MethodImpl(MethodImplOptions.NoInlining)]
            public override byte[] BlockRead(SmBusAddress address, SmBusCommand command)
            {
                //Fallback if PEC is enabled. 
                // fallback if command or slave ack is not standard seven bit address
                // fallback if LegacuBlockReads flay is True
                if (mUsePEC || command.IsExtended || UseLegacyBlockReads)
                {
                    return base.BlockRead(address, command);
                }

                bool success = false;
                int numBytes = 0;
                byte[] blockData = new byte[0];
                StringBuilder sb = new StringBuilder();
                global::PRINOMEX.Engine.DongleStateManager.Instance.SetSevenBitSlaveAddress(address.SevenBitAddress, mTransport.Dc590Lib);

                sb.AppendFormat("{0:X}R", command.Command);
                try
                {
                    mTransport.Dc590Lib.SendString(sb.ToString());
                    // The reply is ASCII hex: two characters for the byte count, then two per data
                    // byte. A count of "03" followed by "0A0B0C" yields the bytes 0x0A, 0x0B and
                    // 0x0C.
                    string retString = mTransport.Dc590Lib.ReceiveString(2);
                    numBytes = Convert.ToByte(retString, 16);
                    retString = mTransport.Dc590Lib.ReceiveString(numBytes * 2);

                    // A short reply means the device stopped acking mid-block. The firmware status
                    // is fetched with "Q" and included in the thrown message. The finally block
                    // purges the link and the exception reaches the caller, so checkNack is not
                    // run on that path.
                    if (retString.Length < (numBytes * 2))
                    {
                        Byte firmwareStatus = 0;
                        mTransport.Dc590Lib.SendString("Q");
                        firmwareStatus = Convert.ToByte(mTransport.Dc590Lib.ReceiveString(2), 16);
                        throw new Exception(string.Format("TRANSACTION FAILED DUE TO ACK.   Expected: {0} bytes.  Actual: {1} bytes. FW Status: 0x{2:X}", numBytes, (retString.Length / 2), firmwareStatus));
                    }

                    blockData = new byte[numBytes];
                    for (int index = 0; index < numBytes; index++)
                    {
                        blockData[index] = Convert.ToByte(retString.Substring(index * 2, 2), 16);
                    }
                    success = true;
                }
                finally
                {
                    // Purging on any failure discards the partial reply so the next transaction
                    // does not read stale characters.
                    if (!success)
                        mTransport.Purge();
                }
                checkNack();
                return blockData;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WriteByte(SmBusAddress address, SmBusCommand command, byte byteToWrite)
            {
                // PEC and extended commands go to the base class, so the fast path below only ever
                // builds the plain command string with the data byte, and expects no read bytes
                // back.
                if (mUsePEC || command.IsExtended)
                {
                    base.WriteByte(address, command, byteToWrite);
                    return;
                }

                StringBuilder commandString = new StringBuilder();
                global::PRINOMEX.Engine.DongleStateManager.Instance.SetSevenBitSlaveAddress(address.SevenBitAddress, mTransport.Dc590Lib);
                commandString.AppendFormat("{0:X}W{1:X2}P", command.Command, byteToWrite);
                if (mUsePEC)
                {
                    PECCalc.Instance.Clear();
                    PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                    if (command.IsExtended)
                    {
                        PECCalc.Instance.AddByte(command.CommandHigh);
                    }
                    PECCalc.Instance.AddByte(command.CommandLow);
                    PECCalc.Instance.AddByte(byteToWrite);
                    commandString.AppendFormat("{0:X2}P", PECCalc.Instance.GetTxPEC());
                }
                mTransport.SetTransactionString(commandString.ToString());
                mTransport.SetExpectedNumReadBytes(0);
                mTransport.ExecuteTransaction(false);

                checkNack();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void WriteWord(SmBusAddress address, SmBusCommand command, SmBusWord wordToWrite)
            {
                // Same routing as WriteByte. In the fast path the word goes out LowByte first,
                // then HighByte.
                if (mUsePEC || command.IsExtended)
                {
                    base.WriteWord(address, command, wordToWrite);
                    return;
                }

                StringBuilder commandString = new StringBuilder();
                
                global::PRINOMEX.Engine.DongleStateManager.Instance.SetSevenBitSlaveAddress(address.SevenBitAddress, mTransport.Dc590Lib);
                commandString.AppendFormat("{0:X}W{1:X2}{2:X2}P", command.Command, wordToWrite.LowByte, wordToWrite.HighByte);
                if (mUsePEC)
                {
                    PECCalc.Instance.Clear();
                    PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                    if (command.IsExtended)
                    {
                        PECCalc.Instance.AddByte(command.CommandHigh);
                    }
                    PECCalc.Instance.AddByte(command.CommandLow);
                    PECCalc.Instance.AddByte(wordToWrite.LowByte);
                    PECCalc.Instance.AddByte(wordToWrite.HighByte);
                    commandString.AppendFormat("{0:X2}P", PECCalc.Instance.GetTxPEC());
                }
                mTransport.SetTransactionString(commandString.ToString());
                mTransport.SetExpectedNumReadBytes(0);
                mTransport.ExecuteTransaction(false);
                checkNack();
            }

            /// <summary>
            /// The fast path expects one reply byte. If the transaction is nacked, success stays
            /// false, the link is purged and 0 is returned without an exception. Callers have to
            /// check TransactionNacked or NumNacks to tell a nack apart from a real zero.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override byte ReadByte(SmBusAddress address, SmBusCommand command)
            {
                if ((mUsePEC || command.IsExtended))
                {
                    return base.ReadByte(address, command);
                }

                bool success = false;
                byte received = 0;
                StringBuilder commandString = new StringBuilder();
                global::PRINOMEX.Engine.DongleStateManager.Instance.SetSevenBitSlaveAddress(address.SevenBitAddress, mTransport.Dc590Lib);
                commandString.AppendFormat("{0:X}R", command.Command);
                try
                {
                    mTransport.SetTransactionString(commandString.ToString());
                    mTransport.SetExpectedNumReadBytes(mUsePEC ? 2 : 1);
                    mTransport.ExecuteTransaction(false);
                    if (!mTransport.TransactionNacked)
                    {
                        if (mUsePEC)
                        {
                            PECCalc.Instance.Clear();
                            PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                            if (command.IsExtended)
                                PECCalc.Instance.AddByte(command.CommandHigh);
                            PECCalc.Instance.AddByte(command.CommandLow);
                            PECCalc.Instance.AddByte(address.AddressWithReadBit);
                            PECCalc.Instance.AddByte(mTransport.ReceivedBytes[0]);
                            if (mTransport.ReceivedBytes[1] != PECCalc.Instance.GetRxPEC())
                                HandlePECReadError();
                        }
                        received = mTransport.ReceivedBytes[0];
                        success = true;
                    }
                }
                finally
                {
                    if (!success)
                        mTransport.Purge();
                }
                checkNack();
                return received;


            }

            /// <summary>
            /// Expects two reply bytes: the first becomes LowByte and the second HighByte. On a
            /// nack the link is purged and SmBusWord.Empty is returned instead of throwing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override SmBusWord ReadWord(SmBusAddress address, SmBusCommand command)
            {
                if (mUsePEC || command.IsExtended)
                {
                    return base.ReadWord(address, command);
                }

                bool success = false;
                SmBusWord wordToReturn = SmBusWord.Empty;
                StringBuilder commandString = new StringBuilder();
                global::PRINOMEX.Engine.DongleStateManager.Instance.SetSevenBitSlaveAddress(address.SevenBitAddress, mTransport.Dc590Lib);
                commandString.AppendFormat("{0:X}R", command.Command);
                try
                {
                    mTransport.SetTransactionString(commandString.ToString());
                    mTransport.SetExpectedNumReadBytes(mUsePEC ? 3 : 2);
                    mTransport.ExecuteTransaction(false);
                    if (!mTransport.TransactionNacked)
                    {
                        byte[] receivedBytes = mTransport.ReceivedBytes;
                        if (mUsePEC)
                        {
                            PECCalc.Instance.Clear();
                            PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                            if (command.IsExtended)
                                PECCalc.Instance.AddByte(command.CommandHigh);
                            PECCalc.Instance.AddByte(command.CommandLow);
                            PECCalc.Instance.AddByte(address.AddressWithReadBit);
                            PECCalc.Instance.AddByte(receivedBytes[0]);
                            PECCalc.Instance.AddByte(receivedBytes[1]);
                            if (mTransport.ReceivedBytes[2] != PECCalc.Instance.GetRxPEC())
                                HandlePECReadError();
                        }
                        wordToReturn.LowByte = receivedBytes[0];
                        wordToReturn.HighByte = receivedBytes[1];
                        success = true;
                    }
                }
                finally
                {
                    if (!success)
                        mTransport.Purge();
                }
                checkNack();
                return wordToReturn;

            }
            #endregion

            #region private methods
            /// <summary>
            /// When microcontroller coordination is enabled, the dongle state manager is connected
            /// and a string is sent to the adapter. The 10 ms pause gives the adapter time before
            /// the first transaction.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void postConnect()
            {
                if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.CoordinateMicroViaControl1)
                {
                    global::PRINOMEX.Engine.DongleStateManager.Instance.Connect(mTransport.Dc590Lib);
                    DC590Lib.SendString("!");//toggle switchMatrix
                    Thread.Sleep(10);//ms
                }
            }



            /// <summary>
            /// After any nack, resets the dongle's cached slave address to 0x00 and re-sends the
            /// I2C speed to the firmware, so the next transaction starts from a known adapter
            /// state.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void checkNack()
            {
                if (AnyNack)
                {
                    global::PRINOMEX.Engine.DongleStateManager.Instance.SetSevenBitSlaveAddress(0x00, DC590Lib);
                    SetI2CSpeedInFirmware();
                }
            }
            #endregion

            /// <summary>
            /// Sets the two commands that Ping tries in order: 0x0001 first, then 0x0000.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static SmbusTransportDc1613()
            {
                _primaryPingCmd = new SmBusCommand(0x0001);
                _secondaryPingCommand = new SmBusCommand(0x0000);
            }

            private static SmBusCommand _primaryPingCmd;

            private static SmBusCommand _secondaryPingCommand;

            private bool _legacyBlockReads;
            /// <summary>
            /// When true, BlockRead skips the string fast path and uses the base implementation.
            /// </summary>
            public override Boolean UseLegacyBlockReads { get { return _legacyBlockReads; } set { _legacyBlockReads = value; } }
        }
        #endregion
    }
}
