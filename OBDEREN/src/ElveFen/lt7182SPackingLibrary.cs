/*
 * Builds a packed word image for a two-page device from stored command values. WordData calls
 * getStoredContext, which reads shared and per-page word and byte commands through GetCommandWord
 * and GetCommandByte. It takes 24-bit voltage values from the dictionary that SetCommandBlock
 * fills. The filled struct is marshalled to bytes, a CRC-32/MPEG-2 is computed over that image
 * with the crc field at zero, and the result is written into crc. getShorts then marshals the
 * struct again and pairs its bytes into 16-bit words. Any 24-bit value not given through
 * SetCommandBlock before WordData is read packs as zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using Linear.Common.ObderenPackingLibrary;
using System.Runtime.Serialization.Formatters.Binary;
using Linear.Common;

namespace ElveFen
{
    public class Lt7182SPackingLibrary : PackingLibraryBase
    {
        /// <summary>
        /// Maps command location, then page, to the raw bytes passed to SetCommandBlock;
        /// SetTwentyFourBitValues reads only the first three bytes of an entry.
        /// </summary>
        private Dictionary<int, Dictionary<byte, byte[]>> _twentyFourBitValues;

        public override ushort[] WordData
        {
            // Rebuilt on each read, so the words reflect the current command values and the latest
            // SetCommandBlock data.
            get { return getShorts(getStoredContext()); }
        }

        /// <summary>
        /// Passes 2 in both the page-count and packing-code positions of the base constructor,
        /// matching the two pages read into channel1 and channel2.
        /// </summary>
        public Lt7182SPackingLibrary(SortedDictionary<int, CommandInfo> commandInfos, bool justInit, byte privateInit)
            : base(commandInfos, 2, 2, justInit, privateInit)
        {
            _twentyFourBitValues = new Dictionary<int, Dictionary<byte, byte[]>>();
        }

        public override void SetCommandBlock(int commandLocation, byte[] data)
        {
            // Stores the block under page 0.
            SetCommandBlock(commandLocation, 0, data);
        }

        /// <summary>
        /// Adds or replaces the entry for this command and page. A later call for the same pair
        /// overwrites the earlier array, which is stored by reference.
        /// </summary>
        public override void SetCommandBlock(int commandLocation, byte page, byte[] data)
        {
            if (_twentyFourBitValues.ContainsKey(commandLocation))
            {
                if (_twentyFourBitValues[commandLocation].ContainsKey(page))
                {
                    _twentyFourBitValues[commandLocation][page] = data;
                }
                else
                {
                    _twentyFourBitValues[commandLocation].Add(page, data);
                }
            }
            else
            {
                _twentyFourBitValues.Add(commandLocation, new Dictionary<byte, byte[]>());
                _twentyFourBitValues[commandLocation].Add(page, data);
            }
        }

        protected override void packCommandData(List<Byte> rawbytes, CommandInfo commandInfo, int page)
        { }

        /// <summary>
        /// Copies the struct's marshalled form through a temporary unmanaged block, so the byte
        /// order and padding follow the marshalled layout.
        /// </summary>
        private static byte[] getBytes(StoredContext structToConvert)
        {
            int size = Marshal.SizeOf(structToConvert);

            byte[] arr = new byte[size];

            IntPtr ptr = Marshal.AllocHGlobal(size);
            // false: the fresh block holds no prior structure to free; the block is released below
            // after copying.
            Marshal.StructureToPtr(structToConvert, ptr, false);

            Marshal.Copy(ptr, arr, 0, size);

            Marshal.FreeHGlobal(ptr);

            return arr;
        }

        private static ushort[] getShorts(StoredContext structToConvert)
        {
            var bytes = getBytes(structToConvert);

            List<ushort> words = new List<ushort>();

            // Expects an even byte count. Each pair becomes one word through BitConverter, so on a
            // little-endian host the bytes {0x34, 0x12} give 0x1234.
            for (int i = 0; i < bytes.Length; i += 2)
            {
                words.Add(BitConverter.ToUInt16(new byte[2] { bytes[i], bytes[i + 1] }, 0));
            }

            return words.ToArray();
        }

        private StoredContext getStoredContext()
        {
            StoredContext storedContext = new StoredContext();

            // Zeroed before marshalling so the checksum covers the image with its crc field at
            // zero.
            storedContext.crc = 0;
            storedContext.OT_WARN_LIMIT = GetCommandWord(0x51, 0);
            storedContext.OT_FAULT_LIMIT = GetCommandWord(0x4F, 0);
            storedContext.FREQUENCY_SWITCH = GetCommandWord(0x33, 0);
            storedContext.MFR_CONFIG_ALL_OBDEREN7182 = GetCommandWord(0xD1, 0);
            storedContext.MFR_USER_DATA_00 = GetCommandWord(0xC9, 0);
            storedContext.MFR_USER_DATA_01 = GetCommandWord(0xCA, 0);
            storedContext.MFR_USER_DATA_02 = GetCommandWord(0xCB, 0);
            storedContext.MFR_USER_DATA_03 = GetCommandWord(0xCC, 0);

            storedContext.WRITE_PROTECT = GetCommandByte(0x10, 0);
            storedContext.OT_FAULT_RESPONSE = GetCommandByte(0x50, 0);
            storedContext.MFR_SYNC_CONFIG_OBDEREN7182 = GetCommandByte(0xF6, 0);
            storedContext.MFR_ADDRESS = GetCommandByte(0xE6, 0);
            storedContext.MFR_ADC_CONTROL_OBDEREN7182 = GetCommandByte(0xD8, 0);
            storedContext.SMBALERT_MASK_TEMPERATURE = GetCommandByte(0x7D, 0);
            storedContext.SMBALERT_MASK_CML = GetCommandByte(0x7E, 0);
            storedContext.MFR_EE_USER_WP = GetCommandByte(0xFC, 0);

            // Page 0 fills channel1 and page 1 fills channel2.
            SetChannelData(0, ref storedContext.channel1);
            SetChannelData(1, ref storedContext.channel2);

            var bytes = getBytes(storedContext);

            // The returned struct carries the CRC, and WordData marshals it again, so the packed
            // words include the checksum.
            storedContext.crc = CRC32_MPEG_2(bytes, bytes.Length);

            return storedContext;
        }

        private void SetChannelData(byte page, ref StoredChannelContext channel)
        {
            channel.VOUT_TRANSITION_RATE = GetCommandWord(0x27, page);
            channel.VIN_ON = GetCommandWord(0x35, page);
            channel.VIN_OFF = GetCommandWord(0x36, page);
            channel.IOUT_OC_WARN_LIMIT = GetCommandWord(0x4A, page);
            channel.VIN_UV_WARN_LIMIT = GetCommandWord(0x58, page);
            channel.IIN_OC_WARN_LIMIT = GetCommandWord(0x5D, page);
            channel.TON_MAX_FAULT_LIMIT = GetCommandWord(0x62, page);
            channel.TOFF_MAX_WARN_LIMIT = GetCommandWord(0x66, page);
            channel.MFR_RETRY_DELAY = GetCommandWord(0xDB, page);
            channel.MFR_RESTART_DELAY = GetCommandWord(0xDC, page);
            channel.MFR_VOUT_DISCHARGE_THRESHOLD = GetCommandWord(0xE4, page);
            channel.MFR_PWM_PHASE_OBDEREN7182 = GetCommandWord(0xF5, page);
            channel.TON_RISE = GetCommandWord(0x61, page);
            channel.TOFF_FALL = GetCommandWord(0x65, page);
            channel.TON_DELAY = GetCommandWord(0x60, page);
            channel.TOFF_DELAY = GetCommandWord(0x64, page);
            channel.MFR_PGOOD_DELAY = GetCommandWord(0xF2, page);
            channel.MFR_NOT_PGOOD_DELAY = GetCommandWord(0xF3, page);
            channel.MFR_FRAULT_PROPAGATE_OBDEREN7182 = GetCommandWord(0xD2, page);
            channel.MFR_CHAN_CONFIG_OBDEREN7182 = GetCommandWord(0xD0, page);
            channel.MFR_PWM_MODE_OBDEREN7182 = GetCommandWord(0xD4, page);

            channel.OPERATION = GetCommandByte(0x01, page);
            // The mask keeps only the low eight bits of the value.
            channel.ZONE_CONFIG = (byte)(GetCommandByte(0x07, page) & 0xFF);
            channel.ON_OFF_CONFIG = GetCommandByte(0x02, page);
            channel.MFR_RAIL_ADDRESS = GetCommandByte(0xFA, page);
            channel.VOUT_OV_FAULT_RESPONSE = GetCommandByte(0x41, page);
            channel.VOUT_UV_FAULT_RESPONSE = GetCommandByte(0x45, page);
            channel.IOUT_OC_FAULT_RESPONSE = GetCommandByte(0x47, page);
            channel.VIN_OV_FAULT_RESPONSE = GetCommandByte(0x56, page);
            channel.TON_MAX_FAULT_RESPONSE = GetCommandByte(0x63, page);
            channel.MFR_FAULT_RESPONSE = GetCommandByte(0xD5, page);
            channel.SMBALERT_MASK_VOUT = GetCommandByte(0x7A, page);
            channel.SMBALERT_MASK_IOUT = GetCommandByte(0x7B, page);
            channel.SMBALERT_MASK_INPUT = GetCommandByte(0x7C, page);
            channel.SMBALERT_MASK_MFR_SPECIFIC = GetCommandByte(0x80, page);

            channel.arrayed_struct_pad = 0;

            // Each 24-bit value is split into a 16-bit upper part and a separate low byte.
            SetTwentyFourBitValues(0x21, page, out channel.VOUT_COMMAND, out channel.VOUT_COMMAND_lsbs);
            SetTwentyFourBitValues(0x24, page, out channel.VOUT_MAX, out channel.VOUT_MAX_lsbs);
            SetTwentyFourBitValues(0x25, page, out channel.VOUT_MARGIN_HIGH, out channel.VOUT_MARGIN_HIGH_lsbs);
            SetTwentyFourBitValues(0x26, page, out channel.VOUT_MARGIN_LOW, out channel.VOUT_MARGIN_LOW_lsbs);
            SetTwentyFourBitValues(0x40, page, out channel.VOUT_OV_FAULT_LIMIT, out channel.VOUT_OV_FAULT_LIMIT_lsbs);
            SetTwentyFourBitValues(0x42, page, out channel.VOUT_OV_WARN_LIMIT, out channel.VOUT_OV_WARN_LIMIT_lsbs);
            SetTwentyFourBitValues(0x43, page, out channel.VOUT_UV_WARN_LIMIT, out channel.VOUT_UV_WARN_LIMIT_lsbs);
            SetTwentyFourBitValues(0x44, page, out channel.VOUT_UV_FAULT_LIMIT, out channel.VOUT_UV_FAULT_LIMIT_lsbs);
        }

        /// <summary>
        /// Reads stored bytes 0 and 1 as the upper 16 bits, with byte 0 high, and byte 2 as the low
        /// byte. On a little-endian host {0x12, 0x34, 0x56} gives msbs 0x1234 and lsb 0x56. With no
        /// entry for the command and page, both outputs are zero.
        /// </summary>
        private void SetTwentyFourBitValues(int commandLocation, byte page, out ushort msbs, out byte lsb)
        {
            if (_twentyFourBitValues.ContainsKey(commandLocation) && _twentyFourBitValues[commandLocation].ContainsKey(page))
            {
                // Bytes are passed swapped so that byte 0 lands in the high half on a
                // little-endian host.
                msbs = BitConverter.ToUInt16(new byte[2] { _twentyFourBitValues[commandLocation][page][1], _twentyFourBitValues[commandLocation][page][0] }, 0);
                lsb = _twentyFourBitValues[commandLocation][page][2];
                return;
            }

            msbs = 0;
            lsb = 0;
        }

        /// <summary>
        /// CRC-32/MPEG-2: polynomial 0x04C11DB7, initial value 0xFFFFFFFF, bits taken most
        /// significant first, no reflection and no final XOR. Reads lengthOfData bytes from the
        /// start of data.
        /// </summary>
        internal static uint CRC32_MPEG_2(byte[] data, int lengthOfData)
        {
            uint crc = 0xFFFFFFFF;
            uint i = 0;
            while (lengthOfData-- != 0)
            {
                // Each byte enters at the top of the register, then eight shifts divide it by the
                // polynomial.
                crc ^= (uint)data[i++] << 24;

                for (uint j = 0; j < 8; j++)
                {
                    // A set top bit would be lost by the shift, so the polynomial is XORed in.
                    if ((crc & 0x80000000) != 0)
                    {
                        crc = (crc << 1) ^ 0x04C11DB7;
                    }
                    else
                    {
                        crc <<= 1;
                    }
                }
            }
            return crc;
        }
    }
}
