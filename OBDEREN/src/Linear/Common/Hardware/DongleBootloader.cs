using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Linear.Common.Hardware.Ftd;

namespace Linear.Common.Hardware
{
	public class DongleBootloader
	{
		#region Variables

		private static readonly Version _emptyVersion = new Version(255, 255);
		private static readonly Version _zeroVersion = new Version(0, 0);

		#endregion Variables

		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DongleBootloader()
		{
		}

		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// Programs a hexfile into the dongle.  Note that basic eeprom settings and bit banging are set so do not reuse the device in your application unless you re-open and re-characterize it.
		/// </summary>
		/// <param name="filename">path/filename to the Hex file to program in</param>
		/// <param name="dongle">the DC590 device</param>
		/// <param name="newVersion">The version expected after successful programming.</param>
		/// <example>
		/// Example code:
		/// <code>
		/// var b = new DongleBootloader();
		/// var dongle = new Dc590Device();
		/// try
		/// {
		///   dongle.Connect();
		///   b.BootloadHexFile(@"h:\dc590_nov27final.hex", dongle, new Version(2, 0));
		/// }
		/// catch(Exception ex)
		/// {
		///   System.Console.WriteLine("Can't bootload, exception: {0}", ex.Message );
		/// }
		/// </code>
		/// </example>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void BootloadHexFile(string filename, Dc590Device dongle, Version newVersion)
		{
			using (var sr = new StreamReader(filename))
			{
				BootloadHexFile(filename, sr, dongle.Device, newVersion);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void BootloadHexFile(string streamName, StreamReader hexFileStream, FtdiUsbDevice dongle, Version newVersion)
		{
			var dataReceived = "";

			dongle.Close();
			dongle.Open();
			dongle.WriteString("I1"); //sets command echo off, can help sometimes
			dataReceived = string.Empty;
			// Sends line breaks until some reply arrives. The device is then closed and reopened
			// before the next check, until a reply containing CRLF is seen.
			while (!dataReceived.Contains("\r\n"))
			{
				while (dongle.LineStatus.rxBytes == 0)
				{
					dongle.WriteString("\r\n");
					Thread.Sleep(100);
				}
				dataReceived = dongle.ReadMaxString((int)dongle.LineStatus.rxBytes);
				dongle.Close();
				dongle.Open();
			}

			dongle.WriteString("Bl");
			dataReceived = dongle.ReadMaxString(2);
			// On a bad acknowledgement the device is reopened once, stale input is drained, and
			// "Bl" is retried. A second failure throws.
			if (dataReceived != "BL")
			{
				dongle.Close();
				dongle.Open();
				dongle.WriteString("I1"); //sets command echo off, can help sometimes
				Thread.Sleep(100);
				while (dongle.LineStatus.rxBytes > 0)
				{
					dataReceived = dongle.ReadMaxString((int)(dongle.LineStatus.rxBytes));
					Thread.Sleep(100);
				}
				dongle.WriteString("Bl");
				dataReceived = dongle.ReadMaxString(2);
				if (dataReceived != "BL")
				{
					throw new Exception(string.Format("Can't bootload: DC590 doesn't acknowledge we are ready, got {0}", dataReceived));
				}
			}
			// Read version! I'm doing this for units that don't tell us their version
			// under normal operation, but do when you do a Bl
			// it's a bug but is a useful bug.
			dongle.WriteString("n");
			dataReceived = dongle.ReadMaxString(7).Trim();
			System.Version oldVersion;
			try
			{
				// Drops the first character of the reply, then reads the major and minor parts as
				// hex. Any parse failure is rethrown as a version-parse error.
				dataReceived = dataReceived.Substring(1, dataReceived.Length - 1);
				var versionArray = dataReceived.Split(new char[] { '.' });
				var major = Convert.ToByte(versionArray[0], 16);
				var minor = Convert.ToByte(versionArray[1], 16);
				oldVersion = new System.Version(major, minor);
			}
			catch (Exception x)
			{
				Console.WriteLine(x.ToString());
				throw new Exception(string.Format("Can't parse version returned from dongle, got {0}", dataReceived));
			}

			var thisLine = "No Data";
			var lineNum = 1;
			// Sends the hex file one trimmed line at a time, ending at the first empty or null
			// line. Output from the device is echoed to the console after each line.
			while (string.IsNullOrEmpty(thisLine) == false)
			{
				thisLine = hexFileStream.ReadLine();
                if (string.IsNullOrEmpty(thisLine) == false)
                {
                    thisLine = thisLine.Trim() + "\r\n";
                    dongle.WriteString(thisLine);
                    Thread.Sleep(10);
                    while (dongle.LineStatus.rxBytes > 0)
                    {
                        dataReceived = dongle.ReadMaxString((int)dongle.LineStatus.rxBytes);
                        Console.Write(dataReceived);
                        Thread.Sleep(10);
                    }
                }
                lineNum++;
			}

			dongle.WriteString("Rl");
			dongle.Close();
			dongle.Open();
			dongle.WriteString("I1"); //sets command echo off
			Thread.Sleep(300);
			while (dongle.LineStatus.rxBytes > 0)
			{
				dataReceived = dongle.ReadMaxString((int)(dongle.LineStatus.rxBytes));
				Thread.Sleep(100);
			}

			// "M3" is repeated until the restarted device answers at all. That reply is read and
			// discarded.
			while (dongle.LineStatus.rxBytes == 0)
			{
				dongle.WriteString("M3\r\n");
				Thread.Sleep(100);
			}
			dataReceived = dongle.ReadMaxString((int)dongle.LineStatus.rxBytes);
			dataReceived = string.Empty;
			while (!dataReceived.Contains("\r\n"))
			{
				while (dongle.LineStatus.rxBytes == 0)
				{
					dongle.WriteString("\r\n");
					Thread.Sleep(100);
				}
				dataReceived = dongle.ReadMaxString((int)dongle.LineStatus.rxBytes);
			}

			dongle.WriteString("I");
			dataReceived = dongle.ReadMaxString(49);
			var splitStr = dataReceived.Split(new char[] { ',' });
			// The "I" reply must split into exactly seven comma fields. Fields 2 and 3 form the
			// new major.minor version.
			if (splitStr.Length != 7)
			{
				throw new Exception(string.Format("Can't read I command, got {0}", dataReceived));
			}
			var newVoltage = splitStr[2];
			var newFirmware = splitStr[3];
			var newFirmwareVersion = new Version(string.Format("{0}.{1}", newVoltage, newFirmware));
			// A null newVersion skips the version check.
			if (newVersion != null && !newFirmwareVersion.Equals(newVersion))
			{
				throw new Exception(string.Format("After upgrade, new version is not what is expected. Found {0} expected {1}", newFirmwareVersion, newVersion));
			}
		}

        #endregion Public Methods
    }
}
