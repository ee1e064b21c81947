using System;
using System.Collections.Generic;
using System.Diagnostics;

using OBDEREN.PRINOMEX.Domain.Protocols.I2C;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Hardware;

using PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;
using Linear.Common;

namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{
    public abstract class SmbusTransportBase : ISmBusTransport
    {
        /// <summary>Class to guard transaction start/stop conditions.</summary>
        ///
        /// This wrapper COULD be used as a "using statement," but please note
        /// that this wrapper should ALWAYS send its stop condition, even if bad
        /// PEC error or NACK or any error. THIS wrapper should not be modified.
        protected class SmbusTransactionWrapper : IDisposable
        {
            private II2CTransport mTransport;
            public SmbusTransactionWrapper(II2CTransport transport)
            {
                mTransport = transport;

                mTransport.StartTransaction();
                mTransport.SendStartCondition();
            }
            private SmbusTransactionWrapper()
            {
            }
            public void Dispose()
            {
                mTransport.SendStopCondition();
                mTransport.ExecuteTransaction();
            }
        }

        /// <summary>Class to guard CHECKED write transaction start/stop conditions. See
        /// notes on SmbusTransactionWrapper above -- unlike
        /// SmbusTransactionWrapper above, it's okay to use this one in using
        /// statements.</summary>
        private class SmbusCheckedWriteTransactionWrapper : IDisposable
        {
            private II2CTransport mTransport;
            public SmbusCheckedWriteTransactionWrapper(II2CTransport transport)
            {
                mTransport = transport;

                mTransport.StartTransaction();
                mTransport.SendStartCondition();
            }
            private SmbusCheckedWriteTransactionWrapper()
            {
            }
            public void Dispose()
            {
                mTransport.SendStopCondition();
                mTransport.ExecuteTransaction(false);
            }
        }

        #region class constants

        protected const byte PRIMARY_PING_COMMAND = 0x01;
        protected const byte SECONDARY_PING_COMMAND = 0x00;

        #endregion

        #region protected data members
        protected II2CTransport mTransport;
        protected bool mUsePEC;
        #endregion

        #region Public Getters / Setters

        public virtual bool UseLegacyBlockReads
        {
            get { return false; }
            set {}
        }

        public II2CTransport I2CTransport
        {
            get { return mTransport; }
        }

        public bool UsePec
        {
            get { return mUsePEC; }
            set { mUsePEC = value; }
        }

        private bool _logging = false;
        public bool Logging
        {
            get { return _logging; }
            set { _logging = value; }

        }

        public virtual bool AnyNack
        {
            get { return mTransport.AnyNack; }
        }

        public virtual bool TransactionSuccess
        {
            get { return mTransport.TransactionSuccess; }
        }

        public virtual bool TransactionNacked
        {
            get { return mTransport.TransactionNacked; }
        }

        /// <summary>
        /// Reads the flag through the legacy DC590 device behind the transport.
        /// </summary>
        public bool DongleIsDc1613Type
        {
            get
            {
                Dc590Device defactoLegacyDc590APIDevice = mTransport.Dc590Lib as Dc590Device;

                return defactoLegacyDc590APIDevice.Device.DongleIsDC1613Type;
            }
        }

        public IDc590Device DC590Lib
        {
            get { return mTransport.Dc590Lib; }
        }

        /// <summary>
        /// The flag lives on the shared PECCalc singleton, so setting it affects every transport
        /// using that calculator, not just this one.
        /// </summary>
        public virtual bool TransmitBadPEC
        {
            get { return PECCalc.Instance.ComputeBadTxPEC; }
            set { PECCalc.Instance.ComputeBadTxPEC = value; }
        }

        public virtual bool FailOnNack
        {
            get { return mTransport.FailOnNack; }
            set { mTransport.FailOnNack = value; }
        }

        public virtual bool RetryOnNack
        {
            get { return mTransport.RetryOnNack; }
            set { mTransport.RetryOnNack = value; }
        }

        public virtual eUsbDongleType DongleType
        {
            get { return mTransport.DongleType; }
        }
        #endregion


        #region Protected Setters for Derived Classes

        /// <summary>
        /// Holds the PEC of the most recent byte, word or group write; BlockWrite and RawBlockWrite
        /// do not update it.
        /// </summary>
        private byte _lastWritePEC = 0;
        public byte LastWritePec
        {
            get { return _lastWritePEC; }
        }
        /// <summary>
        /// Holds the PEC byte received in the last byte or word read that completed without a NACK.
        /// </summary>
        private byte _lastReadPEC = 0;
        public byte LastReadPec
        {
            get { return _lastReadPEC; }
        }
        #endregion

        #region SmbusTransportBase Constructor
        protected SmbusTransportBase()
        {
            // Address handed to ReadARA; it is set once here and never changed by this class.
            araAddress = new SmBusAddress(0x18);
        }

        #endregion

        #region Connect/Disconnect

        /// <summary>
        /// Connects to the associated hardware.
        /// </summary>
        /// <remarks>
        /// Re-factored to application base class from SmbusDevice.cs.
        /// </remarks>
        public virtual void Connect()
        {
            // Any failure during connect or the speed setup disconnects the adapter before
            // rethrowing, so a later Connect starts from a closed device.
            try
            {
                mTransport.Connect();

                // The following code has a hard-coded PMBus device address.
                byte pmbusDevAddr7Bit = 0x23;
                PmBusAddress pmbusDeviceAddress = new PmBusAddress(pmbusDevAddr7Bit);

                // The preference routes USB traffic around the board microcontroller before any
                // other traffic; the 20 ms pause gives it time to act on the string.
                if (AppPreferences.Instance.CoordinateMicroViaControl1)
                {
                    // 18D6 stop pointing USB transactions thru microcontroller on I2C:
                    DC590Lib.SendString("1>" + (int)pmbusDeviceAddress.AddressWithWriteBit + "><>");
                    System.Threading.Thread.Sleep(20); // 20 milliseconds safety wait time for the Baseboard microcontroller
                }                

                // The DC1613 type gets its I2C speed string written right after connecting; one
                // reply character is read back to keep the stream in step.
                if (this.DongleIsDc1613Type)
                {
                    mTransport.Dc590Lib.SendString(AppPreferences.Instance.Dc1613SpeedString + " 0 ii");
                    mTransport.Dc590Lib.ReceiveString(1);
                }
            }
            catch (Exception)
            {
                // Make sure we disconnect USB device in case of failure
                // Let the rest of the app know that something failed.
                mTransport.Disconnect();
                throw;
            }
        }

        /// <summary>Connects to the associated hardware with a specified timeout for LTKUsb Dongles</summary>
        /// <param name="timeoutMs">The milliseconds timeout for the LTKUsb Connect routine</param>
        public virtual void Connect(int timeoutMs)
        {
            mTransport.Connect(timeoutMs);

            if (this.DongleIsDc1613Type)
            {
                mTransport.Dc590Lib.SendString(AppPreferences.Instance.Dc1613SpeedString + " 0 ii");
                mTransport.Dc590Lib.ReceiveString(1);
            }
        }

        /// <summary>
        /// Disconnects from the associated hardware.
        /// </summary>
        /// <remarks>
        /// Re-factored to application base class from SmbusDevice.cs.
        /// </remarks>
        public virtual void Disconnect()
        {
            

            // The microcontroller is told to resume before the USB link is closed; afterwards
            // DC590Lib could no longer send.
            if (AppPreferences.Instance.CoordinateMicroViaControl1)
            {
                // 18D6 has turned off its pointing of USB transactions thru microcontroller on I2C:
                System.Threading.Thread.Sleep(1);   // Make sure the command is received...
                DC590Lib.SendString("1>18D5><>");
            }
            
            mTransport.Disconnect();
        }
        #endregion

        #region Smbus Level Interfaces

        /// <summary>
        /// Purge clears the adapter, and the speed is written again because a purge may leave the
        /// DC1613 firmware at its default speed.
        /// </summary>
        public virtual void Purge()
        {
            mTransport.Purge();
            SetI2CSpeedInFirmware();
        }

        public virtual bool Ping(PmBusAddress address)
        {
            // Some devices do not answer the primary command code, so the secondary one is tried
            // before the address is reported as empty.
            bool ret = Ping(address, PRIMARY_PING_COMMAND);
            if (!ret) ret = Ping(address, SECONDARY_PING_COMMAND);
            return ret;
        }
        /// <summary>
        /// A ping is a read byte of the given command code; the data itself is discarded and only
        /// the NACK count matters.
        /// </summary>
        private bool Ping(PmBusAddress address, byte commandCode)
        {
            bool ret = false;
            

            // Save a copy and restore on exit from method.
            bool oldRetryOnNackProperty = mTransport.RetryOnNack;
            bool oldFailOnNackProperty = mTransport.FailOnNack;

            mTransport.RetryOnNack = false;
            mTransport.FailOnNack = true;

            try
            {
                mTransport.StartTransaction();
                mTransport.SendStartCondition();
                mTransport.SendByte(address.AddressWithWriteBit);
                mTransport.SendByte(commandCode);
                mTransport.SendStartCondition();
                mTransport.SendByte(address.AddressWithReadBit);
                mTransport.ReceiveByteAndNack();
                mTransport.SendStopCondition();
                // The final byte is always NACKed by the host, so the transaction is executed in
                // the mode that does not treat a NACK as failure; the result is judged from
                // NumNacks instead.
                mTransport.ExecuteTransaction(false, false); // To Receive a NACK...

                // Only the read-address byte and the trailing byte are expected to be NACKed at
                // most, so fewer than two NACKs counts as a device answering; a missing device
                // also NACKs the write address and command.
                if (mTransport.NumNacks < 2)
                    ret = true;
            }
            finally
            {
                //Restore retry and failonnack properties
                mTransport.FailOnNack = oldFailOnNackProperty;
                mTransport.RetryOnNack = oldRetryOnNackProperty;
            }

            if (ret) Trace.WriteLine(string.Format("Successful Ping on Address {0} -- Command: {1}", address.SevenBitAddress, commandCode));

            return ret;
        }

        /// <summary>
        /// The multiplexer is probed with a bare read (no command byte): success needs no NACK at
        /// all, exactly one received byte and a successful transaction.
        /// </summary>
        public virtual bool PingTCA9545(PmBusAddress address)
        {
            bool ret = false;

            // Save a copy and restore on exit from method.
            bool oldRetryOnNackProperty = mTransport.RetryOnNack;
            bool oldFailOnNackProperty = mTransport.FailOnNack;

            mTransport.RetryOnNack = false;
            mTransport.FailOnNack = true;

            try
            {
                mTransport.StartTransaction();
                mTransport.SendStartCondition();
                mTransport.SendByte(address.AddressWithReadBit);
                mTransport.ReceiveByteAndNack();
                mTransport.SendStopCondition();
                mTransport.ExecuteTransaction(false, false);

                ret = (!mTransport.AnyNack && mTransport.NumReceivedBytes == 1) && mTransport.TransactionSuccess;
            }
            finally
            {
                //Restore retry and failonnack properties
                mTransport.FailOnNack = oldFailOnNackProperty;
                mTransport.RetryOnNack = oldRetryOnNackProperty;
            }

            return ret;
        }

        /// <summary>
        /// Writes one byte to multiple addresses after a single start condition.
        /// </summary>
        public void SameGroupWriteByteCommand(List<SmBusAddress> addresses, SmBusCommand command, byte byteToWrite)
        {
            // All addresses share one start and one final stop; each entry carries its own PEC
            // computed only over that entry's bytes.
            using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))
            {
                foreach (SmBusAddress address in addresses)
                {
                    mTransport.SendByte(address.AddressWithWriteBit);
                    if (command.IsExtended)
                    {
                        mTransport.SendByte(command.CommandHigh);
                    }
                    mTransport.SendByte(command.CommandLow);
                    mTransport.SendByte(byteToWrite);
                    // The PEC calculator is a shared singleton, so it is cleared before each
                    // entry; without Clear the previous entry's bytes would be folded in.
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
                        _lastWritePEC = PECCalc.Instance.GetTxPEC();
                        mTransport.SendByte(_lastWritePEC);
                    }

                    // Do not send a start condition for the last address.  The 
                    // using clause will send a stop condition!
                    if (address != addresses[addresses.Count - 1])
                    {
                        mTransport.SendStartCondition();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the string to be processed as if it was received via the transport
        /// layer (simulation only!)
        /// </summary>
        public void SimReceivedString(string result)
        {
            mTransport.SimReceivedString(result);
        }

        SmBusAddress araAddress;


        /// <summary>Issues an SMBus Alert Response Address form command (with the
        /// current transport!) -- for SMBus alert and reset feature set testing!</summary>
        public virtual byte ReadARA()
        {
            byte result = 0;
            

            bool savedPEC = this.mUsePEC;
            try
            {
                this.mUsePEC = false;
                result = ReceiveByte(araAddress);
            }
            finally
            {
                this.mUsePEC = savedPEC;
            }

            return result;
        }

        /// <summary>Lock I2C Master access to a particular I2C bus (implemented, after initial 
        /// introduction, by DEUSBi1v1 atleast).</summary>
        public virtual bool LockBus(PmBusAddress address, ushort priority)
        {
            return true;
        }

        /// <summary>
        /// Enumerates all addresses.
        /// </summary>
        /// <returns>List containing all addresses.</returns>
        public virtual List<PmBusAddress> EnumerateBus()
        {
            return EnumerateBus(null, null);
        }

        /// <summary>
        /// Enumerates addresses, excluding those which should be avoided.
        /// </summary>
        /// <param name="avoidPinging7BitAddresses">7-bit addresses to avoid
        /// pinging.</param>
        /// <returns>
        /// List containing all addresses except those in \p
        /// avoidPinging7BitAddresses.
        /// </returns>
        public virtual List<PmBusAddress> EnumerateBus(List<byte> avoidPinging7BitAddresses)
        {
            return EnumerateBus(avoidPinging7BitAddresses, null);
        }

        /// <summary>
        /// Enumerates addresses, excluding those which should be avoided.
        /// </summary>
        /// <param name="avoidPinging7BitAddresses">7-bit addresses to avoid
        /// pinging.</param>
        /// <param name="tca95457BitAddresses">7-bit addresses of 
        /// TCA954 multiplexer, to avoid ping if FORCE PING/BUS LOCK ADDR 
        /// FAILED -- because they don't respond a Master I2C Device.</param>
        /// <returns>
        /// List containing all addresses except those in \p
        /// avoidPinging7BitAddresses.
        /// </returns>
        /// <remarks>
        /// The purpose of the tca95457BitAddresses addresses is to avoid 
        /// pinging TCA954 muxes to avoid creating a "row" of indicator lights!
        /// </remarks>
        public virtual List<PmBusAddress> EnumerateBus(List<byte> avoidPinging7BitAddresses, List<byte> tca95457BitAddresses)
        {
            List<PmBusAddress> ret = new List<PmBusAddress>();

            //For every address between 013 and 124 inclusive

            for (byte address = 13; address <= 124; address++)
            {
                // The loop counts 7-bit addresses, and shifting left by one gives the 8-bit form
                // PmBusAddress is built from; for example 7-bit 0x20 becomes 0x40.
                PmBusAddress pmBusAddress = new PmBusAddress((byte)(address << 1));
                if (!(avoidPinging7BitAddresses != null && avoidPinging7BitAddresses.Contains(pmBusAddress.SevenBitAddress)))
                {
                    if (!(tca95457BitAddresses != null && tca95457BitAddresses.Contains(pmBusAddress.SevenBitAddress)))
                    {
                        if (Ping(pmBusAddress))
                        {
                            ret.Add(pmBusAddress);
                        }
                        // The continue keeps an address that was pinged normally from falling
                        // through to the multiplexer probe below.
                        continue;
                    }
                }

                if ((tca95457BitAddresses != null)
                    && tca95457BitAddresses.Contains(pmBusAddress.SevenBitAddress))
                    if (PingTCA9545(pmBusAddress))
                        ret.Add(pmBusAddress);
            }

            // Purge after the scan resets the adapter and, for the DC1613 type, re-sends the bus
            // speed string, since many probes ended in NACKs.
            Purge();

            return ret;
        }

        /// <summary>
        /// Performs the transfer protocol for the 'Raw Block Write - Block Read Process Call'
        /// using only SMBus commands.
        /// </summary>
        /// <param name="address">PMBus or SMBus address of device</param>
        /// <param name="command">The command to write to the register</param>
        /// <param name="blockWrite">The array of bytes to be written to the command register</param>
        /// <returns>byte[] blockRead</returns>
        /// <remarks>For more information see section 5.6 of the SMBus 2.0 Specification.</remarks>
        public byte[] BlockWriteBlockReadProcessCall(PmBusAddress address, CltPmbusCommand command, byte[] blockWrite)
        {
            // The write count is sent as a single byte, so only arrays of up to 255 bytes keep the
            // count equal to the data sent.
            byte numBlockWriteBytes = (byte)blockWrite.Length;

            // start the write transaction
            mTransport.StartTransaction();
            mTransport.SendStartCondition();
            mTransport.SendByte(address.AddressWithWriteBit);
            if (command.IsExtended)
            {
                mTransport.SendByte(command.CommandHigh);
            }
            mTransport.SendByte(command.CommandLow);
            mTransport.SendByte(numBlockWriteBytes);
            for (int i = 0; i < blockWrite.Length; i++)
            {
                mTransport.SendByte(blockWrite[i]);
            }
            mTransport.SendStartCondition();
            mTransport.SendByte(address.AddressWithReadBit);
            mTransport.ReceiveByteAndAck();
            mTransport.ExecuteTransaction();

            // if we got NACK'd, we need to quit from here
            if (mTransport.TransactionNacked)
            {
                mTransport.SendStopCondition();
                return new byte[] { };
            }

            // get how many bytes we need to receive at one time
            byte numBlockReadBytes = mTransport.ReceivedByte;


            // start the read transaction
            mTransport.StartTransaction();

            // do one less than the count byte
            for (int i = 0; i < numBlockReadBytes - 1; ++i)
            {
                mTransport.ReceiveByteAndAck();
            }
            // if we are using PEC we need to ACK the penultimate byte
            if (mUsePEC)
            {
                mTransport.ReceiveByteAndAck();
            }
            // NACK the last byte of data
            mTransport.ReceiveByteAndNack();
            mTransport.SendStopCondition();
            mTransport.ExecuteTransaction();

            byte[] blockRead = new byte[0];
            // if we didn't get a NACK, we should check the data and PEC byte
            if (!mTransport.TransactionNacked)
            {
                blockRead = mTransport.ReceivedBytes;
                if (mUsePEC)
                {
                    // The PEC spans the whole combined exchange: write address, command, write
                    // count, write data, then read address, read count and read data.
                    PECCalc.Instance.Clear();
                    PECCalc.Instance.AddByte(address.AddressWithWriteBit);

                    if (command.IsExtended)
                    {
                        PECCalc.Instance.AddByte(command.CommandHigh);
                    }

                    PECCalc.Instance.AddByte(command.CommandLow);
                    PECCalc.Instance.AddByte(numBlockWriteBytes);

                    for (int i = 0; i < blockWrite.Length; ++i)
                    {
                        PECCalc.Instance.AddByte(blockWrite[i]);
                    }

                    PECCalc.Instance.AddByte(address.AddressWithReadBit);
                    PECCalc.Instance.AddByte(numBlockReadBytes);
                    for (int i = 0; i < numBlockReadBytes; ++i)
                    {
                        PECCalc.Instance.AddByte(mTransport.ReceivedBytes[i]);
                    }

                    // make sure things match up!
                    if (mTransport.ReceivedBytes[numBlockReadBytes] != PECCalc.Instance.GetRxPEC())
                    {

                        HandlePECReadError();
                    }

                    // return the non-PEC bytes
                    blockRead = new byte[mTransport.ReceivedBytes.Length - 1];
                    Array.Copy(mTransport.ReceivedBytes, blockRead, mTransport.ReceivedBytes.Length - 1);
                }
            }

            return blockRead;
        }

        public void SMBAlertMaskWrite(PmBusAddress mAddress, SmBusCommand cmd, byte valToWrite)
        {
            try
            {
                // The low byte carries the command code whose alert is masked and the high byte
                // the mask value; command 0x79 with mask 0x80 gives the word 0x8079.
                ushort wordToWrite = cmd.Command;
                wordToWrite |= ((ushort)((ushort)valToWrite << 8));
                WriteWord(mAddress, CltPmbusCommand.SMBALERT_MASK, new SmBusWord(wordToWrite));
            }
            catch (FormatException fe)
            {
                string str = string.Format("Invalid SMBAlertMaskWrite Command {0}.", cmd.Command);
                Trace.WriteLine(str);
                throw new FormatException(str, fe);
            }
        }
        #endregion

        #region Protected Utility Methods

        protected void SetI2CSpeedInFirmware()
        {
            if (this.DongleIsDc1613Type)
            {
                mTransport.Dc590Lib.SendString(AppPreferences.Instance.Dc1613SpeedString + " 0 ii");
                mTransport.Dc590Lib.ReceiveString(1);
            }
        }

        /// <summary>
        /// Reads exactly numDataBytes with the last one NACKed and no PEC handling; the caller
        /// chooses the length instead of a device count byte.
        /// </summary>
        public byte[] ReadFixedBlock(SmBusAddress address, SmBusCommand cmd, int numDataBytes)
        {
            mTransport.StartTransaction();
            mTransport.SendStartCondition();
            mTransport.SendByte(address.AddressWithWriteBit);
            if (cmd.IsExtended)
            {
                mTransport.SendByte(cmd.CommandHigh);
            }
            mTransport.SendByte(cmd.CommandLow);

            mTransport.SendStartCondition();
            mTransport.SendByte(address.AddressWithReadBit);

            // With numDataBytes of 1 no byte is ACKed; the single read is the NACKed one.
            for (int i = 0; i < numDataBytes - 1; i++)
            {
                mTransport.ReceiveByteAndAck();
            }
            mTransport.ReceiveByteAndNack();
            mTransport.SendStopCondition();
            mTransport.ExecuteTransaction();

            if (mTransport.TransactionNacked)
            {
                mTransport.SendStopCondition();
                return new byte[] { };
            }

            return mTransport.ReceivedBytes;
        }

        /// <summary>
        /// Sends the bytes without a count and without PEC; a NACK is not reported to the caller.
        /// </summary>
        public void WriteFixedBlock(SmBusAddress address, SmBusCommand cmd, byte[] block)
        {
            mTransport.StartTransaction();
            mTransport.SendStartCondition();
            mTransport.SendByte(address.AddressWithWriteBit);
            if (cmd.IsExtended)
            {
                mTransport.SendByte(cmd.CommandHigh);
            }
            mTransport.SendByte(cmd.CommandLow);
            for (int n = 0; n < block.Length; n++)
            {
                mTransport.SendByte(block[n]);
            }
            mTransport.SendStopCondition();
            mTransport.ExecuteTransaction();

            if (mTransport.TransactionNacked)
            {
                mTransport.SendStopCondition();
            }
        }

        #region Public Write functions

        /// <summary>
        /// Writes all command/value pairs to the bus in a single transaction.
        /// </summary>
        /// <param name="commandWrites">List of command/value pairs to write</param>
        public void GroupCommand(List<CommandWriteInfo> commandWrites)
        {
            // Like SameGroupWriteByteCommand, every write shares one transaction, each with its
            // own PEC; entries may target different addresses and carry no data, one byte or a
            // word.
            using (SmbusTransactionWrapper wrapper = new SmbusTransactionWrapper(mTransport))
            {
                int count = 0;
                foreach (CommandWriteInfo cwi in commandWrites)
                {
                    mTransport.SendByte(cwi.Address.AddressWithWriteBit);
                    if (cwi.IsExtended)
                    {
                        mTransport.SendByte(cwi.CommandHigh);
                    }
                    mTransport.SendByte(cwi.CommandLow);

                    if (cwi.HasData)
                    {
                        // Data goes out low byte first; DataWord 0x1234 is sent as 0x34 then 0x12,
                        // and the PEC is fed in the same order.
                        mTransport.SendByte((byte)(cwi.DataWord & 0xFF));
                    }

                    if (cwi.HasData && cwi.IsWord)
                    {
                        mTransport.SendByte((byte)(cwi.DataWord >> 8));
                    }

                    if (mUsePEC)
                    {
                        PECCalc.Instance.Clear();
                        PECCalc.Instance.AddByte(cwi.Address.AddressWithWriteBit);
                        if (cwi.IsExtended)
                        {
                            PECCalc.Instance.AddByte(cwi.CommandHigh);
                        }
                        PECCalc.Instance.AddByte(cwi.CommandLow);
                        if (cwi.HasData)
                        {
                            if (cwi.IsWord)
                            {
                                PECCalc.Instance.AddByte((byte)(cwi.DataWord & 0xFF));
                                PECCalc.Instance.AddByte((byte)(cwi.DataWord >> 8));
                            }
                            else
                            {
                                PECCalc.Instance.AddByte((byte)(cwi.DataWord & 0xFF));
                            }
                        }

                        _lastWritePEC = PECCalc.Instance.GetTxPEC();
                        mTransport.SendByte(_lastWritePEC);
                    }

                    // Do not send a start condition for the last command.  The
                    // using clause will send a stop condition!
                    if (count < commandWrites.Count - 1)
                    {
                        mTransport.SendStartCondition();
                    }
                    count++;
                }
            }
        }

        /// <summary>
        /// Four bytes are combined little-endian: bytes 0x78, 0x56, 0x34, 0x12 give 0x12345678. A
        /// NACK makes ReadFixedBlock return an empty array, and then 0 is returned.
        /// </summary>
        public uint Read32(SmBusAddress address, SmBusCommand cmd)
        {
            byte[] buffer = ReadFixedBlock(address, cmd, 4);
            uint ret = 0;
            if (buffer.Length < 4)
            {
                return ret;
            }
            for (int i = 3; i >= 0; i--)
            {
                byte val = buffer[i];
                ret |= (uint)val;
                if (i > 0)
                {
                    // The shift is skipped after byte 0 so the first byte lands in bits 0-7 rather
                    // than being pushed out.
                    ret <<= 8;
                }
            }

            return ret;
        }

        /// <summary>
        /// Splits the value little-endian, 0x12345678 becoming 0x78, 0x56, 0x34, 0x12, and sends it
        /// with no count byte.
        /// </summary>
        public void Write32(SmBusAddress address, SmBusCommand cmd, uint valToWrite)
        {
            byte[] block = new byte[4];
            uint tempWrite = valToWrite;
            for (int n = 0; n < 4; n++)
            {
                byte lowByte = (byte)(tempWrite & 0xFF);
                block[n] = lowByte;
                tempWrite >>= 8;
            }
            RawBlockWrite(address, cmd, block);
        }



        /// <summary>
        /// Unlock the I2C Master access to a particular I2C bus (implemented, after initial 
        /// introduction, by DEUSBi1v1 atleast).
        /// </summary>
        public virtual void UnlockBus(PmBusAddress address)
        {
        }

        #endregion
        #endregion

        #region Public Methods
        #region SMBUS LEVEL INTERFACES

        /// <summary>
        /// The dongle serial number from preferences is copied on every assignment, so it must be
        /// set before the transport is given here.
        /// </summary>
        public void SetI2CTransport(II2CTransport transport)
        {
            mTransport = transport;
            mTransport.SerialNum = AppPreferences.Instance.DongleSerialNum;
        }

        /// <summary>
        /// Send Quick Command 'Start <Address+R/W> Stop'
        /// </summary>
        /// <param name="address">SMBus Address byte</param>
        /// <param name="read">True to read, false to write to the device</param>
        public void QuickCommand(SmBusAddress address, bool read)
        {
            using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))
            {
                if (read)
                {
                    mTransport.SendByte(address.AddressWithReadBit);
                }
                else
                {
                    mTransport.SendByte(address.AddressWithWriteBit);
                }
            }
        }

        /// <summary>
        /// Sends a write byte command.
        /// </summary>
        /// <param name="address">Using the SmBus Address format includes the R/W bit</param>
        /// <param name="byteToSend"></param>
        public void SendByte(SmBusAddress address, byte byteToSend)
        {
            using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))
            {
                mTransport.SendByte(address.AddressWithWriteBit);
                mTransport.SendByte(byteToSend);
                if (mUsePEC)
                {
                    PECCalc.Instance.Clear();
                    PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                    PECCalc.Instance.AddByte(byteToSend);
                    _lastWritePEC = PECCalc.Instance.GetTxPEC();
                    mTransport.SendByte(_lastWritePEC);
                }
            }
        }

        /// <summary>
        /// Receives a byte command.  Use when the command is send byte or rec byte.
        /// </summary>
        /// <param name="address">The address to receive from.</param>
        /// <returns>The byte received</returns>
        public byte ReceiveByte(SmBusAddress address)
        {
            // Without PEC only one byte is read and NACKed; with PEC the data byte is ACKed and
            // the PEC byte NACKed, giving ReceivedBytes[0] data and [1] PEC.
            using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))  // When we dispose it after this using block, then stop is performed!
            {
                mTransport.SendByte(address.AddressWithReadBit);
                if (mUsePEC)
                {
                    mTransport.ReceiveByteAndAck();
                }
                mTransport.ReceiveByteAndNack();
            }

            // 0xFF is returned when any NACK occurred, which callers cannot tell apart from a
            // device that really sent 0xFF.
            byte retVal = 0xFF;
            if (!mTransport.TransactionNacked && !mTransport.AnyNack)
            {
                if (mUsePEC)
                {
                    PECCalc.Instance.Clear();
                    // The receive-byte PEC covers only the read address and the data byte, as no
                    // command byte is sent.
                    PECCalc.Instance.AddByte(address.AddressWithReadBit);
                    PECCalc.Instance.AddByte(mTransport.ReceivedBytes[0]);
                    _lastReadPEC = mTransport.ReceivedBytes[1];
                    if (_lastReadPEC != PECCalc.Instance.GetRxPEC())
                    {
                        HandlePECReadError();
                    }
                }
                retVal = mTransport.ReceivedBytes[0];
            }
            return retVal;
        }
        /// <summary>
        /// Performs a write byte command.
        /// The write byte command combines an eight-bit command with one byte of data.
        /// The host issues the eight-bit command followed by one data byte.
        /// </summary>
        /// <remarks>See page 41 of the SMBUS specification version 2.0</remarks>
        public virtual void WriteByte(SmBusAddress address, SmBusCommand command, byte byteToWrite)
        {
            using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))
            {
                mTransport.SendByte(address.AddressWithWriteBit);
                if (command.IsExtended)
                {
                    mTransport.SendByte(command.CommandHigh);
                }
                mTransport.SendByte(command.CommandLow);
                mTransport.SendByte(byteToWrite);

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
                    _lastWritePEC = PECCalc.Instance.GetTxPEC();
                    mTransport.SendByte(_lastWritePEC);
                }
            }
        }

        /// <summary>
        /// Performs a write byte command without sending the command to 
        /// the address.  This overload is important for when a Linear device
        /// is "flipped" and only understands the send byte command, and not
        /// the write byte, word, etc.
        /// </summary>
        /// <remarks>See page 41 of the SMBUS specification version 2.0</remarks>
        public virtual void WriteByteNoCommand(SmBusAddress address, byte byteToWrite)
        {
            using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))
            {
                mTransport.SendByte(address.AddressWithWriteBit);
                mTransport.SendByte(byteToWrite);
                if (mUsePEC)
                {
                    PECCalc.Instance.Clear();
                    PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                    PECCalc.Instance.AddByte(byteToWrite);
                    _lastWritePEC = PECCalc.Instance.GetTxPEC();
                    mTransport.SendByte(_lastWritePEC);
                }
            }
        }

        /// <summary>
        /// The write word command combines an eight-bit command with two bytes of data. The host
        /// issues the eight-bit command followed by two data bytes (low byte first then high
        /// byte, as shown in Figure 31 and Figure 33).
        /// </summary>
        /// <remarks>See page 43 of the SMBUS specification version 2.0</remarks>
        public virtual void WriteWord(SmBusAddress address, SmBusCommand command, SmBusWord wordToWrite)
        {
            using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))
            {
                mTransport.SendByte(address.AddressWithWriteBit);
                if (command.IsExtended)
                {
                    mTransport.SendByte(command.CommandHigh);
                }
                mTransport.SendByte(command.CommandLow);
                mTransport.SendByte(wordToWrite.LowByte);
                mTransport.SendByte(wordToWrite.HighByte);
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
                    _lastWritePEC = PECCalc.Instance.GetTxPEC();
                    mTransport.SendByte(_lastWritePEC);
                }
            }
        }

        /// <summary>
        /// Performs a read byte command. The read byte protocol is used to read one byte of
        /// data from a register.
        /// </summary>
        /// <remarks>See page 40 of the SMBUS specification version 2.0</remarks>
        public virtual byte ReadByte(SmBusAddress address, SmBusCommand command)
        {
            // The success flag lets the finally block Purge the adapter both on a NACK and when an
            // exception, including a PEC mismatch, escapes.
            bool success = false;
            byte retVal = 0;

            try
            {
                using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))
                {
                    mTransport.SendByte(address.AddressWithWriteBit);
                    if (command.IsExtended)
                    {
                        mTransport.SendByte(command.CommandHigh);
                    }
                    mTransport.SendByte(command.CommandLow);
                    mTransport.SendStartCondition();
                    mTransport.SendByte(address.AddressWithReadBit);
                    if (mUsePEC)
                    {
                        mTransport.ReceiveByteAndAck();
                    }
                    mTransport.ReceiveByteAndNack();
                }

                // On a NACK the method returns 0 after the purge.
                if (!mTransport.TransactionNacked)
                {
                    if (mUsePEC)
                    {
                        PECCalc.Instance.Clear();
                        PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                        if (command.IsExtended)
                        {
                            PECCalc.Instance.AddByte(command.CommandHigh);
                        }
                        PECCalc.Instance.AddByte(command.CommandLow);
                        // The read address goes into the PEC after the command, matching the
                        // repeated start on the bus.
                        PECCalc.Instance.AddByte(address.AddressWithReadBit);
                        PECCalc.Instance.AddByte(mTransport.ReceivedBytes[0]);
                        _lastReadPEC = mTransport.ReceivedBytes[1];
                        if (_lastReadPEC != PECCalc.Instance.GetRxPEC())
                        {
                            HandlePECReadError();
                        }
                    }
                    retVal = mTransport.ReceivedBytes[0];
                    success = true;
                }
            }
            finally
            {
                if (!success)
                {
                    mTransport.Purge();
                }
            }
            return retVal;
        }

        /// <summary>
        /// The read word command reads two bytes of data from a register on a device, returning
        /// a 16-bit result.
        /// </summary>
        /// <remarks>See page 42 of the SMBUS specification version 2.0</remarks>
        public virtual SmBusWord ReadWord(SmBusAddress address, SmBusCommand command)
        {
            // On a NACK the Empty word is returned unchanged.
            SmBusWord ret = SmBusWord.Empty;

            using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))
            {
                mTransport.SendByte(address.AddressWithWriteBit);
                if (command.IsExtended)
                {
                    mTransport.SendByte(command.CommandHigh);
                }
                mTransport.SendByte(command.CommandLow);
                mTransport.SendStartCondition();
                mTransport.SendByte(address.AddressWithReadBit);
                // Low byte is received first; with PEC the high byte is also ACKed so that the PEC
                // byte at index 2 is the one NACKed.
                mTransport.ReceiveByteAndAck();
                if (mUsePEC)
                {
                    mTransport.ReceiveByteAndAck();
                }
                mTransport.ReceiveByteAndNack();
            }

            if (!mTransport.TransactionNacked)
            {
                byte[] readback = mTransport.ReceivedBytes;
                if (mUsePEC)
                {
                    PECCalc.Instance.Clear();
                    PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                    if (command.IsExtended)
                    {
                        PECCalc.Instance.AddByte(command.CommandHigh);
                    }
                    PECCalc.Instance.AddByte(command.CommandLow);
                    PECCalc.Instance.AddByte(address.AddressWithReadBit);
                    PECCalc.Instance.AddByte(readback[0]);
                    PECCalc.Instance.AddByte(readback[1]);
                    _lastReadPEC = mTransport.ReceivedBytes[2];
                    if (_lastReadPEC != PECCalc.Instance.GetRxPEC())
                    {
                        HandlePECReadError();
                    }
                }

                ret.LowByte = readback[0];
                ret.HighByte = readback[1];
            }

            return ret;
        }
        /// <summary>
        /// The process call command is so named because a command sends data and waits for the
        /// slave to return a value dependent on that data. The protocol is simple: a write word
        /// is done (with command code) followed immediately by a read word, but without a
        /// STOP condition in between (see Figure 21).
        /// </summary>
        /// <remarks>See page 44 of the SMBUS specification version 2.0</remarks>
        public SmBusWord ProcessCall(SmBusAddress address, SmBusCommand command, SmBusWord wordToWrite)
        {
            // A write word and a read word joined by a repeated start, with no stop between; the
            // PEC covers both halves.
            SmBusWord ret = SmBusWord.Empty;

            using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))
            {
                mTransport.SendByte(address.AddressWithWriteBit);
                if (command.IsExtended)
                {
                    mTransport.SendByte(command.CommandHigh);
                }
                mTransport.SendByte(command.CommandLow);
                mTransport.SendByte(wordToWrite.LowByte);
                mTransport.SendByte(wordToWrite.HighByte);
                mTransport.SendStartCondition();
                mTransport.SendByte(address.AddressWithReadBit);
                mTransport.ReceiveByteAndAck();
                if (mUsePEC)
                {
                    mTransport.ReceiveByteAndAck();
                }
                mTransport.ReceiveByteAndNack();
            }

            if (!mTransport.TransactionNacked)
            {
                byte[] readback = mTransport.ReceivedBytes;
                if (mUsePEC)
                {
                    PECCalc.Instance.Clear();
                    PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                    if (command.IsExtended)
                    {
                        PECCalc.Instance.AddByte(command.CommandHigh);
                    }
                    PECCalc.Instance.AddByte(command.CommandLow);
                    // The written word is part of the PEC because it was on the bus in the same
                    // transaction as the reply.
                    PECCalc.Instance.AddByte(wordToWrite.LowByte);
                    PECCalc.Instance.AddByte(wordToWrite.HighByte);
                    PECCalc.Instance.AddByte(address.AddressWithReadBit);
                    PECCalc.Instance.AddByte(readback[0]);
                    PECCalc.Instance.AddByte(readback[1]);
                    _lastReadPEC = mTransport.ReceivedBytes[2];
                    if (_lastReadPEC != PECCalc.Instance.GetRxPEC())
                    {
                        HandlePECReadError();
                    }
                }

                ret.LowByte = readback[0];
                ret.HighByte = readback[1];
            }
            return ret;
        }

        /// <summary>
        /// The block write begins with a slave address and a write condition. After the command
        /// code the host issues a byte count which describes how many more bytes will follow.
        /// If a slave has 34 bytes to send, the byte count=34 (22H), followed by the 34 bytes of
        /// data. The byte count may not be 0 as according to the SMBus specification: A
        /// Transaction with a length 0 is considered illegal.
        /// </summary>
        /// <remarks>See page 45 of the SMBUS specification version 2.0</remarks>
        public void BlockWrite(SmBusAddress address, SmBusCommand command, byte[] data)
        {
            // The count byte sent is the array length cast to byte, so only 1 to 255 data bytes
            // keep count and data in step; the count is also included in the PEC.
            using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))
            {
                mTransport.SendByte(address.AddressWithWriteBit);
                if (command.IsExtended)
                {
                    mTransport.SendByte(command.CommandHigh);
                }
                mTransport.SendByte(command.CommandLow);
                mTransport.SendByte((byte)data.Length);
                for (int i = 0; i < data.Length; i++)
                {
                    mTransport.SendByte(data[i]);
                }
                if (mUsePEC)
                {
                    PECCalc.Instance.Clear();
                    PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                    if (command.IsExtended)
                    {
                        PECCalc.Instance.AddByte(command.CommandHigh);
                    }
                    PECCalc.Instance.AddByte(command.CommandLow);
                    PECCalc.Instance.AddByte((byte)data.Length);
                    for (int i = 0; i < data.Length; i++)
                    {
                        PECCalc.Instance.AddByte(data[i]);
                    }
                    mTransport.SendByte(PECCalc.Instance.GetTxPEC());
                }
            }
        }

        /// <summary>
        /// Unlike BlockWrite no count byte is sent, and the PEC covers only address, command and
        /// data.
        /// </summary>
        public void RawBlockWrite(SmBusAddress address, SmBusCommand command, byte[] data)
        {
            using (SmbusTransactionWrapper transaction = new SmbusTransactionWrapper(mTransport))
            {
                mTransport.SendByte(address.AddressWithWriteBit);
                if (command.IsExtended)
                {
                    mTransport.SendByte(command.CommandHigh);
                }
                mTransport.SendByte(command.CommandLow);
                for (int i = 0; i < data.Length; i++)
                {
                    mTransport.SendByte(data[i]);
                }
                if (mUsePEC)
                {
                    PECCalc.Instance.Clear();
                    PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                    if (command.IsExtended)
                    {
                        PECCalc.Instance.AddByte(command.CommandHigh);
                    }
                    PECCalc.Instance.AddByte(command.CommandLow);
                    for (int i = 0; i < data.Length; i++)
                    {
                        PECCalc.Instance.AddByte(data[i]);
                    }
                    mTransport.SendByte(PECCalc.Instance.GetTxPEC());
                }
            }
        }

        /// <summary>
        /// The Block Read begins with a slave address and a write condition. After the command code
        /// the host issues a repeated start condition with the read bit set to the device. The
        /// device responds by sending a count byte which describes how many more bytes will follow
        /// in the message. This is followed by that number of bytes of data.
        /// </summary>
        /// <remarks>See page 46 of the SMBUS specification version 2.0</remarks>
        public virtual byte[] BlockRead(SmBusAddress address, SmBusCommand command)
        {
            mTransport.StartTransaction();
            mTransport.SendStartCondition();
            mTransport.SendByte(address.AddressWithWriteBit);
            if (command.IsExtended)
            {
                mTransport.SendByte(command.CommandHigh);
            }
            mTransport.SendByte(command.CommandLow);
            mTransport.SendStartCondition();
            mTransport.SendByte(address.AddressWithReadBit);
            mTransport.ReceiveByteAndAck();
            mTransport.ExecuteTransaction();

            // if we got NACK'd, we need to quit from here
            if (mTransport.TransactionNacked)
            {
                mTransport.SendStopCondition();
                return new byte[] { };
            }

            // get how many bytes we need to receive at one time
            byte numBlockReadBytes = mTransport.ReceivedByte;

            // start the read transaction
            mTransport.StartTransaction();

            // do one less than the count byte
            if (numBlockReadBytes > 0)
            {
                for (int i = 0; i < numBlockReadBytes - 1; ++i)
                {
                    mTransport.ReceiveByteAndAck();
                }
                // if we are using PEC we need to ACK the penultimate byte
                if (mUsePEC)
                {
                    mTransport.ReceiveByteAndAck();
                }
                // NACK the last byte of data
                mTransport.ReceiveByteAndNack();
            }

            // A zero count still needs one NACKed read and a stop so the bus is released; an empty
            // array is returned and no PEC is checked.
            if (numBlockReadBytes == 0)
            {
                mTransport.ReceiveByteAndNack();
                mTransport.SendStopCondition();
                mTransport.ExecuteTransaction();
                return new byte[] { };
            }

            mTransport.SendStopCondition();
            mTransport.ExecuteTransaction();

            byte[] blockRead = new byte[0];
            // if we didn't get a NACK, we should check the data and PEC byte
            if (!mTransport.TransactionNacked)
            {
                if (numBlockReadBytes > 0)
                {
                    blockRead = mTransport.ReceivedBytes;
                }

                // The read PEC covers the write address, command byte(s), read address, count byte
                // and every data byte, in the order they appeared on the bus.
                if (mUsePEC)
                {
                    PECCalc.Instance.Clear();
                    PECCalc.Instance.AddByte(address.AddressWithWriteBit);
                    if (command.IsExtended)
                    {
                        PECCalc.Instance.AddByte(command.CommandHigh);
                    }
                    PECCalc.Instance.AddByte(command.CommandLow);
                    PECCalc.Instance.AddByte(address.AddressWithReadBit);
                    PECCalc.Instance.AddByte(numBlockReadBytes);
                    for (int i = 0; i < numBlockReadBytes; ++i)
                    {
                        PECCalc.Instance.AddByte(mTransport.ReceivedBytes[i]);
                    }

                    // make sure things match up!
                    if (mTransport.ReceivedBytes[numBlockReadBytes] != PECCalc.Instance.GetRxPEC())
                    {

                        HandlePECReadError();
                    }

                    // return the non-PEC bytes
                    if (numBlockReadBytes > 0)
                    {
                        // Dropping the last element strips the PEC byte, leaving exactly the count
                        // data bytes.
                        blockRead = new byte[mTransport.ReceivedBytes.Length - 1];
                        Array.Copy(mTransport.ReceivedBytes, blockRead, mTransport.ReceivedBytes.Length - 1);
                    }
                }
            }

            return blockRead;
        }

        #endregion
        #endregion

        #region Protected Methods

        /// <summary>
        /// Always throws, so the PEC-checking callers never return data whose PEC failed to match.
        /// </summary>
        protected void HandlePECReadError()
        {
            throw new Exception("There was a PEC error in the received word.");
        }

        #endregion

    }
}
