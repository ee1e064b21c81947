/*
 * Keeps one board's record (a revision number, a test time, an identifier, gain, squared-gain and
 * offset values for ADC channels 0–10, and gain and offset values for DAC channels 0–5) as a
 * packed struct whose marshaled bytes are the EEPROM image. WriteToEEProm marshals the struct to
 * bytes and sends them one at a time through ProgramBoardEEPROMByte to consecutive addresses
 * starting at 50. ReadFromEEProm reads the same address range back in one batch, parses the hex
 * reply and marshals it into a struct. Both directions depend on the field order below, so the
 * stored layout and the struct must stay in step. A blank read yields Empty, which IsEmpty
 * detects, and ConvertFrom builds this layout from a DC1633EEPromDataRev1 record.
 */
using System;
using System.Linq;
using System.Text;
using Linear.Common.Hardware;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Sequential layout with Pack = 1 makes the marshaled bytes follow declaration order with no
    /// padding, so that order is the EEPROM byte order; reordering, inserting or retyping a field
    /// shifts every later value and makes records already written read back wrong.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DC1633EEPromDataRev21
    {
        #region Fields

        /// <summary>
        /// Create sets this to 2, while a default-constructed or Empty record leaves it at 0.
        /// </summary>
        private Int16 _eepromDataRevId;
        /// <summary>
        /// Create stores this in UTC; TestDate returns it and UniqueIDString prints it.
        /// </summary>
        private DateTime _startTime;
        private Guid _uniqueID;
        /// <summary>
        /// Gain and squared-gain pairs for ADC channels 0–10 are interleaved here in channel order,
        /// ahead of all the offsets.
        /// </summary>
        private float _adcCh0Gain;
        private float _adcCh0GainSq;
        private float _adcCh1Gain;
        private float _adcCh1GainSq;
        private float _adcCh2Gain;
        private float _adcCh2GainSq;
        private float _adcCh3Gain;
        private float _adcCh3GainSq;
        private float _adcCh4Gain;
        private float _adcCh4GainSq;
        private float _adcCh5Gain;
        private float _adcCh5GainSq;
        private float _adcCh6Gain;
        private float _adcCh6GainSq;
        private float _adcCh7Gain;
        private float _adcCh7GainSq;
        private float _adcCh8Gain;
        private float _adcCh8GainSq;
        private float _adcCh9Gain;
        private float _adcCh9GainSq;
        private float _adcCh10Gain;
        private float _adcCh10GainSq;

        private float _adcCh0Offset;
        private float _adcCh1Offset;
        private float _adcCh2Offset;
        private float _adcCh3Offset;
        private float _adcCh4Offset;
        private float _adcCh5Offset;
        private float _adcCh6Offset;
        private float _adcCh7Offset;
        private float _adcCh8Offset;
        private float _adcCh9Offset;
        private float _adcCh10Offset;

        /// <summary>
        /// DAC channels 1–5 come first and channel 0's gain and offset come last; the setters and
        /// getters hide this order, but the byte layout follows it, so channel 0 must stay at the
        /// end.
        /// </summary>
        private float _dacCh1Gain;
        private float _dacCh2Gain;
        private float _dacCh3Gain;
        private float _dacCh4Gain;
        private float _dacCh5Gain;
        private float _dacCh1Offset;
        private float _dacCh2Offset;
        private float _dacCh3Offset;
        private float _dacCh4Offset;
        private float _dacCh5Offset;
        private float _dacCh0Gain;
        private float _dacCh0Offset;
        #endregion //Fields

        public Int16 EepromDataRevId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _eepromDataRevId; }
        }
        public Guid UniqueId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _uniqueID; }
        }
        public DateTime TestDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _startTime; }
        }

        /// <summary>
        /// Channels 0–10 are accepted, and any other number throws NotImplementedException rather
        /// than an argument exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetADCGain(int ch, float gain)
        {
            switch (ch)
            {
                case 0:
                    _adcCh0Gain = gain;
                    break;
                case 1:
                    _adcCh1Gain = gain;
                    break;
                case 2:
                    _adcCh2Gain = gain;
                    break;
                case 3:
                    _adcCh3Gain = gain;
                    break;
                case 4:
                    _adcCh4Gain = gain;
                    break;
                case 5:
                    _adcCh5Gain = gain;
                    break;
                case 6:
                    _adcCh6Gain = gain;
                    break;
                case 7:
                    _adcCh7Gain = gain;
                    break;
                case 8:
                    _adcCh8Gain = gain;
                    break;
                case 9:
                    _adcCh9Gain = gain;
                    break;
                case 10:
                    _adcCh10Gain = gain;
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The eleven gains are copied into a temporary array that is then indexed, so ch outside
        /// 0–10 throws IndexOutOfRangeException, unlike the setter's NotImplementedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float getADCGain(int ch)
        {
            float[] adcGains = {
                _adcCh0Gain,
                _adcCh1Gain,
                _adcCh2Gain,
                _adcCh3Gain,
                _adcCh4Gain,
                _adcCh5Gain,
                _adcCh6Gain,
                _adcCh7Gain,
                _adcCh8Gain,
                _adcCh9Gain,
                _adcCh10Gain,
            };
            return adcGains[ch];
        }

        /// <summary>
        /// Same channel range and exception as SetADCGain, but the value goes to the squared-gain
        /// field of that channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetADCGainsQ(int ch, float gain)
        {
            switch (ch)
            {
                case 0:
                    _adcCh0GainSq = gain;
                    break;
                case 1:
                    _adcCh1GainSq = gain;
                    break;
                case 2:
                    _adcCh2GainSq = gain;
                    break;
                case 3:
                    _adcCh3GainSq = gain;
                    break;
                case 4:
                    _adcCh4GainSq = gain;
                    break;
                case 5:
                    _adcCh5GainSq = gain;
                    break;
                case 6:
                    _adcCh6GainSq = gain;
                    break;
                case 7:
                    _adcCh7GainSq = gain;
                    break;
                case 8:
                    _adcCh8GainSq = gain;
                    break;
                case 9:
                    _adcCh9GainSq = gain;
                    break;
                case 10:
                    _adcCh10GainSq = gain;
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Indexed the same way as getADCGain, so ch outside 0–10 throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float getADCGainSq(int ch)
        {
            float[] adcGainsQ = {
                _adcCh0GainSq,
                _adcCh1GainSq,
                _adcCh2GainSq,
                _adcCh3GainSq,
                _adcCh4GainSq,
                _adcCh5GainSq,
                _adcCh6GainSq,
                _adcCh7GainSq,
                _adcCh8GainSq,
                _adcCh9GainSq,
                _adcCh10GainSq
            };
            return adcGainsQ[ch];
        }

        /// <summary>
        /// A new record gets a fresh GUID, the current time converted to UTC and revision 2; every
        /// gain and offset stays 0 until it is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DC1633EEPromDataRev21 Create()
        {
            return new DC1633EEPromDataRev21
            {                
                _uniqueID = Guid.NewGuid(),
                _startTime = DateTime.Now.ToUniversalTime(),
                _eepromDataRevId = (short)2,
            };
        }

        /// <summary>
        /// The first byte whose write fails throws from ProgramBoardEEPROMByte, so the remaining
        /// bytes are not sent and the device keeps a partly written record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteToEEProm(Dc590Device dc590Device)
        {
            // copy the struct to a byte array
            int dataLength = Marshal.SizeOf(typeof(DC1633EEPromDataRev21));
            byte[] bytes = new byte[dataLength];
            // Pinning stops the garbage collector from moving the array while its raw address is
            // used by StructureToPtr, and the handle must be freed afterwards or the array stays
            // pinned.
            var pinnedArray = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(this, pinnedArray.AddrOfPinnedObject(), true);
            pinnedArray.Free();

            // send it to the EEprom device at address 50 and on
            for (int i = 0; i < dataLength; i++)
            {
                // Byte index 3, for example, goes to address 53; ReadFromEEProm uses the same base
                // of 50, so the two methods must change together.
                ProgramBoardEEPROMByte(dc590Device, bytes[i], 50 + i);
            }
            // clear anything extra off the end of the line so it does not mess up future reads
            dc590Device.FlushReceiveBuffer();
        }

        /// <summary>
        /// Sends one write command, then reads a two-character reply and treats anything other than
        /// "Ok" as a failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProgramBoardEEPROMByte(Dc590Device dc590Device, byte byteValue, int addr)
        {
            // The address is printed in decimal and the value as two uppercase hex digits, so the
            // value 0x0A at address 51 gives "03I2C51 0A\n".
            string cmd = string.Format("03I2C{0} {1:X2}\n", addr, (int)byteValue);
            dc590Device.SendString(cmd);

            //not using MyPort GetResponse because we only want to reponse if there is an error
            string response = dc590Device.ReceiveString(2);
            // On success the device sends exactly "Ok". Anything else is drained from the receive
            // queue so it cannot be mixed into the next reply. A failed byte write then raises an
            // error carrying the device's reply.
            if (response != "Ok")
            {
                response += dc590Device.ReceiveString((int)dc590Device.NumBytesInRxQueue());
                throw new InvalidOperationException(string.Format("EEPROM byte write at address {0} failed: {1}", addr, response));
            }
        }

        /// <summary>
        /// Returns the test start time and the unique id as one string.
        /// </summary>
        public string UniqueIDString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The start time uses DateTime's default, culture-dependent formatting, followed
                // by an underscore and the GUID in its default hyphenated form, so the same record
                // can give different strings under different cultures.
                return String.Format("{0}_{1}", _startTime, _uniqueID);
            }
        }

        /// <summary>
        /// Copies the ADC gains and offsets for channels 0–10 and the DAC gains and offsets for
        /// channels 0–5, casting the ADC values to float, sets every squared gain to 0, and keeps
        /// the old record's test time and identifier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DC1633EEPromDataRev21 ConvertFrom(DC1633EEPromDataRev1 oldData)
        {
            DC1633EEPromDataRev21 newData = new DC1633EEPromDataRev21();

            for (int i = 0; i < 11; i++)
            {
                newData.SetADCGainsQ(i, 0f);
                newData.SetADCOffset(i, (float)oldData.getADCOffset(i));
                newData.SetADCGain(i, (float)oldData.getADCGain(i));
            }

            newData._startTime = oldData.TestDate;
            newData._uniqueID = oldData.UniqueId;

            for (int i = 0; i < 6; i++)
            {
                newData.SetDACGain(i, oldData.getDACGain(i));
                newData.SetDACOffset(i, oldData.getDACOffset(i));
            }

            return newData;
        }

        /// <summary>
        /// One command string is built: "16", then a read of each address from 50 to 50 + length −
        /// 1, then "18". It is sent at once, and the reply is expected to hold two hex characters
        /// per byte. An all-0xFF image or a marshaling failure returns Empty, but a short or
        /// non-hex reply throws from Substring or Convert.ToByte, because those calls run outside
        /// the try.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DC1633EEPromDataRev21 ReadFromEEProm(Dc590Device dc590Device)
        {
            int dataLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(DC1633EEPromDataRev21));
            byte[] bytes = new byte[dataLength];

            bool dataBlank = true;

            // create the command for the string
            var cmdString = new StringBuilder();
            cmdString.AppendFormat("16\n");
            for (int i = 0; i < bytes.Length; i++)
            {
                cmdString.AppendFormat("03I2C{0}\n", 50 + i);
            }
            cmdString.AppendFormat("18\n");
            dc590Device.SendString(cmdString.ToString());

            // Trim removes newlines only at the ends, so any separator between bytes would shift
            // every two-character slice taken below.
            string byteString = dc590Device.ReceiveString(2 * bytes.Length).Trim('\n');

            // convert from the string to the byte array
            for (int i = 0; i < bytes.Length; ++i)
            {
                // Each byte is parsed from the pair of characters at position i * 2; a reply
                // starting "0A02" gives bytes 0x0A and 0x02.
                Byte b = Convert.ToByte(byteString.Substring(i * 2, 2), 16);
                bytes[i] = b;
            }

            // see if all bytes are 0xFF
            for (int i = 0; i < bytes.Length; ++i)
            {
                if (bytes[i] != 0xFF)
                    dataBlank = false;
            }

            // An image made entirely of 0xFF bytes is treated as having no record, and Empty is
            // returned instead of a struct built from those bytes.
            if (dataBlank)
                return DC1633EEPromDataRev21.Empty;

            // marshal the struct
            DC1633EEPromDataRev21 myStruct;
            try
            {
                GCHandle pinnedPacket =
                    GCHandle.Alloc(bytes, GCHandleType.Pinned);
                myStruct = (DC1633EEPromDataRev21)
                    System.Runtime.InteropServices.Marshal.PtrToStructure(pinnedPacket.AddrOfPinnedObject(),
                    typeof(DC1633EEPromDataRev21));
                pinnedPacket.Free();
            }
            catch (Exception)
            {
                return DC1633EEPromDataRev21.Empty;
            }
            return myStruct;
        }

        /// <summary>
        /// ValueType.Equals compares every field, so a record is empty only when every field is at
        /// its default. A record from Create is never empty, even before any gain is set, because
        /// it has a GUID, a time and revision 2.
        /// </summary>
        public bool IsEmpty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Equals(DC1633EEPromDataRev21.Empty); }
        }

        /// <summary>
        /// This has no access modifier, so it is private; outside callers test for it through
        /// IsEmpty. Each access returns a new all-default struct.
        /// </summary>
        static DC1633EEPromDataRev21 Empty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new DC1633EEPromDataRev21(); }
        }

        /// <summary>
        /// Channel i gets the gain −(i + 1), so channel 0 gets −1 and channel 10 gets −11; offsets,
        /// squared gains and DAC values are left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDummyValues()
        {
            for (int i = 0; i < 11; ++i)
            {
                float f = -1f + (-1f * (float)i);
                this.SetADCGain(i, f);
            }
        }

        /// <summary>
        /// Returns true only when the ADC gains for channels 0–5 all match the SetDummyValues
        /// pattern; channels 6–10 are not compared.
        /// </summary>
        public bool HasDummyValues
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool hasGoodValues = true;
                for (int i = 0; i < 6; ++i)
                {
                    // Channel 2, for example, must equal exactly −3. Small whole numbers are exact
                    // in float, so the equality test matches what SetDummyValues stored.
                    if (this.getADCGain(i) != (-1f + (-1f * (float)i)))
                    {
                        hasGoodValues = false;
                    }
                }
                return (hasGoodValues);
            }
        }

        /// <summary>
        /// Only the identifier changes and the start time stays, so UniqueIDString changes only in
        /// its GUID part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUniqueID(Guid guid)
        {
            this._uniqueID = guid;
        }

        /// <summary>
        /// DAC channels 0–5 are accepted, and any other number throws NotImplementedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDACGain(int ch, float gain)
        {
            switch (ch)
            {
                case 0:
                    _dacCh0Gain = gain;
                    break;
                case 1:
                    _dacCh1Gain = gain;
                    break;
                case 2:
                    _dacCh2Gain = gain;
                    break;
                case 3:
                    _dacCh3Gain = gain;
                    break;
                case 4:
                    _dacCh4Gain = gain;
                    break;
                case 5:
                    _dacCh5Gain = gain;
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// An index outside 0–5 throws IndexOutOfRangeException from the temporary array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float getDACGain(int ch)
        {
            float[] dacGains = { _dacCh0Gain, _dacCh1Gain, _dacCh2Gain, _dacCh3Gain, _dacCh4Gain, _dacCh5Gain };
            return dacGains[ch];
        }

        /// <summary>
        /// Same channel range and exception as SetDACGain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDACOffset(int ch, float Offset)
        {
            switch (ch)
            {
                case 0:
                    _dacCh0Offset = Offset;
                    break;
                case 1:
                    _dacCh1Offset = Offset;
                    break;
                case 2:
                    _dacCh2Offset = Offset;
                    break;
                case 3:
                    _dacCh3Offset = Offset;
                    break;
                case 4:
                    _dacCh4Offset = Offset;
                    break;
                case 5:
                    _dacCh5Offset = Offset;
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// An index outside 0–5 throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float getDACOffset(int ch)
        {
            float[] dacOffsets = { _dacCh0Offset, _dacCh1Offset, _dacCh2Offset, _dacCh3Offset, _dacCh4Offset, _dacCh5Offset };
            return dacOffsets[ch];
        }

        /// <summary>
        /// ADC channels 0–10 are accepted, and any other number throws NotImplementedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetADCOffset(int ch, float Offset)
        {
            switch (ch)
            {
                case 0:
                    _adcCh0Offset = Offset;
                    break;
                case 1:
                    _adcCh1Offset = Offset;
                    break;
                case 2:
                    _adcCh2Offset = Offset;
                    break;
                case 3:
                    _adcCh3Offset = Offset;
                    break;
                case 4:
                    _adcCh4Offset = Offset;
                    break;
                case 5:
                    _adcCh5Offset = Offset;
                    break;
                case 6:
                    _adcCh6Offset = Offset;
                    break;
                case 7:
                    _adcCh7Offset = Offset;
                    break;
                case 8:
                    _adcCh8Offset = Offset;
                    break;
                case 9:
                    _adcCh9Offset = Offset;
                    break;
                case 10:
                    _adcCh10Offset = Offset;
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Offsets are stored as float and widened to double here; the widening is exact, so
        /// callers that cast back to float get the stored value unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double getADCOffset(int ch)
        {
            double[] adcOffsets = {
                _adcCh0Offset,
                _adcCh1Offset,
                _adcCh2Offset,
                _adcCh3Offset,
                _adcCh4Offset,
                _adcCh5Offset,
                _adcCh6Offset,
                _adcCh7Offset,
                _adcCh8Offset,
                _adcCh9Offset,
                _adcCh10Offset
            };
            return adcOffsets[ch];
        }
    }
}
