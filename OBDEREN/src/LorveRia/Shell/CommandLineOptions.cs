/*
 * Holds the shell's command-line switches, declared for the Plossum.CommandLine parser through
 * CommandLineOption attributes on public fields and properties. A parser that honours these
 * attributes writes each switch through its setter, so validation sits in the setters and a bad
 * value surfaces as an InvalidOptionValueException for that switch. Most string setters reject
 * null or empty input, and some go further: folder contents, a hex byte, or a fixed set of speeds.
 * The constructor seeds the only non-null defaults, a target address of 0xFF and a bus speed of
 * "400", which callers see when those switches are absent.
 */
using System;
using System.Runtime.CompilerServices;
using Plossum.CommandLine;

namespace LorveRia.Shell
{
    [CommandLineManager(ApplicationName = "LorveRia.Shell.exe", Copyright = "Copyright (c) DortaTor")]
    public class CommandLineOptions
    {
       
        /// <summary>
        /// Help, Program and Verify are plain public fields with no setter, so they take whatever
        /// bool the parser assigns and are false when the switch is absent.
        /// </summary>
        [CommandLineOption(Aliases = "h", Description = "Displays this help text")]
        public bool Help;

       
        [CommandLineOption(Aliases = "p", Description = "Program the target system")]
        public bool Program;

       
        [CommandLineOption(Aliases = "v", Description = "Verify the target system")]
        public bool Verify;

        /// <summary>
        /// Backing fields for the validated properties below; the string ones stay null until their
        /// switch is given, because each of those setters refuses null or empty.
        /// </summary>
        private string _randomValidationFolder;
        private string _projectFile;
        private bool _queryDongles;
        private bool _autoUpdate;
        private string _outputLogFile;
        private string _bootloadHexFile;
        private string _dongleSerial;
        private string _dumpAllFile;
        private bool _calledFromRestart;
        private string _dumpUserFile;
        /// <summary>
        /// Holds the parsed slave address as a number; both TargetAddress and TargetAddress7Bit
        /// read from it.
        /// </summary>
        private byte _targetAddress7bit;
        private string _busSpeed;

        /// <summary>
        /// RunScript, SnapTelemetry and Comment are auto-properties with no checks, so an empty
        /// string is stored as given.
        /// </summary>
        [CommandLineOption(Aliases = "script", Description = "Specifies an I2C Script file to run")]
        public string RunScript { get; set; }

        [CommandLineOption(Aliases = "snap", Description = "Appends a snapshot of telemetry data to the specified .csv file.  REQUIRES [-ProjFile] for column names")]
        public string SnapTelemetry { get; set; }

        [CommandLineOption(Aliases = "c", Description = "Sets a user comment.  Applies to: [-snap]")]
        public string Comment { get; set; }

        [CommandLineOption(Aliases = "randfolder", Description = "Program and Verify 1000 iterations of random project files in the specified folder")]
        public string RandomValidationFolder
        {
            get
            {
                return _randomValidationFolder;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The empty check runs first, so the Directory calls below never receive a null or
                // empty path.
                if (String.IsNullOrEmpty(value))
                {
                    throw new InvalidOptionValueException("If random project programming/validation is wanted, -RandomValidationFolder needs to be specified", false);
                }
                else if (!System.IO.Directory.Exists(value) ||
                          System.IO.Directory.GetFiles(value, "*.proj", System.IO.SearchOption.AllDirectories).Length == 0)
                {
                    // Reached when the folder does not exist or no *.proj file exists anywhere
                    // beneath it. The || short-circuits, so GetFiles only runs on an existing
                    // folder, and AllDirectories means a folder whose only project is sub\a.proj
                    // still passes.
                    throw new InvalidOptionValueException("Invalid input given to -RandomValidationFolder", false);
                }
                else
                {
                    // Stored only after both checks pass, so a rejected value leaves any earlier
                    // value in place.
                    _randomValidationFolder = value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommandLineOptions()
        {
            // Defaults applied before parsing: TargetAddress reads "0xFF" and BusSpeed "400"
            // unless their switches are given. 0xFF lies outside the 0x00–0x7F range of a 7-bit
            // address.
            _targetAddress7bit = 0xFF;
            _busSpeed = "400";
        }

        [CommandLineOption(Aliases = "proj", Description = "Specifies the project file")]
        public string ProjectFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _projectFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only null or empty is refused; the path is stored as given, with no existence
                // check.
                if (String.IsNullOrEmpty(value))
                {
                    throw new InvalidOptionValueException("If project file programming is wanted, -projfile needs to be specified", false);
                }
                else
                {
                    _projectFile = value;
                }
            }
        }
        [CommandLineOption(Aliases = "qd", Description = "Enumerates USB to serial dongles attached to this PC that can be used with the program.  This is used when multiple dongles are connected to identify specific dongles via serial number and subsequently specify which dongle to use via -DongleSerial=X")]
        public bool QueryDongles
        {
            get
            {
                return _queryDongles;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // QueryDongles, AutoUpdate and CalledFromRestart store any bool unchanged; they
                // carry no validation.
                _queryDongles = value;
            }
        }

        [CommandLineOption(Aliases = "auto-update", Description = "Updates LorveRia to the latest version")]
        public bool AutoUpdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _autoUpdate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _autoUpdate = value;
            }
        }

        [CommandLineOption(Aliases = "log", Description = "Specifies a file in which to store the program's output log messages")]
        public string OutputLogFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _outputLogFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Same empty-value rule as ProjectFile. The log, bootload, serial and dump setters
                // below all follow it and store the string without resolving or checking the path.
                if (String.IsNullOrEmpty(value))
                {
                    throw new InvalidOptionValueException("If log file programming is wanted, -log needs to be specified", false);
                }
                else
                {
                    _outputLogFile = value;
                }
            }
        }

        [CommandLineOption(Aliases = "bld", Description = "Bootloads the specified hex file to the dongle firmware")]
        public string BootloadHexFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _bootloadHexFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    throw new InvalidOptionValueException("If dongle bootload is wanted, -bld=<hexfilename> needs to be specified", false);
                }
                else
                {
                    _bootloadHexFile = value;
                }
            }
        }

        [CommandLineOption(Aliases = "ds", Description = "Specifies the serial number of a specific dongle that you wish to use (get this from the status bar of the GUI)")]
        public string DongleSerial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dongleSerial;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    throw new InvalidOptionValueException("If a specific dongle is wanted, -DongleSerial=<serial number> needs to be specified", false);
                }
                else
                {
                    _dongleSerial = value;
                }
            }
        }

        [CommandLineOption(Aliases = "d", Description = "Dump All EEPROM contents to a dump file (to send to DortaTor MFR)")]
        public string DumpAll
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dumpAllFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    throw new InvalidOptionValueException("If dumping EEPROM, -DumpAll=<dumpfilename.csv> needs to be specified", false);
                }
                else
                {
                    _dumpAllFile = value;
                }
            }
        }

        [CommandLineOption(Aliases = "du", Description = "Dump User area EEPROM contents to a dump file (to send to DortaTor MFR)")]
        public string DumpUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dumpUserFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    throw new InvalidOptionValueException("If dumping EEPROM, -DumpUser=<dumpfilename.csv> needs to be specified", false);
                }
                else
                {
                    _dumpUserFile = value;
                }
            }
        }

        /// <summary>
        /// Numeric view of the same field that TargetAddress formats; it has no setter, so it
        /// changes only through TargetAddress or the constructor default.
        /// </summary>
        public byte TargetAddress7Bit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _targetAddress7bit;
            }
        }
        [CommandLineOption(Aliases = "t", Description = "Target's 7-bit slave address (for dump operation), i.e. \"0x5C\"")]
        public string TargetAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Formats as two uppercase hex digits after "0x": a stored 92 gives "0x5C" and the
                // default gives "0xFF".
                return String.Format("0x{0:X2}", _targetAddress7bit);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    // Unlike the other setters, an empty value throws before the conversion, so
                    // the hex-parse message below is only for non-empty input.
                    throw new InvalidOptionValueException("Slave Address (-SlaveAddress) needs to be specified", false);
                }
                try
                {
                    // Parses base 16 and accepts an optional 0x prefix, so "0x5C" and "5c" both
                    // give 92. "zz" fails to parse and "100" overflows a byte; both are rethrown
                    // below. Any byte value, including ones above 0x7F, is accepted.
                    _targetAddress7bit = Convert.ToByte(value, 16);
                }
                catch (Exception ex)
                {
                    // Passes the original exception along so the parse or overflow cause is kept.
                    throw new InvalidOptionValueException("Slave Address (-SlaveAddress) doesn't seem to be a valid hex byte!", ex);
                }
            }
        }

        [CommandLineOption(Aliases = "restart", Description = "LorveRia was called from a restart")]
        public bool CalledFromRestart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _calledFromRestart;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _calledFromRestart = value;
            }
        }

        [CommandLineOption(Aliases = "speed", Description = "I2C bus speed (in kHz) when doing a program or verify with the DC1613A dongle (valid values = 60, 100, 200, 400).  Will default to 400 if not specified.")]
        public string BusSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _busSpeed;
            }
            set
            {
                // Exact, case-sensitive string comparisons, so " 400", "400kHz" or "0400" are
                // rejected and the value stays a string rather than a number.
                if (!value.Equals("60") && !value.Equals("100") && !value.Equals("200") && !value.Equals("400"))
                {
                    throw new InvalidOptionValueException("-speed must have a value of either 60, 100, 200 or 400", false);
                }
                // Replaces the constructor default of "400" only when one of the four allowed
                // strings was given.
                _busSpeed = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetUsageExamplesAsString()
        {
            // The text contains no {n} placeholders, so Format returns it unchanged; a literal
            // brace added to this text would have to be doubled to avoid a FormatException.
            return string.Format(@"
  LorveRia.Shell.exe -log=logFileName.log -proj=<ProjectFileName.proj> [-p] [-v] [-ProjFile=<ProjFileName.proj>]
  LorveRia.Shell.exe -d=DumpFileName.csv -SlaveAddress=0x5C [-PmBus or -I2CB100m]
  LorveRia.Shell.exe -T=0x5C
  LorveRia.Shell.exe <-auto-update>
  LorveRia.Shell.exe -log=logFileName.log -proj=<ProjectFileName.proj> [-p] [-v] [-ProjFile=<ProjFileName.proj>]
  LorveRia.Shell.exe -d=DumpFileName.csv -SlaveAddress=0x5C [-PmBus or -I2CB100m]
  LorveRia.Shell.exe -T=0x5C
  LorveRia.Shell.exe -log=logFileName.log -proj=<ProjectFileName.proj> [-p] [-v] [-ProjFile=<ProjFileName.proj>]
  LorveRia.Shell.exe -d=DumpFileName.csv -SlaveAddress=0x5C [-PmBus or -I2CB100m]
  LorveRia.Shell.exe -T=0x5C
  LorveRia.Shell.exe <-programall> <-log=logFileName.log> <-runscript=i2cscript.json>
  LorveRia.Shell.exe <-qd> <-log=logFileName.log>
");
        }
    }
}
