using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Threading;
using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class OBDEREN2499CalData
    {
        private double _referenceVoltage;
        private double _gainV;
        private double _offsetV;

        public OBDEREN2499CalData(double referenceVoltage, double gainV, double offsetV)
        {
            _gainV = 1.0;
            _referenceVoltage = referenceVoltage;
            _gainV = gainV;
            _offsetV = offsetV;
        }

        public OBDEREN2499CalData() : this(4.096, 1.0, 0.0) { }

        public double ReferenceVoltage
        {
            get { return _referenceVoltage; }
            set { _referenceVoltage = value; }
        }

        public double GainV { get { return _gainV; } set { _gainV = value; } }

        public double OffsetV { get { return _offsetV; } set { _offsetV = value; } }
    }

    public class OBDEREN2499
    {
        private byte _sevenBitAddress;
        private OBDEREN2499CalData _calData;
        private OBDEREN2499TelemReader _obderen2499Poller;

        public OBDEREN2499()
        {
            _sevenBitAddress = (byte)(0x14);//0x28 in 8-bit form
            _calData = new OBDEREN2499CalData();
            _obderen2499Poller = new OBDEREN2499TelemReader();
        }

        public List<double> readAllVoltages(ISmBusTransport transport)
        {
            List<double> voltages = new List<double>();
            for (int x = 0; x < 16; x++)
            {
                // Each channel is read with a single average, in order from 0 to 15, using the
                // full PollChan cycle.
                voltages.Add(_obderen2499Poller.PollChan(transport, x, _sevenBitAddress, 1));
            }
            return voltages;
        }

        public List<double> readVoltageRange(ISmBusTransport transport, int startChan, int lastChan)
        {
            List<double> voltages = new List<double>();
            
            // the poll protocol is simple, each poll action is actually started in the PREVIOUS poll action, so the POLLING process is out of sync by 1
            // on the first poll, we need an extra "Begin" action, and then we need to poll chan+1 for the entire process

            int chan = startChan;
            // Each read returns the conversion started by the previous request, so one extra
            // request is made here before any result is kept.
            _obderen2499Poller.BeginPoll(transport, chan, _sevenBitAddress);

            do
            {
                chan++;
                // The value returned here belongs to the channel requested on the previous pass,
                // not to chan.
                voltages.Add(_obderen2499Poller.ContinuePoll(transport, chan % 16, _sevenBitAddress));
            } while (chan <= lastChan);

            return voltages;
        }

        public double ReadVoltage(ISmBusTransport smbustransport, UInt16 chan)
        {
            return _obderen2499Poller.PollChan(smbustransport, chan, _sevenBitAddress, 1);
        }

        public double ReadVoltage(ISmBusTransport smbustransport, UInt16 chan, UInt16 numAvgs)
        {
            return _obderen2499Poller.PollChan(smbustransport, chan, _sevenBitAddress, numAvgs);
        }
    }



    public class OBDEREN2499TelemReader
    {
        private int[] cmdWords;

        public OBDEREN2499TelemReader()
        {
            // The command table is indexed by channel number, so chan must be between 0 and 15.
            cmdWords = new int[] { 176, 184, 177, 185, 178, 186, 179, 187, 180, 188, 181, 189, 182, 190, 183, 191 };
        }

        public double PollChan(ISmBusTransport transport, int chan, byte sevenBitAddress, int numAvgs)
        {
            int cmd = cmdWords[chan];
            string recString = string.Empty;
            // The same address appears twice, once shifted for the write and once shifted plus one
            // for the read. For example, 0x14 gives "S 28 .. S 29".
            string sendString = string.Format("S {0:X2} {1:X2} S {2:X2} rbbbbbbbb P\n", sevenBitAddress << 1, cmd, (sevenBitAddress << 1) + 1);

            transport.DC590Lib.SendString(sendString);
            // This first read returns the value from the previous conversion and starts a new one,
            // so its result is discarded.
            recString = transport.DC590Lib.ReceiveString(9);

            if (!recString.EndsWith("P"))
            {
                transport.DC590Lib.Purge();
            }

            double v = 0;
            // numAvgs must be at least 1. With 0 the loop is skipped and the method divides zero
            // by zero.
            for (int x = 0; x < numAvgs; x++)
            {
                /*
                 It is not healthy to perform the read twice, but the OBDEREN2499 ADC semantics do not provide ANY way to read a
                 real-time ADC value without also starting a conversion. AllENTIRE conversions are hardwired to a 56 sample, 
                 50/60Hz notch filter that takes 140ms. It starts by returning ADC value FROM THE PREVIOUS START seated in
                 the FIRST READ as value 0.  This means the polling value shown lags the output by at least this 1.5x per manual.
                 The 80ms delay gets this down to about 1ms, but still lags the output by this amout, we pretend this is acceptable,
                 especially given the sample rate is only 10/sec and the visual norm is AROUND 1 second.
                 */
                Thread.Sleep(80);
                transport.DC590Lib.SendString(sendString);
                recString = transport.DC590Lib.ReceiveString(9);
                if (!recString.EndsWith("P"))
                {
                    transport.DC590Lib.Purge();
                }
                Thread.Sleep(80);

                // The reply is parsed as hex, so a reply that is empty or malformed throws here.
                uint tempCounts = Convert.ToUInt32(recString.Trim(), 16);
                // When both top bits are set, the value is clamped to the top of the range. When
                // both are clear, it is clamped to the bottom.
                if ((tempCounts & 0xC0000000) == 0xC0000000)
                    tempCounts = 0xFFFFFFFF;
                else if ((tempCounts & 0xC0000000) == 0)
                    tempCounts = 0x7FFFFFFF;
                // After the shift, bit 25 decides the sign. When it is clear, the value is
                // sign-extended to negative. When it is set, only the low 24 bits are kept.
                tempCounts >>= 6;
                if ((tempCounts & 0x02000000) == 0)
                    tempCounts |= 0xFF000000;
                else tempCounts &= 0x00FFFFFF;

                int milliVolts = unchecked((int)tempCounts);

                // The count is scaled against a 2.048 V span over 2^24 counts. For example,
                // 8388608 counts gives 1.024 V.
                double convertedV = (float)(2.048f * milliVolts / Math.Pow(2, 24));

                v += convertedV;
            }

            return v / numAvgs;
        }

        public void BeginPoll(ISmBusTransport transport, int chan, byte sevenBitAddress)
        {
            int cmd = cmdWords[chan];
            string recString = string.Empty;
            string sendString = string.Format("S {0:X2} {1:X2} S {2:X2} rbbbbbbbb P\n", sevenBitAddress << 1, cmd, (sevenBitAddress << 1) + 1);

            transport.DC590Lib.SendString(sendString);
            recString = transport.DC590Lib.ReceiveString(9);

            if (!recString.EndsWith("P"))
            {
                transport.DC590Lib.Purge();
            }

            // This wait gives the conversion started by this request time to finish before
            // ContinuePoll reads it.
            Thread.Sleep(80);
        }

        public double ContinuePoll(ISmBusTransport transport, int chan, byte sevenBitAddress)
        {
            int cmd = cmdWords[chan];


            double v = 0;
            string recString;
            string sendString = string.Format("S {0:X2} {1:X2} S {2:X2} rbbbbbbbb P\n", sevenBitAddress << 1, cmd, (sevenBitAddress << 1) + 1);

            Thread.Sleep(80);
            transport.DC590Lib.SendString(sendString);
            recString = transport.DC590Lib.ReceiveString(9);
            if (!recString.EndsWith("P"))
            {
                transport.DC590Lib.Purge();
            }
            Thread.Sleep(80);

            uint tempCounts = Convert.ToUInt32(recString.Trim(), 16);
            if ((tempCounts & 0xC0000000) == 0xC0000000)
                tempCounts = 0xFFFFFFFF;
            else if ((tempCounts & 0xC0000000) == 0)
                tempCounts = 0x7FFFFFFF;
            tempCounts >>= 6;
            if ((tempCounts & 0x02000000) == 0)
                tempCounts |= 0xFF000000;
            else tempCounts &= 0x00FFFFFF;

            int milliVolts = unchecked((int)tempCounts);

            double convertedV = (float)(2.048f * milliVolts / Math.Pow(2, 24));

            v = convertedV;

            return v;
        }
    }
}
