using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Linear.Common.ObderenPackingLibrary
{
  /// <summary>
  /// Holds each command's value per page as a ushort, keyed by command code and then by page 0 to
  /// NPages-1.
  /// </summary>
  public abstract partial class PackingLibraryCommonBase
  {
    #region Data Structures
    /// <summary>
    /// number of pages for this packing library
    /// </summary>
    protected readonly int _numPages;
    /// <summary>
    /// Outer key is the command code, and inner key is the page number. One-byte commands use only
    /// the low byte of the value.
    /// </summary>
    protected SortedDictionary<int, SortedDictionary<int, ushort>> _commandData;
    protected bool _justInit;

    /// <summary>
    /// This is the packing code used to define the NVM data packing algorithm. Note this member variable and its public accessor PackingCode have been moved
    /// from the derived Packing Libraries as the Conversion library needs to be able to test for this..
    /// </summary>
    private readonly ushort _packingCode;

    /// <summary>
    /// Use to inhibit change to commands by client
    /// </summary>
    protected byte _privateInit;

    #endregion

    #region INVMData Members
    public abstract ushort[] WordData { get; }
    #endregion

    /// <summary>
    /// Constructor, builds data structure tied to the device.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected PackingLibraryCommonBase(int nPages, ushort packingCode, bool justInit, byte privateInit)
    {
            _commandData = new SortedDictionary<int, SortedDictionary<int, ushort>>();
            _numPages = nPages;
            _packingCode = packingCode;
            _justInit = justInit;
            _privateInit = privateInit;
        }

    public int NPages
    {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
      { return _numPages; }
    }

    public ushort PackingCode
    {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get
            {
                return _packingCode;
            }
    }


    #region IPMBusDeviceCommandInformation Members
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool CommandDefined(int commandLocation)
    {
      return _commandData.ContainsKey(commandLocation);
    }

    /// <summary>
    /// Gets the value (byte) of the command internally stored at the command code specified by commandLocation. Command
    /// code must be for a 1 byte command. Assumes page is zero.
    /// </summary>
    /// <param name="commandLocation">command code</param>
    /// <returns>byte of indexed command</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte GetCommandByte(int commandLocation)
    {
      // Reads page 0 only.
      return GetCommandByte(commandLocation, 0);
    }

    /// <summary>
    /// Gets the byte value of a command code for the specified page. Command (method) name may be non-intuitive
    /// but comforms to the original template method named "get_command_byte(commandLocation, page)" in the
    /// new Compiled File XML file.
    /// </summary>
    /// <param name="commandLocation">command code of interest</param>
    /// <param name="page">page</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte GetCommandByte(int commandLocation, byte page)
    {
      // The cast keeps only the low byte, so a stored 0x1234 reads back as 0x34. An unknown
      // command code throws KeyNotFoundException.
      return (byte)_commandData[commandLocation][page];
    }

    /// <summary>
    /// Gets the value (ushort) of the command internally stored at the command code specified by commandLocation. Command
    /// code must be for a 2 byte command. Assumes page is zero.
    /// </summary>
    /// <param name="commandLocation">command code</param>
    /// <returns>word of indexed command</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ushort GetCommandWord(int commandLocation)
    {
      return GetCommandWord(commandLocation, 0);
    }
    /// <summary>
    /// Gets the ushort value of a command code for the specified page from the object's internal data structure
    /// </summary>
    /// <param name="commandLocation">command code of interest</param>
    /// <param name="page">page</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ushort GetCommandWord(int commandLocation, byte page)
    {
      // Throws KeyNotFoundException for an unknown command code or a page that was never created.
      return _commandData[commandLocation][page];
    }

    /// <summary>
    /// Sets the value (byte) of the command internally stored at the command code specified by commandLocation. Command
    /// code must be for a 1 byte command. Assumes page is zero.
    /// </summary>
    /// <param name="commandLocation">command code</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetCommandByte(int commandLocation, byte data)
    {
      SetCommandByte(commandLocation, 0, data);
    }
    /// <summary>
    /// Sets the byte value of a command code for the specified page
    /// </summary>
    /// <param name="commandLocation">command code of interest</param>
    /// <param name="page">page</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetCommandByte(int commandLocation, byte page, byte data)
    {
            Trace.WriteLine(string.Format("Writing Command {0} with data {1} on page {2}", commandLocation, data, page));
      // An unknown command code throws. An unknown page is added as a new entry instead of
      // throwing, because the inner dictionary indexer inserts on set.
      _commandData[commandLocation][page] = data;
    }

    /// <summary>
    /// Sets the value (ushort) of the command internally stored at the command code specified by commandLocation. Command
    /// code must be for a 2 byte command. Assumes page is zero.
    /// </summary>
    /// <param name="commandLocation">command code</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetCommandWord(int commandLocation, ushort data)
    {
      SetCommandWord(commandLocation, 0, data);
    }
    /// <summary>
    /// Sets the ushort value of a command code for the specified page
    /// </summary>
    /// <param name="commandLocation">command code of interest</param>
    /// <param name="page">page</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetCommandWord(int commandLocation, byte page, ushort data)
    {
            Trace.WriteLine(string.Format("Writing Command {0} with data {1} on page {2}", commandLocation, data, page));
            // Same rule as SetCommandByte: the command must exist, while a new page key is
            // inserted.
            _commandData[commandLocation][page] = data;
    }
    #endregion

    #region private methods
    /// <summary>
    /// Copies the marshalled layout of the struct, not its managed field order. The unmanaged
    /// buffer is freed before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static byte[] getBytes<T>(T structToConvert) where T:struct
    {
        int size = Marshal.SizeOf(structToConvert);
        byte[] arr = new byte[size];
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(structToConvert, ptr, false);
        Marshal.Copy(ptr, arr, 0, size);
        Marshal.FreeHGlobal(ptr);
        return arr;
    }

    /// <summary>
    /// Pairs bytes into words. With reverseBytes, bytes[i] is the low byte on little-endian hosts,
    /// so 0x12,0x34 gives 0x3412; without it, the same pair gives 0x1234.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected static ushort[] getShorts<T>(T structToConvert, bool reverseBytes) where T:struct
    {
        byte[] bytes = getBytes(structToConvert);
        List<ushort> words = new List<ushort>();
        for (int i = 0; i < bytes.Length; i += 2)
        {
            if (reverseBytes)
                words.Add(BitConverter.ToUInt16(new byte[] { bytes[i], bytes[i + 1] }, 0));
            else
                words.Add(BitConverter.ToUInt16(new byte[] { bytes[i + 1], bytes[i] }, 0));
            
        }
        return words.ToArray();
    }
    #endregion
  }
}
