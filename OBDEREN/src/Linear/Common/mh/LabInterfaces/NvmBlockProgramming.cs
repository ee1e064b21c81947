/*
 * Reads and programs a block of 16-bit words in a device's nonvolatile memory through an SMBus
 * master. One constructor wraps words already in hand. The other runs an unlock sequence and then
 * reads a packing code, a word count and that many data words from the device. ProgramBlock
 * unlocks for writing, sends one byte to 0xBE, unlocks again and writes the data words to 0xBF.
 * Most bus accesses are preceded by WaitForNotBusy, and each public operation rewraps any failure
 * in an ApplicationException.
 */
using System;
using System.Runtime.CompilerServices;
using Linear.common.mh.LabInterfaces;

#nullable enable

namespace Linear.common.mh.LabInterfaces;

public class NvmBlockProgramming
{
    /// <summary>
    /// Unlock bytes written to 0xBD by the unlock helpers. Byte 0 is always sent and byte 1 only
    /// when all is true. Then one SET or CLR variant is sent, chosen by all and pecRequired; with
    /// all set, reading uses the RALL pair and writing uses the ALL pair.
    /// </summary>
    public const byte EE_UNLOCK_BYTE_0 = 0x2B;
    public const byte EE_UNLOCK_BYTE_1 = 0x91;
    public const byte EE_UNLOCK_BYTE_CLR_PEC_REQUIRED_USER = 0xD4;
    public const byte EE_UNLOCK_BYTE_SET_PEC_REQUIRED_USER = 0xD5;
    public const byte EE_UNLOCK_BYTE_CLR_PEC_REQUIRED_RALL = 0xE4;
    public const byte EE_UNLOCK_BYTE_SET_PEC_REQUIRED_RALL = 0xE5;
    public const byte EE_UNLOCK_BYTE_CLR_PEC_REQUIRED_ALL  = 0xF4;
    public const byte EE_UNLOCK_BYTE_SET_PEC_REQUIRED_ALL  = 0xF5;

    private ushort packingCode;
    /// <summary>
    /// Readonly fixes only the reference: Data hands out this same array, so a caller's edits
    /// change what ProgramBlock writes.
    /// </summary>
    private readonly ushort[] data;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public NvmBlockProgramming(ushort packingCode, ushort[] data)
    {
        this.packingCode = packingCode;
        if (data == null)
            throw new ArgumentNullException("data");
        // Null and lengths above 32767 are rejected, so a 32767-word array is accepted and a
        // 32768-word array throws.
        if (data.Length > 32767)
            throw new ArgumentOutOfRangeException("data", "Data length too long");
        this.data = data;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public NvmBlockProgramming(ISMBusMaster2p0 master, int deviceAddress, bool all, bool pecRequired)
    {
        try
        {
            // This code only ever switches PEC on, never off.
            if (pecRequired)
                master.PecEnabled = true;

            master.WriteByte(deviceAddress, 0, 0);
            UnlockForReading(master, deviceAddress, all, pecRequired);

            WaitForNotBusy(master, deviceAddress);
            packingCode = master.ReadWord(deviceAddress, 0xBF);

            WaitForNotBusy(master, deviceAddress);
            // The device returns the packing code first, then the word count, then the words, all
            // read from 0xBF; for example, a count of 3 means five word reads in total.
            var length = master.ReadWord(deviceAddress, 0xBF);

            data = new ushort[length];

            for (var i = 0; i < length; ++i)
            {
                WaitForNotBusy(master, deviceAddress);
                data[i] = master.ReadWord(deviceAddress, 0xBF);
            }
        }
        catch (Exception err)
        {
            // UnlockForReading already wraps its own failures, so its lock error ends up two
            // InnerException levels below this exception.
            throw new ApplicationException("Fault reading EEPROM block", err);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void UnlockForReading(ISMBusMaster2p0 master, int deviceAddress, bool all, bool pecRequired)
    {
        try
        {
            WaitForNotBusy(master, deviceAddress);
            master.WriteByte(deviceAddress, 0, 0);

            WaitForNotBusy(master, deviceAddress);
            master.WriteByte(deviceAddress, 0xBD, EE_UNLOCK_BYTE_0);

            if (all)
            {
                WaitForNotBusy(master, deviceAddress);
                master.WriteByte(deviceAddress, 0xBD, EE_UNLOCK_BYTE_1);

                WaitForNotBusy(master, deviceAddress);
                master.WriteByte(deviceAddress, 0xBD, pecRequired
                    ? EE_UNLOCK_BYTE_SET_PEC_REQUIRED_RALL
                    : EE_UNLOCK_BYTE_CLR_PEC_REQUIRED_RALL);
            }
            else
            {
                WaitForNotBusy(master, deviceAddress);
                master.WriteByte(deviceAddress, 0xBD, pecRequired
                    ? EE_UNLOCK_BYTE_SET_PEC_REQUIRED_USER
                    : EE_UNLOCK_BYTE_CLR_PEC_REQUIRED_USER);
            }

            WaitForNotBusy(master, deviceAddress);
            // A zero read back from 0xBD means the unlock did not take; this throw is caught just
            // below and rewrapped.
            if (master.ReadByte(deviceAddress, 0xBD) == 0)
                throw new ApplicationException("Error acquiring EEPROM lock");
        }
        catch (Exception err)
        {
            throw new ApplicationException("Fault unlocking EEPROM", err);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void UnlockForWriting(ISMBusMaster2p0 master, int deviceAddress, bool all, bool pecRequired)
    {
        try
        {
            WaitForNotBusy(master, deviceAddress);
            master.WriteByte(deviceAddress, 0, 0);

            WaitForNotBusy(master, deviceAddress);
            master.WriteByte(deviceAddress, 0xBD, EE_UNLOCK_BYTE_0);

            if (all)
            {
                WaitForNotBusy(master, deviceAddress);
                master.WriteByte(deviceAddress, 0xBD, EE_UNLOCK_BYTE_1);

                WaitForNotBusy(master, deviceAddress);
                master.WriteByte(deviceAddress, 0xBD, pecRequired
                                 ? EE_UNLOCK_BYTE_SET_PEC_REQUIRED_ALL
                                 : EE_UNLOCK_BYTE_CLR_PEC_REQUIRED_ALL);
            }
            else
            {
                WaitForNotBusy(master, deviceAddress);
                master.WriteByte(deviceAddress,
                                 0xBD,
                                 pecRequired
                                     ? EE_UNLOCK_BYTE_SET_PEC_REQUIRED_USER
                                     : EE_UNLOCK_BYTE_CLR_PEC_REQUIRED_USER);
            }

            WaitForNotBusy(master, deviceAddress);
            if (master.ReadByte(deviceAddress, 0xBD) == 0)
                throw new ApplicationException("Error acquiring EEPROM write lock");
        }
        catch (Exception err)
        {
            throw new ApplicationException("Fault unlocking EEPROM", err);
        }
    }

    /// <summary>
    /// Returns only after a read of 0xEF has bit 0x40 set; for example, 0x40 or 0xC0 ends the wait,
    /// while 0x3F keeps polling.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void WaitForNotBusy(ISMBusMaster2p0 master, int deviceAddress)
    {
        do
        {
        }
        while ((master.ReadByte(deviceAddress, 0xEF) & 0x40) == 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ProgramBlock(ISMBusMaster2p0 master, int deviceAddress, bool all, bool pecRequired)
    {
        try
        {
            if (pecRequired)
                master.PecEnabled = true;

            // The unlock runs twice, once on each side of the 0xBE write, before any data word
            // goes out; with an empty Data array only this unlock traffic happens.
            UnlockForWriting(master, deviceAddress, all, pecRequired);

            WaitForNotBusy(master, deviceAddress);
            master.WriteByte(deviceAddress, 0xBE, 0x2B);

            WaitForNotBusy(master, deviceAddress);
            UnlockForWriting(master, deviceAddress, all, pecRequired);

            // Only the Data words are sent; the packing code and count that the reading
            // constructor reads first are not written here.
            for (var i = 0; i < data.Length; ++i)
            {
                WaitForNotBusy(master, deviceAddress);
                master.WriteWord(deviceAddress, 0xBF, data[i]);
            }
        }
        catch (Exception err)
        {
            throw new ApplicationException("Fault programming EEPROM", err);
        }
    }

    public ushort[] Data
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return data; }
    }

    public ushort PackingCode
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get { return packingCode; }
        [MethodImpl(MethodImplOptions.NoInlining)] set { packingCode = value; }
    }
}
