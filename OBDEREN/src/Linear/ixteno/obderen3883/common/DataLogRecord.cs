//
// TITLE:    ixteno.obderen3883/common/DataLogRecord.cs
// VERSION:  17-05-15
// PURPOSE:  class DataLogRecord and two contained classes.
//

using System;

using Linear.common.mh.LabInterfaces;

namespace Linear.ixteno.obderen3883.common
   {
   /// <summary>
   /// Class DataLogRecord and two contained classes.
   /// Use MyBytes only because the block read from the device does not have
   /// the last two bytes Cyclic Redundancy Check (CRC).
   /// As a DataLogEvent for class ByTheEventMode, bytes 12 hex to 19 hex is
   /// the I2C Address, '00' hex.
   /// as a DataLogEvent for class RealTimeMode, Bytes 13 Hex to 20 Hex are
   /// the ByteCount, '37' hex, followed by 54 SMBus DataBytes.
   ///
   /// Using the following fields in the DataLogRecord object you can change
   /// how data is represented in FormattedData:
   /// FormatLinear16, format specifier for Linear16 data
   /// FormatLinear11S, format specifier for Linear11Signed data
   /// VoutMode, value used to cast Linear16 data.
   ///
   /// Class DataLogRecord, begin.
   /// </summary>
   public class DataLogRecord : IDataLog, IDataLogEntry
      {
      /// <summary>
      /// The constant NEvents reports the number of elements in the "events"
      /// array being formatted
      /// </summary>
      public const int NEvents = 6;
      /// <summary>
      /// The constant My Length is
      /// 27 bytes for the Header, and
      /// 6 * 20 = 120 bytes for the events
      /// </summary>
      public const int MyLength = 147;

      /// <summary>
      /// Exponent applied by GetLinear16 and SetLinear16; the VoutMode setter keeps it within -16
      /// to +15, but these constructors assign -12 directly.
      /// </summary>
      private int voutMode;
      private string formatLinear16;
      private string formatLinear11S;

      /// <summary>
      /// Stays null until Initializer succeeds; Header and GetNthEvent test it to tell an empty
      /// record from a loaded one.
      /// </summary>
      private DataLogHeader header;
      private readonly DataLogEvent[] events;

      /// <summary>
      /// Create an instance of an empty DataLogRecord object.
      /// </summary>
      public DataLogRecord()
         {
         voutMode = -12;
         formatLinear16 = "X4";
         formatLinear11S = "F3";
         // The slots are allocated here but stay null until Initializer fills them, so
         // FormattedData and MyBytes need a loaded record first.
         events = new DataLogEvent[NEvents];
         header = null;
         }

      /// <summary>
      /// Create a DataLogRecord from a valid byte array, otherwise throw an
      /// exception.
      /// </summary>
      /// <exception cref="ArgumentNullException">
      /// When entireDataLog is a null parameter.
      /// </exception>
      /// <exception cref="ArgumentException">
      /// When entireDataLog is not the expected length.
      /// </exception>
      public DataLogRecord(byte[] entireDataLog)
         {
         voutMode = -12;
         formatLinear16 = "X4";
         formatLinear11S = "F3";
         events = new DataLogEvent[NEvents];
         // Field defaults are set before Initializer because the header and event constructors
         // receive this object and may read VoutMode and the format strings while decoding.
         Initializer(entireDataLog);
         }   // end of the DataLogRecord overloaded constructor

      /// <summary>
      /// Loads the contents of an entireDataLog byte array into this
      /// object, or throws an exception.
      /// </summary>
      /// <param name="entireDataLog">
      /// byte array retrieved from the device, containing at least all of
      /// the fields for the DataLogRecord.
      /// </param>
      /// <exception cref="ArgumentException">
      /// When entireDataLog does not contain MyLength bytes.
      /// </exception>
      /// <exception cref="ArgumentNullException">
      /// When entireDataLog is null.
      /// </exception>
      public void Initializer(byte[] entireDataLog)
         {
         if (entireDataLog == null)
            {
            throw new ArgumentNullException(
                  "entireDataLog");
            }
         // Only exactly 147 bytes are accepted, with no trailing CRC bytes, so every fixed offset
         // used by the header and events stays in range.
         if (entireDataLog.Length != MyLength)
            {
            throw new ArgumentException(
                  "DataLogRecord.Initializer: entireDataLog.Length is not equal to MyLength",
                  "entireDataLog");
            }
         // The header is built before the events; if an event constructor throws, the header and
         // any earlier events are left in place from this call.
         header = new DataLogHeader(this, entireDataLog);
         for (int counter = 0; counter < NEvents; counter++)
            {
            // The counter lets each event find its own 20-byte slice after the 27-byte header, at
            // offset 27 + 20 * counter, so event 2 starts at byte 67.
            events[counter] = new DataLogEvent (this, entireDataLog, counter);
            }
         }   // end of method Initializer

      #region Implementing the IDataLog interface

      /// <summary>
      /// Prepares an array of strings. Each string contains data nicely
      /// formatted: first the header, then each of the events.
      /// </summary>
      public string[] FormattedData
         {
         get
            {
            // Every event is assumed to produce as many lines as event 0; a longer event would
            // overflow this array during Array.Copy.
            string[] temporary = new string[
                  header.FormattedData.Length
                  + events[0].FormattedData.Length * NEvents];
            int position = 0;

            Array.Copy(
                  header.FormattedData, 0,
                  temporary, position,
                  header.FormattedData.Length);
            position += header.FormattedData.Length;

            for (int counter = 0; counter < NEvents; counter++)
               {
               Array.Copy(
                     events[counter].FormattedData, 0,
                     temporary, position,
                     events[counter].FormattedData.Length);
               position += events[counter].FormattedData.Length;
               }

            return temporary;
            }
         }

      /// <summary>
      /// Read-only byte array, 147, as retrieved from the SMBus.
      /// Bytes 0 to 26 are the DataLogHeader,
      /// Bytes 27 to 146 are 6 DataLogEvents each containing 20 bytes.
      /// Both the DataLogHeader and DataLogEvent objects also know how to
      /// store bytes into the member MyBytes array.
      /// </summary>
      public byte[] MyBytes
         {
         get
            {
            byte[] temporary = new byte[MyLength];
            int position = 0;

            // The lengths 27 and 20 are fixed here, so they must match the header and event
            // layouts and still total MyLength (27 + 6 * 20 = 147).
            Array.Copy(
                  header.MyBytes, 0,
                  temporary, position,
                  27);
            position += 27;

            for (int counter = 0; counter < NEvents; counter++)
               {
               Array.Copy(
                     events[counter].MyBytes, 0,
                     temporary, position,
                     20);
               position += 20;
               }

            return temporary;
            }
         }

      /// <summary>
      /// Implement read-only IDataLogEntry header.
      /// </summary>
      public IDataLogEntry Header
         {
         get
            {
            if (header == null)
               {
               // The test reads only the header, so a record built with the empty constructor
               // throws here instead of returning null.
               throw new ApplicationException(
                     "DataLogRecord.Header: no Header information is available");
               }
            return header;
            }
         }

      /// <summary>
      /// DataLogEvents can store their own information in MyBytes.
      /// Here, return DataLogEvent as an IDataLogEntry interface.
      /// </summary>
      public IDataLogEntry GetNthEvent(int nthEvent)
         {
         if (header == null)
            {
            throw new ApplicationException(
                  "DataLogRecord.Header: no Header information is available");
            }
         // Valid indexes are 0 to NEvents - 1, which is 0 to 5.
         if (nthEvent < 0)
            {
            throw new ArgumentOutOfRangeException(
                  "DataLogRecord.GetNthEvent: nthEvent",
                  "DataLogRecord.GetNthEvent: nthEvent must be positive or zero");
            }
         else if (nthEvent >= NEvents)
            {
            throw new ArgumentOutOfRangeException(
                  "DataLogRecord.GetNthEvent: nthEvent",
                  "DataLogRecord.GetNthEvent: nthEvent must be less than " + NEvents.ToString());
            }

         return events[nthEvent];
         }

      #endregion
      #region No Interface, helper methods

      /// <summary>
      /// create a format string used to format the first Linear16 variable with
      /// the requested string.
      /// </summary>
      /// <param name="baseFormat">
      /// the user's format specifier
      /// </param>
      /// <returns>
      /// the format string with the format specifier
      /// </returns>
      internal static string CreateOneFormatter(string baseFormat)
         {
         // The nine tab-separated VALUE columns come first and the value sits in the tenth column;
         // the doubled braces leave a literal placeholder, so "F3" gives "{0:F3}".
         return
              "VALUE\tVALUE\tVALUE\tVALUE\tVALUE\tVALUE\tVALUE\tVALUE\tVALUE\t"
             + string.Format("{{0:{0}}}", baseFormat)
             + "\r\n\r\n";
         }   // end of method CreateOneFormatter

      /// <summary>
      /// create a format string used to format the Linear16 variable and the
      /// Linear11Signed variable with the requested string.
      /// </summary>
      /// <param name="baseFormat">
      /// the user's format specifier
      /// </param>
      /// <returns>
      /// the format string with the format specifiers
      /// </returns>
      internal static string CreateTwoFormatters(string baseFormat)
         {
         // The same layout with a second column: index 0 gets the first value and index 1 the
         // second, each formatted with the same specifier.
         return
              "VALUE\tVALUE\tVALUE\tVALUE\tVALUE\tVALUE\tVALUE\tVALUE\tVALUE\t"
             + string.Format("{{0:{0}}}", baseFormat)
             + "\t"
             + string.Format("{{1:{0}}}", baseFormat)
             + "\r\n\r\n";
         }   // end of method CreateTwoFormatters

      /// <summary>
      /// reference: "Data Conversions", on LorveRia's help, part of the
      /// PMBusDeviceTools.pdf document
      /// </summary>
      internal static double GetLinear11S(ushort value)
         {
         Linear11Signed datum = new Linear.common.mh.LabInterfaces.Linear11Signed(value);
         return datum.DoubleValue;
         }   // end of method GetLinear11S

      /// <summary>
      /// reference: "Data Conversions", on LorveRia's help, part of the
      /// PMBusDeviceTools.pdf document
      /// </summary>
      internal static ushort SetLinear11S(double value)
         {
         Linear11Signed datum = new Linear.common.mh.LabInterfaces.Linear11Signed(value);
         // The cast to ushort keeps the 16-bit register pattern that the device stores.
         return (ushort)datum.RAW;
         }   // end of method SetLinear11S

      /// <summary>
      /// reference: "Data Conversions", on LorveRia's help, part of the
      /// PMBusDeviceTools.pdf document
      /// </summary>
      internal double GetLinear16(ushort value)
         {
         // The mantissa is unsigned and scaled by 2^VoutMode; with the default -12, 0x1000 (4096)
         // gives 1.0 and 0xFFFF gives about 15.9998.
         return value * Math.Pow(2, VoutMode);
         }   // end of method GetLinear16

      /// <summary>
      /// reference: "Data Conversions", on LorveRia's help, part of the
      /// PMBusDeviceTools.pdf document
      /// </summary>
      internal ushort SetLinear16(double value)
         {
         // Negative values and values above 65535 after scaling are rejected before the cast, so
         // they cannot wrap around.
         double deScale = value / Math.Pow(2, VoutMode);
         if (deScale < 0)
            {
            throw new ArgumentOutOfRangeException(
                  "value",
                  "DataLogRecord.SetLinear16: value must be positive or zero.");
            }
         else if (deScale > UInt16.MaxValue)
            {
            throw new ArgumentOutOfRangeException(
                  "value",
                  string.Format(
                     "DataLogRecord.SetLinear16: value must be less than {0}",
                     UInt16.MaxValue * Math.Pow(2, VoutMode)));
            }
         else
            {
            // The cast truncates toward zero, so with VoutMode -12 the value 1.00005 becomes 4096
            // and the fraction is lost.
            return (ushort)deScale;
            }
         }   // end of method SetLinear16
      // end of methods SetLinear16 and GetLinear16

      /// <summary>
      /// Using the entireDataLog array, capture two bytes, format a ushort
      /// </summary>
      internal static ushort FromPosition(byte[] entireDataLog, int position)
         {
         // Big-endian read, high byte first, so the bytes 0x12 and 0x34 give 0x1234; the caller
         // must guarantee that position + 1 is inside the array.
         return (ushort)(0
               | (ushort)(entireDataLog[position] << 8)
               | entireDataLog[position + 1]);
         }   //end of method FromPosition

      /// <summary>
      /// Convert the ushort value this into an array of bytes, high byte first
      /// </summary>
      internal static byte[] ToBytes(ushort value)
         {
         byte[] temporary = new byte[2];
         // This is the inverse of FromPosition, so ToBytes(0x1234) gives { 0x12, 0x34 }.
         temporary[0] = (byte)((value >> 8) & 0xFF);
         temporary[1] = (byte)((value >> 0) & 0xFF);
         return temporary;
         }   // end of method ToBytes

      #endregion
      #region Properties unique to this class

      /// <summary>
      /// Format specifier for Linear16 values.
      /// </summary>
      public string FormatLinear16
         {
         get { return formatLinear16; }
         // The value is not validated, so an invalid specifier only fails later with a
         // FormatException when the data is formatted.
         set { formatLinear16 = value; }
         }

      /// <summary>
      /// Format specifier for Linear11Signed values.
      /// </summary>
      public string FormatLinear11S
         {
         get { return formatLinear11S; }
         set { formatLinear11S = value; }
         }

      /// <summary>
      /// Either fetch the VOUT_MODE, or retrieve the modified VOUT_MODE.
      /// Must be followed by Linear16 data, legal values are -16 to +15
      /// inclusive.
      /// </summary>
      public int VoutMode
         {
         get { return voutMode; }
         set
            {
            // The range -16 to +15 is the range of a 5-bit two's complement exponent.
            if (value > 15)
               {
               throw new ArgumentOutOfRangeException(
                     "value",
                     "DataLogRecord.VoutMode: value cannot be greater than 15");
               }
            else if (value < -16)
               {
               throw new ArgumentOutOfRangeException(
                     "value",
                     "DataLogRecord.VoutMode: value cannot be less than -16");
               }
            // Already formatted text is not rebuilt here; the new exponent only affects
            // conversions made afterwards.
            voutMode = value;
            }
         }

      #endregion
      } // end of the DataLogRecord class
   } // end of namespace
