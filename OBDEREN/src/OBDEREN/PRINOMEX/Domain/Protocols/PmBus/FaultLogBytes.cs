using System;
using System.Runtime.InteropServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Lays the raw MFR_FAULT_LOG bytes over the sequential fault log structs: a preamble at the
    /// start and as many whole loop records as follow it. Bytes missing at the end read as zero.
    /// </summary>
    internal static class FaultLogBytes
    {
        public static T Read<T>(byte[] data, int offset) where T : struct
        {
            byte[] record = slice(data, offset, Marshal.SizeOf(typeof(T)));
            GCHandle pinned = GCHandle.Alloc(record, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(pinned.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                pinned.Free();
            }
        }

        public static T[] ReadAll<T>(byte[] data, int offset) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            int count = Math.Max(0, (data.Length - offset) / size);
            T[] records = new T[count];
            for (int i = 0; i < count; i++)
                records[i] = Read<T>(data, offset + i * size);
            return records;
        }

        // Marshal refuses generic structs (the 297x records and their items), so those are copied
        // as they lie.
        public static unsafe T ReadUnmanaged<T>(byte[] data, int offset) where T : unmanaged
        {
            byte[] record = slice(data, offset, sizeof(T));
            fixed (byte* p = record)
            {
                return *(T*)p;
            }
        }

        public static unsafe T[] ReadAllUnmanaged<T>(byte[] data, int offset) where T : unmanaged
        {
            int size = sizeof(T);
            int count = Math.Max(0, (data.Length - offset) / size);
            T[] records = new T[count];
            for (int i = 0; i < count; i++)
                records[i] = ReadUnmanaged<T>(data, offset + i * size);
            return records;
        }

        public static int SizeOf<T>() where T : struct
        {
            return Marshal.SizeOf(typeof(T));
        }

        public static unsafe int SizeOfUnmanaged<T>() where T : unmanaged
        {
            return sizeof(T);
        }

        private static byte[] slice(byte[] data, int offset, int size)
        {
            byte[] record = new byte[size];
            if (offset < data.Length)
                Array.Copy(data, offset, record, 0, Math.Min(size, data.Length - offset));
            return record;
        }
    }
}
