/*
 * Wraps a USB device made by USBDevice.CreateDC590 and exposes it to COM for connecting, sending
 * text commands, moving raw bytes and checking the receive queue. Chip select, GPIO1 and the
 * bit-bang lines are driven by short carriage-return-terminated command strings sent through
 * WriteString. The bit-bang state lives in mCurrentBitBangBits, so each Set or Clear call builds
 * on the result of earlier calls. Every Connect overload ends in the three-argument Connect, which
 * polls TryOpen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Linear.Common.Hardware.Ftd;
using Linear.Common.Gocx;
using System.Runtime.InteropServices;
    
/// ################### DC590 SPECIFIC ############################
   

namespace Linear.Common.Hardware
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("4B3E1C92-8337-4a06-BD5C-1F1E5C14250A")]
	public class DC590Library : IDC590Lib
	{
        public enum eMode { I2C, SPI };

        private CltDC590DebugForm mDebugForm;
        private USBDevice mDC590Driver;
        /// <summary>
        /// Cumulative bit-bang state, starting at zero; only bits 0 to 5 are ever sent to the
        /// device.
        /// </summary>
        private byte mCurrentBitBangBits;

		public DC590Library()
		{
            mDebugForm = new CltDC590DebugForm();
            mDC590Driver = USBDevice.CreateDC590();
        }

        public USBDevice Device
        {
            get { return mDC590Driver; }
        }

        public bool Opened
        {
            get { return mDC590Driver.Opened; ; }
        }

        public int ReceiveTimeoutMs
        {
            get { return (int)mDC590Driver.ReceiveTimeoutMs; }
            set { mDC590Driver.ReceiveTimeoutMs = value; }
        }

        public bool Connect()
        {
            // Reuses the device's current SerialNum, with no timeout and without accepting
            // unprogrammed devices.
            return Connect(mDC590Driver.SerialNum);
        }

        public bool Connect(string serialNum)
        {
            return Connect(0, false, serialNum);
        }

        public bool ConnectAny(string serialNum)
        {
            return Connect(0, true, serialNum);
        }

        public bool Connect(int timeoutMs, string serialNum)
        {
            return Connect(timeoutMs, false, serialNum);
        }

        /// <summary>
        /// Polls TryOpen until it succeeds. With timeoutMs zero it polls with no limit. Otherwise,
        /// once the limit has passed, it makes one Open call and stops, so acceptUnprogrammed only
        /// matters on that timeout path. Every return gives true.
        /// </summary>
        public bool Connect(int timeoutMs, bool acceptUnprogrammed, string serialNum)
        {
            Stopwatch st = new Stopwatch();
            st.Start();

            do
            {
                if (timeoutMs != 0 && st.ElapsedMilliseconds > timeoutMs)
                {
                    mDC590Driver.Open(acceptUnprogrammed, serialNum);
                    break;
                }
            }
            while ((!mDC590Driver.TryOpen(serialNum)));

            return true;
        }

        public void WriteEepromDC1427()
        {
            mDC590Driver.WriteEepromDC1427();
        }

        public void Disconnect()
        {
            mDC590Driver.Close();
        }

        public void SetChipSelect(bool hi)
        {
            // "B" sets chip select high and "C" sets it low.
            if (hi)
                mDC590Driver.WriteString("B\r");
            else
                mDC590Driver.WriteString("C\r");

        }

        public void SetGpio1(bool hi)
        {
            // The letter order is the reverse of SetChipSelect: "I" sets GPIO1 high and "H" sets
            // it low.
            if (hi)
                mDC590Driver.WriteString("I\r");
            else
                mDC590Driver.WriteString("H\r");
        }

        /// <summary>
        /// Sends "D,i" for every set bit 0 to 5 of the new state, including bits set earlier.
        /// Example: with state 0x01 and mask 0x04, the state becomes 0x05 and the command is
        /// "D,0\rD,2\r".
        /// </summary>
        public void SetBitBangBits(byte mask)
        {
            mCurrentBitBangBits |= mask;

            byte bitvalue = mCurrentBitBangBits;

            string command = string.Empty;

            for (int i = 0; i < 6; ++i)
            {
                if ((bitvalue & 0x1) == 0x1)
                {
                    command += string.Format("D,{0}\r", i);
                }
                bitvalue = (byte)(bitvalue >> 1);
            }

            if (command != string.Empty)
                mDC590Driver.WriteString(command);
        }


        /// <summary>
        /// Sends "E,i" for every bit 0 to 5 that is zero after the mask is removed, including bits
        /// that were already clear. Example: with state 0x05 and mask 0x01, the state becomes 0x04
        /// and the command sends E for bits 0, 1, 3, 4 and 5.
        /// </summary>
        public void ClearBitBangBits(byte mask)
        {
            mCurrentBitBangBits = (byte)(mCurrentBitBangBits & (~mask));

            byte bitvalue = mCurrentBitBangBits;

            string command = string.Empty;

            for (int i = 0; i < 6; ++i)
            {
                if ((bitvalue & 0x1) == 0x0)
                {
                    command += string.Format("E,{0}\r", i);
                }
                bitvalue = (byte)(bitvalue >> 1);
            }
            
            if (command != string.Empty)
                mDC590Driver.WriteString(command);
        }

        public void WriteBytes(List<byte> buf)
        {
            mDC590Driver.WriteBytes(buf);
        }

        public List<byte> ReadBytes(int count)
        {
            return mDC590Driver.ReadBytes((uint)count);
        }

        public ulong NumBytesInRxQueue()
        {
            // Reads the byte count that LineStatus reports as waiting in the receive queue.
            return mDC590Driver.LineStatus.rxBytes;
        }

        public void SendString(string p)
        {
            mDC590Driver.WriteString(p);
        }

        public string ReceiveString(int numToRead)
        {
            return mDC590Driver.ReadMaxString(numToRead);
        }

        public void Purge()
        {
            mDC590Driver.Purge();
            mDC590Driver.WriteString("ME\r");
        }

        public void FlushReceiveBuffer()
        {
            mDC590Driver.FlushReceiveBuffer();
        }
	}
}
