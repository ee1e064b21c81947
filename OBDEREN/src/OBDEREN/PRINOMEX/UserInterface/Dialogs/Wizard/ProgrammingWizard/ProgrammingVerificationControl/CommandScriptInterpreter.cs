using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Linear.Common.HardwareLibrary;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl
{
    /// <summary>
    /// Runs a programming recipe file, as the project's recipe export writes it: one or more
    /// statements a line (I2cSendByte, I2cSendWord, I2cVerifyByte, I2cVerifyWord, iDelay,
    /// iUserInputYN), each ended by ';', and comments after '#' or '//'.
    /// </summary>
    public class CommandScriptInterpreter
    {
        private static readonly Regex _statement = new Regex(@"^\s*(\w+)\s*\((.*)\)\s*$");

        private readonly SmBusUtil _util;
        private readonly string[] _lines;
        private readonly List<string> _errors = new List<string>();

        private CommandScriptInterpreter(SmBusUtil util, string[] lines)
        {
            _util = util;
            _lines = lines;
        }

        public static CommandScriptInterpreter Create(SmBusUtil util, string filename)
        {
            return new CommandScriptInterpreter(util, File.ReadAllLines(filename));
        }

        public List<string> Errors
        {
            get { return _errors; }
        }

        /// <summary>
        /// Runs the statements in order and stops at the first failure; true when all ran and every
        /// verify matched.
        /// </summary>
        public bool RunScript()
        {
            _errors.Clear();
            for (int i = 0; i < _lines.Length; i++)
            {
                foreach (string statement in splitStatements(stripComment(_lines[i])))
                {
                    try
                    {
                        runStatement(statement);
                    }
                    catch (Exception e)
                    {
                        _errors.Add(string.Format("Line {0}: {1}: {2}", i + 1, statement.Trim(), e.Message));
                        return false;
                    }
                }
            }
            return true;
        }

        private void runStatement(string statement)
        {
            Match m = _statement.Match(statement);
            if (!m.Success)
            {
                throw new FormatException("Not a statement");
            }
            string name = m.Groups[1].Value;
            string args = m.Groups[2].Value;
            switch (name)
            {
                case "I2cSendByte":
                    {
                        int[] a = numbers(args, 3);
                        _util.WriteByte((byte)a[0], (ushort)a[1], (byte)a[2]);
                        break;
                    }
                case "I2cSendWord":
                    {
                        int[] a = numbers(args, 3);
                        _util.WriteWord((byte)a[0], (ushort)a[1], (ushort)a[2]);
                        break;
                    }
                case "I2cVerifyByte":
                    {
                        int[] a = numbers(args, 4);
                        verify(_util.ReadByte((byte)a[0], (ushort)a[1]), a);
                        break;
                    }
                case "I2cVerifyWord":
                    {
                        int[] a = numbers(args, 4);
                        verify(_util.ReadWord((byte)a[0], (ushort)a[1]), a);
                        break;
                    }
                case "iDelay":
                    Thread.Sleep(numbers(args, 1)[0]);
                    break;
                case "iUserInputYN":
                    {
                        int quoteEnd = args.LastIndexOf('"');
                        string question = quoteEnd > 0 ? args.Substring(args.IndexOf('"') + 1, quoteEnd - args.IndexOf('"') - 1) : args;
                        if (MessageBox.Show(question, "Recipe", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            throw new OperationCanceledException("Answered no");
                        }
                        break;
                    }
                default:
                    throw new NotSupportedException("Unknown command " + name);
            }
        }

        private static void verify(int read, int[] a)
        {
            if ((read & a[3]) != (a[2] & a[3]))
            {
                throw new InvalidDataException(string.Format("Read 0x{0:X} from command 0x{1:X} of 0x{2:X}, expected 0x{3:X} (mask 0x{4:X})", read, a[1], a[0], a[2], a[3]));
            }
        }

        private static int[] numbers(string args, int count)
        {
            string[] parts = args.Split(',');
            if (parts.Length != count)
            {
                throw new FormatException(string.Format("{0} arguments expected", count));
            }
            int[] result = new int[count];
            for (int i = 0; i < count; i++)
            {
                string s = parts[i].Trim();
                result[i] = s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                    ? int.Parse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture)
                    : int.Parse(s, CultureInfo.InvariantCulture);
            }
            return result;
        }

        private static string stripComment(string line)
        {
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"')
                {
                    quoted = !quoted;
                }
                else if (!quoted && (line[i] == '#' || (line[i] == '/' && i + 1 < line.Length && line[i + 1] == '/')))
                {
                    return line.Substring(0, i);
                }
            }
            return line;
        }

        private static IEnumerable<string> splitStatements(string line)
        {
            bool quoted = false;
            int start = 0;
            for (int i = 0; i < line.Length; i++)
            {
                if (line[i] == '"')
                {
                    quoted = !quoted;
                }
                else if (!quoted && line[i] == ';')
                {
                    string s = line.Substring(start, i - start);
                    start = i + 1;
                    if (s.Trim().Length > 0)
                    {
                        yield return s;
                    }
                }
            }
            if (line.Substring(start).Trim().Length > 0)
            {
                yield return line.Substring(start);
            }
        }
    }
}
