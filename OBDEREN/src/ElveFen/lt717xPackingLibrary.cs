using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Linear.Common.ObderenPackingLibrary;

namespace ElveFen
{
    /// <summary>
    /// Packs the one page of an LT7170/7171/7172/7173 into Lt717xStoredContext, with the same
    /// CRC-32/MPEG-2 over the image as Lt7182SPackingLibrary.
    /// </summary>
    public class Lt717xPackingLibrary : Lt71xxPackingLibraryBase
    {
        public Lt717xPackingLibrary(SortedDictionary<int, CommandInfo> commandInfos, ushort packingCode, bool justInit, byte privateInit)
            : base(commandInfos, 1, packingCode, justInit, privateInit)
        {
        }

        protected override ushort[] getShorts()
        {
            var bytes = getBytes(getStoredContext());

            List<ushort> words = new List<ushort>();
            for (int i = 0; i < bytes.Length; i += 2)
            {
                words.Add(BitConverter.ToUInt16(new byte[2] { bytes[i], i + 1 < bytes.Length ? bytes[i + 1] : (byte)0 }, 0));
            }
            return words.ToArray();
        }

        private Lt717xStoredContext getStoredContext()
        {
            Lt717xStoredContext c = new Lt717xStoredContext();
            c.CRC = 0;

            c.OPERATION = GetCommandByte(0x01);
            c.ON_OFF_CONFIG = GetCommandByte(0x02);
            c.WRITE_ZONE = GetCommandByte(0x07);
            c.WRITE_PROTECT = GetCommandByte(0x10);
            c.VOUT_COMMAND = GetCommandWord(0x21);
            c.VOUT_MAX = GetCommandWord(0x24);
            c.VOUT_MARGIN_HIGH = GetCommandWord(0x25);
            c.VOUT_MARGIN_LOW = GetCommandWord(0x26);

            c.VOUT_TRANSITION_RATE = GetCommandWord(0x27);
            ushort frequency = GetCommandWord(0x33);
            c.FREQUENCY_SWITCH_LOW_BYTE = (byte)(frequency & 0xFF);
            c.FREQUENCY_SWITCH_HIGH_BYTE = (byte)(frequency >> 8);
            c.VIN_ON = GetCommandWord(0x35);
            c.VIN_OFF = GetCommandWord(0x36);

            c.IOUT_CAL_OFFSET = GetCommandWord(0x39);
            c.VOUT_OV_FAULT_LIMIT = GetCommandWord(0x40);
            c.VOUT_OV_FAULT_RESPONSE = GetCommandByte(0x41);
            c.VOUT_OV_WARN_LIMIT = GetCommandWord(0x42);
            c.VOUT_UV_WARN_LIMIT = GetCommandWord(0x43);
            c.VOUT_UV_FAULT_LIMIT = GetCommandWord(0x44);

            c.VOUT_UV_FAULT_RESPONSE = GetCommandByte(0x45);
            c.IOUT_OC_FAULT_RESPONSE = GetCommandByte(0x47);
            c.IOUT_OC_WARN_LIMIT = GetCommandWord(0x4A);
            c.OT_FAULT_LIMIT = GetCommandWord(0x4F);
            c.OT_FAULT_RESPONSE = GetCommandByte(0x50);
            c.OT_WARN_LIMIT = GetCommandWord(0x51);

            c.VIN_OV_FAULT_RESPONSE = GetCommandByte(0x56);
            c.VIN_UV_WARN_LIMIT = GetCommandWord(0x58);
            c.TON_DELAY = GetCommandWord(0x60);
            c.TON_RISE = GetCommandWord(0x61);
            c.TON_MAX_FAULT_LIMIT = GetCommandWord(0x62);
            c.TON_MAX_FAULT_RESPONSE = GetCommandByte(0x63);
            c.TOFF_DELAY = GetCommandWord(0x64);

            c.TOFF_FALL = GetCommandWord(0x65);
            c.TOFF_MAX_WARN_LIMIT = GetCommandWord(0x66);
            c.MFR_USER_DATA_00 = GetCommandWord(0xC9);
            c.MFR_USER_DATA_01 = GetCommandWord(0xCA);
            c.MFR_CHAN_CONFIG_LT7171 = GetCommandWord(0xD0);
            c.MFR_CONFIG_ALL_LT7171 = GetCommandByte(0xD1);
            c.MFR_FAULT_PROPAGATE_LT7182 = GetCommandWord(0xD2);

            c.MFR_PWM_MODE_LT7171 = GetCommandWord(0xD4);
            c.MFR_FAULT_RESPONSE = GetCommandByte(0xD5);
            c.MFR_ADC_CONTROL = GetCommandByte(0xD8);
            c.MFR_RETRY_DELAY = GetCommandWord(0xDB);
            c.MFR_DISCHARGE_THRESHOLD = GetCommandWord(0xE4);
            c.MFR_ADDRESS = GetCommandByte(0xE6);
            c.MFR_PGOOD_DELAY = GetCommandWord(0xF2);

            ushort notPgoodDelay = GetCommandWord(0xF3);
            c.MFR_NOT_PGOOD_DELAY_LOW_BYTE = (byte)(notPgoodDelay & 0xFF);
            c.MFR_NOT_PGOOD_DELAY_HIGH_BYTE = (byte)(notPgoodDelay >> 8);
            c.MFR_PWM_PHASE_LT7171 = GetCommandByte(0xF5);
            c.MFR_SYNC_CONFIG_LT7171 = GetCommandByte(0xF6);
            c.MFR_RAIL_ADDRESS = GetCommandByte(0xFA);
            c.MFR_NVM_USER_WP = GetCommandByte(0xFC);
            c.SMBALERT_MASK_UNPAGED = GetCommandWord(0x1B);
            c.SMBALERT_MASK_PAGED = GetCommandWord(0x1B);

            // As in Lt7182SPackingLibrary: the CRC covers the image with CRC = 0.
            var bytes = getBytes(c);
            c.CRC = Lt7182SPackingLibrary.CRC32_MPEG_2(bytes, bytes.Length);
            return c;
        }
    }
}
