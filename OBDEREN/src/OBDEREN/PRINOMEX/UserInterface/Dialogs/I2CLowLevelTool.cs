/*
 * Provides a form for sending single SMBus transactions, composing raw I2C transactions and
 * running command files against the device connection obtained from the project hierarchy, with
 * all results written to a shared log box. Command files are classified by their extension or
 * first line and handed to one of several runners: a PCF byte-level interpreter, a recipe
 * interpreter, an LTICT or raw NVM hex programmer, or the line-oriented register script runner
 * mRunI2CFile. mRunI2CFile is static and writes through an IScriptLog, so it can run outside the
 * form; the form implements that interface by buffering text in rtfStringBuilder and copying it
 * into rtfLog. The static fields _loopingScript, _scriptLoopNumber and _wantCancel are shared by
 * all instances, which lets the Run button, the close handler and CancelScript stop a script
 * between records. The PCF and register-script runners save the transport's PEC and NACK settings,
 * clear them while running and restore them in finally.
 */
#region

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.CSharp;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using Linear.Common;
using Linear.Common.HardwareLibrary;
using static OBDEREN.PRINOMEX.Domain.ProjectHierarchy;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl;
using PRINOMEX.Engine;
using Button = System.Windows.Forms.Button;

#endregion

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// The form implements IScriptLog itself, so passing `this` as the log makes the static script
    /// runner write into this form's rtfLog.
    /// </summary>
    public class I2CLowLevelTool : Form, IComWidget, IScriptLog
    {
        /// <summary>
        /// The three modes of the low-level tab. The protocol property maps whichever radio button
        /// is checked to one of these values.
        /// </summary>
        private enum eProtocol
        {
            SendByte,
            WriteReadByte,
            WriteReadWord,
        }


        /// <summary>
        /// Static and shared by all instances. While it is true, RunI2CFile repeats the script.
        /// Clicking Run a second time, or clicking button2, clears it so the loop ends after the
        /// current pass. mRunI2CFile also reads it to decide whether to log a pass number.
        /// </summary>
        private static bool _loopingScript;
        /// <summary>
        /// RunI2CFile writes the current pass count here before each run, and mRunI2CFile reads it
        /// for its "Executing script pass" line.
        /// </summary>
        private static int _scriptLoopNumber;
        /// <summary>
        /// CancelScript sets this flag, and each call to mRunI2CFile clears it at the start. It is
        /// polled before every script line and inside SleepMs waits, so cancelling takes effect at
        /// the next line or during a sleep.
        /// </summary>
        private static bool _wantCancel = false;

        /// <summary>
        /// Holds a transport only while a button handler holds the comms lock, and is reset to null
        /// afterwards. read() uses it without checking, so its caller must set it first.
        /// </summary>
        private ISmBusTransport _transport;
        private IProjectHierarchy _hierarchy;
        /// <summary>
        /// Path of the selected command file. It is set by the browse dialog or by typing in
        /// txtCommandFile, and updateGUI enables Run only when the file exists.
        /// </summary>
        private string _cmdFile;
        /// <summary>
        /// Re-entrancy guard. updateGUI writes txtCommandFile.Text, and that fires
        /// txtCommandFile_TextChanged, which would otherwise call updateGUI again and overwrite
        /// _cmdFile with its own value.
        /// </summary>
        private bool _updating;
        /// <summary>
        /// Copied from the abort-on-failure checkbox before each run. RunI2CFile checks it to
        /// decide whether an exception ends the loop.
        /// </summary>
        private bool _stopScriptOnFailure;
        /// <summary>
        /// Controls the background colour of rtfLog in updateGUI. setLogStatus redraws only when
        /// this value changes.
        /// </summary>
        private eLogStatus _logStatus = eLogStatus.Undetermined;

        /// <summary>
        /// Holds the full log text. updateRtfText copies the whole builder into rtfLog.Text on
        /// every update, so clearLog must empty both to keep them in step.
        /// </summary>
        private StringBuilder rtfStringBuilder = new StringBuilder();

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private FixedLengthHexTextbox txtDataRead;
        private Button btnWrite;
        private Label label3;
        private FixedLengthHexTextbox txtI2CAddress;
        private Button btnRead;
        private Label label4;
        private FixedLengthHexTextbox txtCommandByte;
        private PersistableRadio radioSendByte;
        private PersistableRadio radioWriteReadByte;
        private PersistableRadio radioWriteReadWord;
        private Label label5;
        private Button button2;
        private Button btnRunCmdFile;
        private SafeTabControl tabControl1;
        private TabPage tabpageLowLevel;
        private TabPage tabpageCommandFiles;
        private Label label7;
        private Panel panel1;
        private RichTextBox rtfLog;
        private Splitter splitter1;
        private Panel panelLog;
        private Label label6;
        private Button btnBrowseForCmdFile;
        private PersistableTextbox txtCommandFile;
        private ErrorProvider errorProvider1;
        private CheckBox chkUsePec;
        private Label lblPecByte;
        private FixedLengthHexTextbox txtDataBytes;
        private GroupBox grpLoopScriptSettings;
        private CheckBox chkDelayBetweenLoops;
        private CheckBox chkPollTelemetryWhileWaiting;
        private Label label8;
        private NumericUpDown numDelayBetweenScriptLoops;
        private Label label9;
        private CheckBox chkLoopScript;
        private CheckBox chkAbortOnFailure;
        private CheckBox chkSubsSelectedChipAddress;
        private TabPage tabPageRawI2C;
        private Label label12;
        private Label label11;
        private VariableLengthHexTextbox hexWriteBytes;
        private Label label10;
        private FixedLengthHexTextbox hexI2CAddr;
        private Label label14;
        private Label label13;
        private NumericUpDown numI2CReadBytes;
        private Button btnI2CAction;
        private GroupBox groupI2CRead;
        private GroupBox groupI2CWrite;
        private CheckBox chkI2CRead;
        private CheckBox chkI2CWrite;
        private Label label15;
        private NumericUpDown numI2CWriteBytes;
        private TextBox txtI2CResult;
        private Button btnClearLog;

        public I2CLowLevelTool()
        {
            InitializeComponent();
            // The designer code sets ErrorProvider to null on these hex boxes, so the shared
            // provider is attached here, after InitializeComponent has run.
            txtDataBytes.ErrorProvider = this.errorProvider1;
            txtI2CAddress.ErrorProvider = this.errorProvider1;
            txtCommandByte.ErrorProvider = this.errorProvider1;
        }

        /// <summary>
        /// If none of the three radios is checked, this throws. updatePecByte swallows that
        /// exception, while write and read surface it through their callers' message boxes.
        /// </summary>
        private eProtocol protocol
        {
            get
            {
                if (this.radioSendByte.Checked) return eProtocol.SendByte;
                if (this.radioWriteReadByte.Checked) return eProtocol.WriteReadByte;
                if (this.radioWriteReadWord.Checked) return eProtocol.WriteReadWord;
                throw new NotImplementedException();
            }
        }

        private SmBusAddress address
        {
            // The text box holds a 7-bit address, and shifting it left one bit gives the 8-bit
            // form with the write bit clear; for example, 0x40 becomes 0x80. The box allows values
            // up to 65535, and the byte cast drops anything above bit 7, so 0xC0 becomes 0x80.
            get { return new SmBusAddress((byte)(txtI2CAddress.Value << 1)); }
        }

        private SmBusCommand command
        {
            // The command box is two bytes wide. SmBusCommand then reports IsExtended, CommandHigh
            // and CommandLow, which updatePecByte uses to decide how many command bytes the PEC
            // covers.
            get { return new SmBusCommand((ushort)this.txtCommandByte.Value); }
        }


        #region Public Methods
        /// <summary>
        /// Stores the hierarchy before showing the form modelessly. Every button that takes the
        /// comms lock reads _hierarchy, so it must be set before the user can click anything.
        /// </summary>
        public void ShowDialog(IProjectHierarchy hierarchy, IWin32Window parent)
        {
            _hierarchy = hierarchy;
            this.Show(parent);
        }

        /// <summary>
        /// Runs the file once, or repeatedly while looping is on, from the UI thread. It selects
        /// tab index 2, the command-files page (the third tab added in InitializeComponent), and
        /// sets the button caption so a second click stops the run.
        /// </summary>
        public void RunI2CFile(string filename, bool substituteSelectedChipAddress)
        {
            this.btnRunCmdFile.Text = "Running.. Click to stop.";
            this.txtCommandFile.Text = filename;
            _cmdFile = filename;
            this.tabControl1.SelectedIndex = 2;
            // Update and DoEvents repaint the new caption and tab before the run blocks the UI
            // thread.
            Update();
            Application.DoEvents();
            int loopCount = 0;
            // The do-while runs at least one pass. Further passes happen only while _loopingScript
            // stays true, and the second Run click or button2 clears it during a pass through
            // DoEvents.
            do
            {
                try
                {
                    // The pass number is stored in the static field before the run, so mRunI2CFile
                    // can include it in the log it clears and rewrites each pass.
                    loopCount++; _scriptLoopNumber = loopCount;
                    this.RunScriptFile(filename, substituteSelectedChipAddress);
                    Update();
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    // With abort-on-failure set, any exception from a pass ends the loop,
                    // including the one mRunI2CFile throws for a failing record. Without it, the
                    // error is traced and a looping run continues with the next pass.
                    if (_stopScriptOnFailure)
                    {
                        if (_loopingScript)
                        {
                            this.appendLogText(string.Format("Script stopping because of an error at pass {0}...\n", loopCount));
                            this.updateLog();
                            Update();
                            Application.DoEvents();
                        }
                        this.updateLog();
                        break;
                    }
                    Trace.WriteLine(ex.Message);
                    // A message box is shown only for single runs, so a looping run is not held up
                    // by a dialog on each failing pass.
                    if (!_loopingScript)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                finally
                {
                    // finally also runs on break, so "Completed loop" is logged for the pass that
                    // stopped the script as well.
                    if (_loopingScript)
                    {
                        this.appendLogText(string.Format("Completed loop {0}...\n", loopCount));
                        this.updateLog();
                        Update();
                        Application.DoEvents();
                    }
                }
            } while (_loopingScript);
            // Restores the idle caption; btnRunCmdFile_Click sets it again in its own finally.
            this.btnRunCmdFile.Text = "Run";
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Classifies the file by its extension or first line and runs it with the matching runner
        /// while holding the hierarchy's comms lock. A .prog extension wins whatever the content
        /// says. The header tests are tried in order, and any file that matches none of them runs
        /// as a plain register script.
        /// </summary>
        public void RunScriptFile(string filename, bool substituteSelectedChipAddress)
        {
            // Re-read on every pass, so changing the checkbox during a looping run affects the
            // following passes.
            _stopScriptOnFailure = chkAbortOnFailure.Checked;
            // The lock covers the whole dispatch, so the transport passed to each runner stays
            // held for the full file.
            using (HierarchyAndTransportDisposableLock htk = _hierarchy.DisposableLockWithComms)
            {
                bool PcfFilenameHeader = false;
                bool RecipeFilenameHeader = false;
                bool LTICTProgrammingHexFilenameHeader = false;
                bool RawNvmProgrammingHexFilenameHeader = false;
                bool RawI2CFilenameHeader = false;
                // The reader is opened only to read the first line and is closed before dispatch;
                // each runner opens the file again and reads it from the start.
                using (StreamReader _textReader = new StreamReader(filename))
                {
                    // The comparisons below are exact and case-sensitive. The two PCF headers
                    // differ in form: the first must equal the whole line, while the second only
                    // needs to begin it.
                    string line = _textReader.ReadLine();
                    if (Path.GetExtension(filename) == ".prog")
                    {
                        RawNvmProgrammingHexFilenameHeader = true;
                    }
                    else if (line == "$$OBDEREN_PCF$$" || line.StartsWith("$$LorveRia PCF"))
                    {
                        // It's a PCF file...
                        PcfFilenameHeader = true;
                    }
                    else if (line.StartsWith("$$LTP_I2C_SCRIPT$$"))
                    {
                        // It's a raw I2C script...
                        RawI2CFilenameHeader = true;
                    }
                    else if (line == "$$LorveRiaSequence$$")
                    {
                        // It's recipe...
                        RecipeFilenameHeader = true;
                    }
                    else if (line.StartsWith("LTICT_PROGRAMMING_HEX_FILE;"))
                    {
                        // It's an LTICT PROGRAMMING FILE
                        LTICTProgrammingHexFilenameHeader = true;
                    }
                }
                if (PcfFilenameHeader)
                {
                    this.mRunPcfFile(htk.Transport, filename);
                }
                else if (RecipeFilenameHeader)
                {
                    this.mRunRecipeFile(htk.Transport, filename);
                }
                else if (LTICTProgrammingHexFilenameHeader)
                {
                    this.mRunLTICTProgrammingHexFile(htk.Transport, filename);
                }
                else if (RawI2CFilenameHeader)
                {
                    // The $$LTP_I2C_SCRIPT$$ header selects isLTProd mode, which uses a fixed
                    // address, a different field order, and a page taken from the fourth field.
                    mRunI2CFile(htk.Transport, filename, true, this, this._stopScriptOnFailure, ObjectFactory.GetInstance<IProjectHierarchy>(), substituteSelectedChipAddress);
                }
                else if (RawNvmProgrammingHexFilenameHeader)
                {
                    this.mRunRawNvmHexFile(htk.Transport, filename);
                }
                else
                {
                    // Any file without a recognised header runs in the standard record format,
                    // where the address is the first field.
                    mRunI2CFile(htk.Transport, filename, false, this, this._stopScriptOnFailure, ObjectFactory.GetInstance<IProjectHierarchy>(), substituteSelectedChipAddress);
                }
            }
        }

        /// <summary>
        /// Called through IScriptLog by the runners. Repeating the same status does not redraw the
        /// GUI.
        /// </summary>
        public void setLogStatus(eLogStatus status)
        {
            if (_logStatus != status)
            {
                _logStatus = status;
                this.updateGUI();
            }
        }

        /// <summary>
        /// Progress callback for the OEM and raw NVM processors. Success and failure messages go to
        /// the log as they arrive, while progress events are ignored.
        /// </summary>
        public void programStatusUpdate(ProgramingStatus status)
        {
            switch (status.Status)
            {
                case ProgramingStatus.eStatus.Success:
                    appendLogText(status.Message);
                    break;

                case ProgramingStatus.eStatus.Fail:
                    appendLogText(status.Message);
                    break;

                case ProgramingStatus.eStatus.Progress:
                    break;
            }
        }

        /// <summary>
        /// Public entry point for callers that already hold a transport. It logs into this form and
        /// looks up the hierarchy from ObjectFactory.
        /// </summary>
        public void RunI2CFile(ISmBusTransport transport, string filename, bool isLTProd, bool stopOnFailure, bool substituteSelectedChipAddress)
        {
            mRunI2CFile(transport, filename, isLTProd, this, stopOnFailure, ObjectFactory.GetInstance<IProjectHierarchy>(), substituteSelectedChipAddress);
        }

        /// <summary>
        /// Static, so it can be called without an instance. It affects only mRunI2CFile, which
        /// polls the flag between lines and during SleepMs waits.
        /// </summary>
        public static void CancelScript()
        {
            _wantCancel = true;
        }



        /// <summary>
        /// Passing 0 for addrToSub means "take the address from the focused subject" when
        /// substitution is on.
        /// </summary>
        public static bool mRunI2CFile(ISmBusTransport transport, string filename, bool isLTProd, IScriptLog log, bool stopOnFailure, IProjectHierarchy hierarchy, bool substituteSelectedChipAddress)
        {
            return mRunI2CFile(transport, filename, isLTProd, log, stopOnFailure, hierarchy, substituteSelectedChipAddress, 0);
        }

        /// <summary>
        /// Runs a text script one line at a time. Keyword lines (SleepMs, ExecuteSys, DC590Command,
        /// ReadMetrics, Launch) are handled first and then blanked. Next, `//` comments are
        /// stripped, and anything left is parsed as a comma-separated register record that is
        /// executed, checked and logged. The method returns true only when the file ends, or is
        /// cancelled, with no failing record and no exception.
        /// </summary>
        public static bool mRunI2CFile(ISmBusTransport transport, string filename, bool isLTProd, IScriptLog log, bool stopOnFailure, IProjectHierarchy hierarchy, bool substituteSelectedChipAddress, byte addrToSub)
        {
            var retVal = false;
            // Cleared at the start so a cancel left over from an earlier run does not stop this
            // one immediately.
            _wantCancel = false;
            char[] comma = new char[] { ',' };
            // The caller's transport settings are saved here and restored in finally, whichever
            // way the script ends.
            var origFailOnNack = transport.FailOnNack;
            var origRetryOnNack = transport.RetryOnNack;
            var origUsePec = transport.UsePec;
          
	        // The log is cleared on every call, so in a looping run each pass replaces the text of
	        // the one before.
	        log.clearLog();
	        log.setLogStatus( eLogStatus.Undetermined );

	        if( _loopingScript ) {
                log.appendLogText( string.Format( "Executing script pass {0}\n", _scriptLoopNumber ) );
	        }

            byte addrToUse = 0;
           
            // When addrToSub is 0, the 7-bit address of the focused subject's device page is used.
            // If that subject has no device pages, substitution is turned off for this run and the
            // file's own addresses apply. Any nonzero addrToSub is used directly, so address 0
            // itself can never be substituted.
            if (substituteSelectedChipAddress && addrToSub == 0)
            {
                if (Linear.Common.ObjectFactory.GetInstance<Commands.IApplicationController>().FocusedSubject.HasAnyDevicePages)
                {
                    addrToUse = Linear.Common.ObjectFactory.GetInstance<Commands.IApplicationController>().FocusedSubject.DevicePage.Chip.Address.SevenBitAddress;

                }
                else
                {
                    substituteSelectedChipAddress = false;
                }
             }
            else if (substituteSelectedChipAddress)
            {
                // Using the provided address:
                addrToUse = addrToSub;
            }

            // Counts every line read, including comments, blank lines and keyword lines. That
            // keeps the number in error messages equal to the line number in the file.
            var _recNum = 0;
            try
            {
                // With PEC, fail-on-NACK and retry turned off, a NACK does not raise an exception.
                // Instead, each record reads TransactionNacked afterwards and logs NACK.
                transport.UsePec = false;
                transport.FailOnNack = false;
                transport.RetryOnNack = false;
                // Set to true as soon as any record fails validation or is NACKed, and it never
                // resets during the file. True here leads to Fail status, a return value of false
                // and, with stopOnFailure, the exception below.
                bool totalPass = false;
                bool nackOccurred = false;
                int cycle = 0;
                // Holds the value read by the most recent record. ExecuteSys expressions get it in
                // place of the token ExecutionCycleCount.
                ulong prevRead = 0;
                // A single address object is reused: each record sets its SevenBitAddress before
                // the transaction.
                PmBusAddress lastAddress = new PmBusAddress(0, 0);

                using (StreamReader _textReader = new StreamReader(filename))
                {
                    while (!_textReader.EndOfStream)
                    {
                        // Pumping messages here lets a Run click or a close reach its handler and
                        // set _wantCancel while the script is running.
                        Application.DoEvents();
                        if (_wantCancel)
                        {
                            break;
                        }

                        string trailingComment = string.Empty;
                        string line = _textReader.ReadLine();
                        string strippedLine = line;

                        _recNum++;

                        #region Evaluate

                        // Output of ExecuteSys or DC590Command on this line. Because those lines
                        // are blanked, it is logged by the comment branch at the bottom.
                        string evalResult = null;
                       

                        #endregion

                        #region sleep

                        // For SleepMs(n), Substring(8, Length-9) takes the text between "SleepMs("
                        // and the last character; for example, "SleepMs(250)" gives "250". The
                        // wait pumps messages in a tight loop, so cancelling ends it early, and
                        // the cleared line then only logs its comment.
                        if (strippedLine.StartsWith("SleepMs") && strippedLine.StartsWith("SleepMs("))
                        {
                            int sleepMs = int.Parse(strippedLine.Substring(8, strippedLine.Length - 9).Trim());
                            Stopwatch sleeper = new Stopwatch();

                            sleeper.Reset();
                            sleeper.Start();
                            while (sleeper.ElapsedMilliseconds < sleepMs)
                            {
                                Application.DoEvents();
                                if (_wantCancel)
                                {
                                    break;
                                }
                            }
                            strippedLine = string.Empty;
                        }
                        
                        #endregion
                        
                        #region ExecuteSys

                        if (strippedLine.StartsWith("ExecuteSys"))
                        {
                            // Substring(11, Length-12) takes the text between "ExecuteSys(" and
                            // the last character; for example, "ExecuteSys(1+2)" gives "1+2",
                            // which Eval turns into "3".
                            string evalIt = strippedLine.Substring(11, strippedLine.Length - 12).Trim();
                            // A plain text replacement using the decimal form of the last read
                            // value; a previous read of 0x1F, for example, puts "31" into the
                            // expression.
                            evalIt = evalIt.Replace("ExecutionCycleCount", prevRead.ToString());
                            try
                            {
                                var evalResultObj = Eval(evalIt);
                                evalResult = evalResultObj.ToString();

                            }
                            catch (Exception e)
                            {
                                // Compile and runtime errors become log text instead of
                                // exceptions, so a bad expression never fails the script.
                                evalResult = "Bad expression>>>" + e.Message;
                            }
                            strippedLine = string.Empty;

                        }

                        #endregion

                        #region DCx90Command

                        else if (strippedLine.StartsWith("DC590Command"))
                        {
                            // Checked only when the line was not ExecuteSys. The text after the
                            // keyword is sent as it is over the DC590 channel, and the reply
                            // becomes this line's evalResult.
                            string command = strippedLine.Substring(12).Trim();
                            transport.DC590Lib.SendString(command);
                            bool more = false;
                            evalResult = string.Empty;
                            // Replies are gathered in 50 ms steps, and collection stops the first
                            // time the receive queue is empty after one of those pauses.
                            do
                            {
                                System.Threading.Thread.Sleep(50);
                                more = transport.DC590Lib.NumBytesInRxQueue() != 0;
                                if (more)
                                {
                                    string s = transport.DC590Lib.ReceiveString((int)transport.DC590Lib.NumBytesInRxQueue());
                                    evalResult += s;
                                }
                            } while (more);
                            strippedLine = string.Empty;
                        }

                        #endregion

                        #region ReadMetrics
                        
                        // The text after ReadMetrics may contain "|". In that case, the second
                        // field names the effect passed to the poll, and the text after the last
                        // "|" becomes the trailing comment. For example, "ReadMetrics
                        // a|Minimize|note" gives "Minimize" and "note", while "a|Minimize" uses
                        // "Minimize" for both. Without "|", "Maximize" is used.
                        if (strippedLine.StartsWith("ReadMetrics"))
                        {
                            string operations =  strippedLine.Substring(11).Trim();
                            string soundEffectToUse = "Maximize";
                            if (operations.Contains("|"))
                            {
                                var p = operations.Split('|');
                                soundEffectToUse = p[1];
                                trailingComment = operations.Substring(operations.LastIndexOf('|') + 1);
                            }

                            // A new poll object is created for every ReadMetrics line, with only
                            // the hierarchy passed to Initialize, and it polls and logs once
                            // before the script moves on.
                            var tpt = new TelemetryPollThread(onceAroundTelem);
                            tpt.Initialize(null, hierarchy, null);
                            tpt.PollAndLogTelemetry(soundEffectToUse, trailingComment);
                            strippedLine = string.Empty;
                        }

                        #endregion
                        
                        #region Launch

                        if (strippedLine.StartsWith("Launch"))
                        {
                            // Launch takes a command, plus arguments after "|". Only the first two
                            // "|"-separated fields are used; any further fields are ignored.
                            string cmd = strippedLine.Substring(6).Trim();
                            string cmdargs = string.Empty;

                            if (cmd.Contains("|"))
                            {
                                var p = cmd.Split('|');
                                cmd = p[0];
                                cmdargs = p[1];

                            }
                           
                            Linear.Common.Utilities.Utils.Launch(cmd, cmdargs, true, false);
                            strippedLine = string.Empty;
                        }

                        #endregion
                        
                        // Everything from `//` onward is removed from the record. The comment text
                        // is cut from the original line at the same index, which lines up because
                        // strippedLine still equals line on any path that reaches this point with
                        // text left.
                        if (strippedLine.Contains("//"))
                        {
                            int i = strippedLine.IndexOf("//");
                            strippedLine = strippedLine.Substring(0, i);
                            trailingComment = line.Substring(i, line.Length - i);
                        }


                        // 0xFF means no page has been selected yet. It is set again on every line.
                        byte currentPage = 0xff;
                        if (strippedLine.Length > 0)
                        {
                            // A line with fewer than four fields is skipped silently in isLTProd
                            // mode. In standard mode it raises an error naming the line, which the
                            // catch at the bottom logs and, with stopOnFailure, rethrows.
                            string[] words = strippedLine.Split(comma);
                            if (words == null || words.Length < 4)
                            {
                                if (isLTProd)
                                    continue;
                                else
                                    throw new Exception(string.Format("Bad format in DVT file on line {0}, please see the manual for information about the correct format of the Command file for an <I2C Command File>.", _recNum));
                            }
                            // Changes only the text that is logged, putting the decimal
                            // substituted address in front of the remaining fields. The address
                            // actually used on the bus is set from addrToUse further down.
                            if (substituteSelectedChipAddress)
                            {
                                line = string.Format("{0},{1}", addrToUse, line.Remove(0, line.IndexOf(',')));
                            }
                            
                            #region Parse a Command Record
                            byte[] readResults = null;

                            // Defaults that hold unless the record sets them. validateVal also
                            // serves as the bit mask for the MB and MW read-modify-writes, so with
                            // no mask field all 16 low bits are replaced.
                            byte paddress = 91;
                            Linear.Common.Protocols.eWriteProtocol protocol = Linear.Common.Protocols.eWriteProtocol.WB;
                            ushort cmd = 0;

                            byte[] data = null;
                            UInt64 value = 0;
                            ulong actualVal = 0;
                            bool doValidate = false;
                            UInt64 validateVal = 65535;
                            bool validateAnnotation = false;
                            var pageToSendTo = (byte)0xFF;
                            if (isLTProd)
                            {
                                // isLTProd records always use the fixed address set here, whatever
                                // the file contains.
                                paddress = 91;
                                lastAddress.SevenBitAddress = paddress;
                                // Five-field Sleep records are skipped without waiting.
                                if (words.Length == 5 && words[0].Trim() == "Sleep")
                                {
                                    continue;
                                }
                                else
                                {
                                    // The page comes from the last three characters of field 3
                                    // when they start with "0x"; for example, a field ending in
                                    // "0x1" gives page 1. Field 3 must be at least three
                                    // characters long, or Substring throws.
                                    string pin = words[3].Substring(words[3].Length - 3);
                                    if (pin.StartsWith("0x"))
                                    {
                                        pageToSendTo = parseByte(pin.Substring(2));
                                    }
                                    // In this format, field 0 names the protocol. Enum.Parse is
                                    // case-sensitive and throws on an unknown name, which ends the
                                    // script through the outer catch.
                                    protocol = (Linear.Common.Protocols.eWriteProtocol)Enum.Parse(typeof(Linear.Common.Protocols.eWriteProtocol), words[0]);
                                    cmd = 0;
                                    if (protocol != Linear.Common.Protocols.eWriteProtocol.RCVB)
                                        cmd = parseByte(words[1].Trim());
                                    switch (protocol)
                                    {
                                        case Linear.Common.Protocols.eWriteProtocol.SB:
                                            break;
                                        case Linear.Common.Protocols.eWriteProtocol.WK:
                                            break;
                                        default:
                                            // For protocols other than SB and WK, field 2 is
                                            // parsed as a 16-bit hex value, and an empty field
                                            // leaves the value at 0.
                                            if (words[2].Trim() != string.Empty)
                                                value = Convert.ToUInt16(words[2].Trim(), 16);
                                            break;
                                    }

                                    // When the record names a page that differs from currentPage,
                                    // a byte write to command 0 selects that page first. Because
                                    // currentPage starts at 0xFF on every line, each record that
                                    // names a page sends this write.
                                    if (pageToSendTo != currentPage && pageToSendTo != 0xFF)
                                    {
                                        transport.WriteByte(lastAddress, new SmBusCommand(0), pageToSendTo);
                                        currentPage = pageToSendTo;

                                    }
                                }
                            }
                            else
                            {
                                // Standard format: address, protocol, command, value, and an
                                // optional mask. For example, "40,RB,20,12,F0" reads a byte from
                                // command 0x20 at address 0x40 and expects 0x12 in the bits under
                                // 0xF0. A substituted address replaces field 0.
                                paddress = parseByte(words[0]);
                                if (substituteSelectedChipAddress)
                                {
                                    paddress = addrToUse;
                                }
                                protocol = (Linear.Common.Protocols.eWriteProtocol)Enum.Parse(typeof(Linear.Common.Protocols.eWriteProtocol), words[1]);
                                cmd = 0;
                                // RCVB has no command code, so for it field 2 holds the expected
                                // byte instead.
                                if (protocol != Linear.Common.Protocols.eWriteProtocol.RCVB)
                                    cmd = Convert.ToUInt16(words[2].Trim(), 16);
                                if (protocol == Linear.Common.Protocols.eWriteProtocol.RCVB)
                                    value = parseByte(words[2].Trim());
                                // SB and RK take no value. For WK, field 3 is block data parsed
                                // below, and for every other protocol field 3 is read as a 64-bit
                                // hex value.
                                switch (protocol)
                                {
                                    case Linear.Common.Protocols.eWriteProtocol.SB:
                                        break;
                                    case Linear.Common.Protocols.eWriteProtocol.RK:
                                        break;
                                    default:
                                        if (protocol != Linear.Common.Protocols.eWriteProtocol.WK && words[3].Trim() != string.Empty)
                                            value = Convert.ToUInt64(words[3].Trim(), 16);
                                        break;
                                }

                                // Only reads, polls and the modify-writes accept a fifth field. It
                                // becomes validateVal, and validateAnnotation makes reads compare
                                // under that mask.
                                if (protocol == Linear.Common.Protocols.eWriteProtocol.MB || protocol == Linear.Common.Protocols.eWriteProtocol.MW || protocol == Linear.Common.Protocols.eWriteProtocol.PUW || protocol == Linear.Common.Protocols.eWriteProtocol.PUB || protocol == Linear.Common.Protocols.eWriteProtocol.RW || protocol == Linear.Common.Protocols.eWriteProtocol.RB || protocol == Linear.Common.Protocols.eWriteProtocol.RCVB || protocol == Linear.Common.Protocols.eWriteProtocol.R32)
                                {
                                    // Optional validation value
                                    if (words.Length > 4 && words[4].Trim() != string.Empty)
                                    {
                                        validateVal = Convert.ToUInt64(words[4].Trim(), 16);
                                        validateAnnotation = true;

                                        validateAnnotation = (words.Length > 4 && words[4].Trim().Length > 0);
                                    }
                                }
                                if (protocol == Linear.Common.Protocols.eWriteProtocol.WK)
                                {
                                    // Block data to write
                                    string sdata = words[3].Trim();
                                    // WK data is a run of hex digit pairs with an optional 0x
                                    // prefix; for example, "0x0A0B0C" gives {0x0A, 0x0B, 0x0C}. An
                                    // odd trailing digit is dropped, because the length is
                                    // Length/2 rounded down.
                                    if (sdata.ToUpper().StartsWith("0X"))
                                    {
                                        sdata = sdata.Substring(2);
                                    }

                                    int len = sdata.Length / 2;
                                    data = new byte[len];
                                    for (int i = 0; i < len; i++)
                                    {
                                        string b = sdata.Substring(i * 2, 2);
                                        data[i] = Convert.ToByte(b, 16);
                                    }
                                }
                                // A read is checked against its expected value only when field 3
                                // is not empty; RCVB forces checking on regardless.
                                doValidate = words[3].Trim().Length > 0;
                            }

                            #endregion

                            #region Apply the Register transaction

                            bool validatePass = true;
                            bool readOk;
                            // The per-record address is applied here, so every transaction below
                            // goes to paddress.
                            lastAddress.SevenBitAddress = paddress;
                            var pmcmd = new SmBusCommand(cmd, "");
                            // write
                            readOk = true;
                            // The MB and MW modify-writes count as writes, and so does None. None
                            // has no case below, so it sends nothing but is still logged as a
                            // write. Every protocol not in this set is treated as a read.
                            bool write = protocol == Linear.Common.Protocols.eWriteProtocol.SB || protocol == Linear.Common.Protocols.eWriteProtocol.WB || protocol == Linear.Common.Protocols.eWriteProtocol.WW || protocol == Linear.Common.Protocols.eWriteProtocol.None || protocol == Linear.Common.Protocols.eWriteProtocol.MB || protocol == Linear.Common.Protocols.eWriteProtocol.MW || protocol == Linear.Common.Protocols.eWriteProtocol.W32 || protocol == Linear.Common.Protocols.eWriteProtocol.WK;
                            if (write)
                            {
                                switch (protocol)
                                {
                                    case Linear.Common.Protocols.eWriteProtocol.RB:
                                    case Linear.Common.Protocols.eWriteProtocol.RW:
                                    case Linear.Common.Protocols.eWriteProtocol.RCVB:
                                    case Linear.Common.Protocols.eWriteProtocol.RK:
                                        break;
                                    case Linear.Common.Protocols.eWriteProtocol.WW:
                                        var word = new SmBusWord((UInt16)value);
                                        transport.WriteWord(lastAddress, pmcmd, word);
                                        break;
                                    case Linear.Common.Protocols.eWriteProtocol.W32:
                                        transport.Write32(lastAddress, pmcmd, (UInt32)value);
                                        break;
                                    case Linear.Common.Protocols.eWriteProtocol.WB:
                                        transport.WriteByte(lastAddress, pmcmd, (byte)value);
                                        break;
                                    case Linear.Common.Protocols.eWriteProtocol.WK:
                                        transport.BlockWrite(lastAddress, pmcmd, data);
                                        break;
                                    // MB reads the current byte, keeps the bits outside the mask
                                    // and replaces the masked bits with the value. For example,
                                    // current 0xA5, mask 0x0F and value 0x03 give 0xA0 | 0x03 =
                                    // 0xA3, which is then written back.
                                    case Linear.Common.Protocols.eWriteProtocol.MB:
                                        {
                                            byte x = transport.ReadByte(lastAddress, pmcmd);
                                            byte b = (byte)(x & ~validateVal & 0x00FF);
                                            byte and = (byte)(value & validateVal & 0x00FF);
                                            b = (byte)((b | and) & 0xFF);
                                            transport.WriteByte(lastAddress, pmcmd, b);
                                        }
                                        break;

                                    // MW does the same as MB on 16 bits. The ulong results are
                                    // cast to ushort, so only the low 16 bits of mask and value
                                    // matter.
                                    case Linear.Common.Protocols.eWriteProtocol.MW:
                                        {
                                            ushort x = transport.ReadWord(lastAddress, pmcmd).EntireWord;
                                            ushort b = (ushort)(x & ~validateVal);
                                            ushort and = (UInt16)(value & validateVal);
                                            b |= (UInt16)and;
                                            transport.WriteWord(lastAddress, pmcmd, new SmBusWord(b));
                                        }
                                        break;
                                    // An extended (two-byte) command is sent as a byte write of
                                    // its low byte to its high byte used as the command. A
                                    // one-byte command goes out as a plain SMBus send byte.
                                    case Linear.Common.Protocols.eWriteProtocol.SB:
                                        {
                                            if (pmcmd.IsExtended)
                                            {
                                                transport.WriteByte(lastAddress, new SmBusCommand((ushort)pmcmd.CommandHigh), pmcmd.CommandLow);
                                            }
                                            else
                                            {
                                                transport.SendByte(lastAddress, (byte)cmd);
                                            }
                                        }
                                        break;


                                }
                            }
                            // read now
                            {
                                // This switch runs for every record. Write protocols have no case
                                // here and fall through without reading.
                                switch (protocol)
                                {
                                    // RW compares the read word with the expected value, under the
                                    // mask if one was given, and only when field 3 held a value.
                                    // actualVal is kept for the log line and for
                                    // ExecutionCycleCount.
                                    case Linear.Common.Protocols.eWriteProtocol.RW:
                                        {
                                            var expected = new SmBusWord((UInt16)value);
                                            SmBusWord actual = transport.ReadWord(lastAddress, pmcmd);
                                            if (doValidate)
                                            {
                                                if (validateAnnotation)
                                                {
                                                    readOk = (expected.EntireWord & validateVal) == (actual.EntireWord & validateVal);
                                                }
                                                else
                                                {
                                                    readOk = expected.EntireWord == actual.EntireWord;
                                                }
                                            }
                                            actualVal = actual.EntireWord;
                                        }
                                        break;
                                    case Linear.Common.Protocols.eWriteProtocol.R32:
                                        {
                                            UInt32 expected = (UInt32)value;
                                            UInt32 actual = transport.Read32(lastAddress, pmcmd);
                                            if (doValidate)
                                            {
                                                if (validateAnnotation)
                                                {
                                                    readOk = (expected & validateVal) == (actual & validateVal);
                                                }
                                                else
                                                {
                                                    readOk = expected == actual;
                                                }
                                            }
                                            actualVal = actual;
                                        }
                                        break;
                                    // PUW polls the word until it matches or 2000 ms have passed,
                                    // and readOk reflects the last read. Without an expected
                                    // value, readOk stays true and the loop exits after a single
                                    // read.
                                    case Linear.Common.Protocols.eWriteProtocol.PUW:
                                        {
                                            Stopwatch timer = new Stopwatch();
                                            timer.Start();
                                            var expected = new SmBusWord((UInt16)value);

                                            while (true)
                                            {
                                                SmBusWord actual = transport.ReadWord(lastAddress, pmcmd);

                                                if (doValidate)
                                                {
                                                    if (validateAnnotation)
                                                    {
                                                        readOk = (expected.EntireWord & validateVal) == (actual.EntireWord & validateVal);

                                                    }
                                                    else
                                                    {
                                                        readOk = expected.EntireWord == actual.EntireWord;
                                                    }
                                                }
                                                actualVal = actual.EntireWord;
                                                if (!readOk)
                                                {
                                                    if (timer.ElapsedMilliseconds < 2000)
                                                    {
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        break;
                                    // PUB is the byte version of PUW: it polls until the masked or
                                    // exact match succeeds, or gives up after 2000 ms.
                                    case Linear.Common.Protocols.eWriteProtocol.PUB:
                                        {
                                            Stopwatch timer = new Stopwatch();
                                            timer.Start();
                                            byte expected = (byte)value;

                                            while (true)
                                            {
                                                byte actual = transport.ReadByte(lastAddress, pmcmd);

                                                if (doValidate)
                                                {
                                                    if (validateAnnotation)
                                                    {
                                                        readOk = (expected & validateVal) == (actual & validateVal);

                                                    }
                                                    else
                                                    {
                                                        readOk = expected == actual;
                                                    }
                                                }
                                                actualVal = actual;
                                                if (!readOk)
                                                {
                                                    if (timer.ElapsedMilliseconds < 2000)
                                                    {
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                        break;
                                    case Linear.Common.Protocols.eWriteProtocol.RB:
                                        {
                                            byte expected = (byte)value;
                                            byte actual = transport.ReadByte(lastAddress, pmcmd);
                                            if (doValidate)
                                            {
                                               
                                                if (validateAnnotation)
                                                {
                                                    readOk = (expected & validateVal) == (actual & validateVal);

                                                }
                                                else
                                                {
                                                    readOk = expected == actual;
                                                }
                                            }
                                            actualVal = actual;
                                        }
                                        break;

                                    // RK returns the whole block unchecked. The bytes are listed
                                    // in the log by appendLogReadBlock.
                                    case Linear.Common.Protocols.eWriteProtocol.RK:
                                        readResults = transport.BlockRead(lastAddress, pmcmd);
                                        break;
                                    // RCVB always validates. FailOnNack is held false around the
                                    // receive so a NACK cannot throw, and a NACKed receive is then
                                    // reported as 0xFF before the comparison.
                                    case Linear.Common.Protocols.eWriteProtocol.RCVB:
                                        {
                                            doValidate = true;
                                            byte expected = (byte)value;
                                            byte actual = 0xFF;
                                            bool origFailOnN = transport.FailOnNack;
                                            transport.FailOnNack = false;
                                            actual = transport.ReceiveByte(lastAddress); 
                                            transport.FailOnNack = origFailOnN;
                                            if (transport.AnyNack)
                                            {
                                                actual = 0xFF;
                                            }
                                            if (doValidate)
                                            {
                                                if (validateAnnotation)
                                                {
                                                    readOk = (expected & validateVal) == (actual & validateVal);
                                                }
                                                else
                                                {
                                                    readOk = expected == actual;
                                                }
                                            }
                                            actualVal = actual;
                                        }
                                        break;
                                }
                            }

                            // Taken from the transaction just run. A record passes only if it was
                            // not NACKed and its read check, if any, succeeded.
                            bool nack = transport.TransactionNacked;
                            validatePass = (!nack) && readOk;
                            nackOccurred |= nack;

                            // Stays set once any record has failed; see its declaration.
                            totalPass = totalPass || (!validatePass);

                            // Write records leave actualVal at 0, so after a write,
                            // ExecutionCycleCount becomes 0.
                            prevRead = actualVal;
                            // Reads are logged with their value and a NACK or FAIL mark, and block
                            // reads with their byte list. Writes are logged with only a NACK mark,
                            // and block writes with their data.
                            if (!write)
                            {
                                if (protocol == Linear.Common.Protocols.eWriteProtocol.RK)
                                {
                                    appendLogReadBlock(_recNum, paddress, cmd, protocol, value, nack, readResults, readOk, line, log);
                                }
                                else
                                {
                                    appendLogRead(_recNum, paddress, cmd, protocol, value, nack, actualVal, readOk, line, log);
                                }

                                if (evalResult != null)
                                {
                                    appendComment(string.Format("\t{0}",evalResult), log);
                                }

                            }
                            else
                            {
                                if (protocol == Linear.Common.Protocols.eWriteProtocol.WK)
                                {
                                    appendLogBlockWrite(_recNum, paddress, cmd, protocol, nack, data, line, log);
                                }
                                else
                                {
                                    appendLogWrite(_recNum, paddress, cmd, protocol, value, nack, line, log);
                                }
                            }


                            // With stopOnFailure, the first failing record ends the file here, and
                            // the status and exception below then report the failure.
                            if (!validatePass && stopOnFailure)
                            {
                                appendComment("Abort Script On Fail option selected, stopping...", log);
                                break;
                            }

                            cycle++;

                            #endregion
                        }
                        else
                        {
                            // Lines with no record end up here: blank lines, comment-only lines,
                            // and keyword lines. The trailing comment is logged (empty unless `//`
                            // or ReadMetrics set it), followed by any ExecuteSys or DC590 output.
                            appendComment(trailingComment, log);
                            if (evalResult != null)
                            {
                                appendComment(string.Format("\t{0}", evalResult), log);
                            }
                        }
                      
                    }
                }
                // The status is set after the file ends, after a break on failure, and after a
                // cancel, in which case it reflects only the records that ran.
                log.setLogStatus(totalPass ? eLogStatus.Fail : eLogStatus.Success);
                log.updateLog();
                retVal = !totalPass;

                if (totalPass && stopOnFailure)
                {
                    // This throw is caught by the catch just below, which logs it with the last
                    // line number and, since stopOnFailure is set, throws again for the caller.
                    throw new Exception("Failing record!");
                }
            }
            catch (Exception e)
            {
                // Parse errors, unknown protocols and transport exceptions all end the script
                // here. The message carries _recNum, and the exception is rethrown only with
                // stopOnFailure; otherwise the method returns false.
                log.setLogStatus(eLogStatus.Fail);
                string msg = string.Format("Fail on line {0}: exception thrown: {1} ", _recNum, e.Message);
                log.appendLogText(msg);
                Trace.WriteLine(e.Message);
                if (stopOnFailure)
                {
                    throw new Exception(msg);
                }
            }
            finally
            {
                // Restores the caller's transport settings on every exit path, including the
                // rethrow.
                transport.FailOnNack = origFailOnNack;
                transport.RetryOnNack = origRetryOnNack;
                transport.UsePec = origUsePec;
            }

            return retVal;
        }
        #endregion

        #region Private Methods

        #region UI Updates

        /// <summary>
        /// Part of IScriptLog. The text is appended to the builder, and then the whole builder is
        /// copied into the box again, so each call costs time in proportion to the total log
        /// length.
        /// </summary>
        public void appendLogText(string rtfAppend)
        {
            rtfStringBuilder.Append(rtfAppend);

            updateLog();
        }

        /// <summary>
        /// updateRtfText places the caret at the end, and ScrollToCaret then brings the newest text
        /// into view.
        /// </summary>
        public void updateLog()
        {
            updateRtfText();
            rtfLog.ScrollToCaret();
            rtfLog.Update();
        }

        /// <summary>
        /// Empties both the box and the builder; if the builder kept its text, the next update
        /// would copy the old text back.
        /// </summary>
        public void clearLog()
        {
            rtfLog.Clear();
            rtfStringBuilder.Remove(0, rtfStringBuilder.Length);
        }

        #endregion

        #region Dialog Events

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
        }

        /// <summary>
        /// A running looped script is cancelled at its next line. Errors while persisting settings
        /// are swallowed, so they cannot block the form from closing.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            if (_loopingScript)
            {
                CancelScript();
            }
            try
            {
                txtCommandFile.PersistSetting();
                txtCommandByte.PersistSetting();
                txtI2CAddress.PersistSetting();
                txtCommandFile.PersistSetting();
            }
            catch (Exception)
            {

            }
          
        }
        #endregion

        #region GUI Events

        private void radioSendByte_CheckedChanged(object sender, EventArgs e)
        {
            // Shared CheckedChanged handler for all three radios. It sets the data box width to
            // match the mode (0 bytes for send, 1 for byte, 2 for word), revalidates the box and
            // clears the previous read result.
            if (this.radioSendByte.Checked) txtDataBytes.NumBytes = 0;
            else if (this.radioWriteReadByte.Checked) txtDataBytes.NumBytes = 1;
            else if (this.radioWriteReadWord.Checked) txtDataBytes.NumBytes = 2;
            txtDataBytes.DoValidate();

            this.txtDataRead.Text = "";

            updateGUI();
        }

        private void updateGUI()
        {
            // Returns at once if called again through an event raised by its own control updates.
            if (_updating) return;
            _updating = true;
            try
            {
                bool isSendByte = this.radioSendByte.Checked;
                // Send Cmd has no data and no read, so the read button and data box are disabled
                // in that mode.
                btnRead.Enabled = !isSendByte;
                txtDataBytes.Enabled = !isSendByte;

                this.btnWrite.Enabled = true;

                // Run is enabled only when the path is set and the file exists on disk.
                btnRunCmdFile.Enabled = _cmdFile != null && File.Exists(_cmdFile);


                this.btnWrite.Text = isSendByte ? "Send Cmd" : "Write";
                updatePecByte();

                // Writing the text box fires TextChanged, and the _updating flag makes that
                // handler ignore it.
                txtCommandFile.Text = _cmdFile;
                // Light red for Fail, light green for Success, and the default window colour for
                // Undetermined.
                switch (_logStatus)
                {
                    case eLogStatus.Undetermined:
                        rtfLog.BackColor = System.Drawing.SystemColors.Window;
                        break;
                    case eLogStatus.Fail:
                        rtfLog.BackColor = System.Drawing.Color.FromArgb(0xff, 0xc0, 0xc0);
                        break;
                    case eLogStatus.Success:
                        rtfLog.BackColor = System.Drawing.Color.FromArgb(0xc0, 0xff, 0xc0);
                        break;
                }
                // The delay controls are enabled only when looping is checked, and the delay
                // amount and poll option only when the delay is also checked.
                bool loopingScript = chkLoopScript.Checked;
                bool delayLooping = chkDelayBetweenLoops.Checked && loopingScript;
                chkDelayBetweenLoops.Enabled = loopingScript;
                numDelayBetweenScriptLoops.Enabled = chkPollTelemetryWhileWaiting.Enabled = delayLooping;


                // Group enabling/disabling.
                Control[] writeGroup = new Control[] { label15, numI2CWriteBytes, hexWriteBytes, label11 };
                // On the raw I2C tab, each group's count and byte fields follow its Write or Read
                // checkbox.
                Control[] readGroup = new Control[] { label13, numI2CReadBytes, label14 };
                enableGroup(writeGroup, chkI2CWrite.Checked);
                enableGroup(readGroup, chkI2CRead.Checked);

           
            }
            finally
            {
                _updating = false;
            }
        }

        private void enableGroup(Control[] controls, bool enable)
        {
            foreach (var c in controls)
            {
                c.Enabled = enable;
            }
        }



        private void chkUsePec_CheckedChanged(object sender, EventArgs e)
        {
            updatePecByte();
        }

        /// <summary>
        /// Shows the PEC that a write in the current mode would carry. The bytes covered are the
        /// 8-bit address with the write bit, the command high byte when the command is extended,
        /// the low byte, and then the data low byte first; a word 0x1234, for example, adds 0x34
        /// then 0x12. Invalid input, or no radio checked, leaves the label text unchanged.
        /// </summary>
        private void updatePecByte()
        {
            lblPecByte.Visible = this.chkUsePec.Checked;
            try
            {
                List<byte> data = new List<byte>();
                data.Add(this.address.AddressWithWriteBit);
                if (this.command.IsExtended)
                {
                    data.Add(this.command.CommandHigh);
                }
                data.Add(this.command.CommandLow);
                switch (this.protocol)
                {
                    case eProtocol.WriteReadByte:
                        {
                            data.Add((byte)(txtDataBytes.Value & 0xff));
                            break;
                        }
                    case eProtocol.WriteReadWord:
                        {
                            data.Add((byte)(txtDataBytes.Value & 0xff));
                            data.Add((byte)((txtDataBytes.Value >> 8) & 0xff));
                            break;
                        }
                    case eProtocol.SendByte:
                        {
                            break;
                        }
                    default:
                        throw new NotImplementedException();
                }
                this.lblPecByte.Text = string.Format("Expected PEC Byte 0x{0:X2}", Linear.Common.Interfaces.PECCalc.Instance.GetTxPEC(data.ToArray()));
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Takes the lock from the hierarchy registered in ObjectFactory rather than from
        /// _hierarchy.
        /// </summary>
        private HierarchyAndTransportDisposableLock usingConnection()
        {
            var ih = ObjectFactory.GetInstance<IProjectHierarchy>();
            return ih.DisposableLockWithComms;
        }

        /// <summary>
        /// Wired to btnWrite in InitializeComponent. Any exception from the write is shown in a
        /// message box.
        /// </summary>
        private void txtDataBytes_Click(object sender, EventArgs e)
        {
            try
            {
                write();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Holds the _hierarchy lock and the ObjectFactory hierarchy lock, nested, and uses the
        /// transport from the inner one. PEC follows the checkbox only for this write and is
        /// restored in finally, where _transport is also cleared.
        /// </summary>
        private void write()
        {
            using (this._hierarchy.DisposableLockWithComms)
            {
                using (HierarchyAndTransportDisposableLock htk = usingConnection())
                {
                    _transport = htk.Transport;
                    bool usePec = _transport.UsePec;
                    try
                    {
                        _transport.UsePec = this.chkUsePec.Checked;
                        switch (this.protocol)
                        {
                            case eProtocol.SendByte:
                                {
                                    // Send Cmd goes through ExtendedCmdHelper, which receives the
                                    // full SmBusCommand including any high byte.
                                    global::PRINOMEX.ExtendedCmdHelper.SendCommand(_transport, this.address, this.command);
                                    break;
                                }
                            case eProtocol.WriteReadByte:
                                {
                                    _transport.WriteByte(this.address, this.command, (byte)txtDataBytes.Value);
                                    break;
                                }
                            case eProtocol.WriteReadWord:
                                {
                                    _transport.WriteWord(this.address, this.command, new SmBusWord((ushort)txtDataBytes.Value));
                                    break;
                                }
                            default:
                                throw new NotImplementedException();
                        }
                    }
                    finally
                    {
                        _transport.UsePec = usePec;
                        _transport = null;
                    }
                }
            }
        }

        /// <summary>
        /// Sets _transport inside the lock before calling read(), which expects it to be set.
        /// Errors are shown in a message box.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                using (HierarchyAndTransportDisposableLock htk = _hierarchy.DisposableLockWithComms)
                {
                    _transport = htk.Transport;
                    read();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads with PEC set from the checkbox and restores the transport's previous PEC setting
        /// afterwards. Send Cmd has no read; the button is disabled in that mode, and this throws
        /// if it is reached anyway.
        /// </summary>
        private void read()
        {
            bool usePec = _transport.UsePec;
            try
            {
                _transport.UsePec = this.chkUsePec.Checked;
                switch (this.protocol)
                {
                    case eProtocol.SendByte:
                        {
                            throw new NotImplementedException();
                        }
                    case eProtocol.WriteReadByte:
                        {
                            // Shown as two hex digits for a byte and four for a word; for example,
                            // a byte 0x1F shows as "0x1F".
                            this.txtDataRead.Text = string.Format("0x{0:X2}", this._transport.ReadByte(this.address, this.command));
                            break;
                        }
                    case eProtocol.WriteReadWord:
                        {
                            this.txtDataRead.Text = string.Format("0x{0:X4}", this._transport.ReadWord(this.address, this.command).EntireWord);
                            break;
                        }
                    default:
                        throw new NotImplementedException();
                }
            }
            finally
            {
                _transport.UsePec = usePec;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Clearing the flag ends a running loop after its current pass, then the form closes.
            _loopingScript = false;
            Close();
        }

        /// <summary>
        /// Restores the persisted radio, address, command, data and file values. The raw write box
        /// is sized to the byte count before the first updateGUI so the two agree.
        /// </summary>
        private void I2CLowLevelTool_Load(object sender, EventArgs e)
        {
            this.radioSendByte.Recall();
            this.radioWriteReadByte.Recall();
            this.radioWriteReadWord.Recall();
            this.txtDataBytes.Recall();
            this.txtCommandByte.Recall();
            this.txtI2CAddress.Recall();
            this.txtCommandFile.Recall();
            this.hexWriteBytes.Recall();
            this.hexI2CAddr.Recall();
            this.hexWriteBytes.NumBytes = (int)numI2CWriteBytes.Value;
            updateGUI();
        }

        /// <summary>
        /// Works as a toggle. While a looped run is in progress, the DoEvents calls inside the run
        /// let a second click re-enter this handler, which sees _loopingScript set and cancels
        /// instead of starting another run.
        /// </summary>
        private void btnRunCmdFile_Click(object sender, EventArgs e)
        {
            Application.UseWaitCursor = true;
            try
            {
                if (_loopingScript)
                {
                    btnRunCmdFile.Text = "Run";
                    btnRunCmdFile.Update();
                    _loopingScript = false;
                    CancelScript();
                    return;
                }
                // The options are captured when the run starts. RunScriptFile re-reads the abort
                // checkbox on every pass.
                _loopingScript = chkLoopScript.Checked;
                _stopScriptOnFailure = chkAbortOnFailure.Checked;
                RunI2CFile(_cmdFile, chkSubsSelectedChipAddress.Checked);
            }
            finally
            {
                // Runs on both the starting and the cancelling call, so looping is always off and
                // the caption is reset once this handler ends.
                _loopingScript = false;
                this.btnRunCmdFile.Text = "Run";
                Application.UseWaitCursor = false;
            }
        }


        #endregion

        #region File Processing
        /// <summary>
        /// Ignores lines until one contains $$StartDataExchange. After that, each line is cut at
        /// the "Index:0 marker, echoed to the log, and then either waits or drives the byte-level
        /// I2C transport. Expected receive bytes are collected between start and stop and checked
        /// when the stop condition executes the transaction. Any failure marks the run Fail; the
        /// transport settings and the status are restored in finally.
        /// </summary>
        private void mRunPcfFile(ISmBusTransport transport, string filename)
        {
            var origFailOnNack = transport.FailOnNack;
            var origRetryOnNack = transport.RetryOnNack;
            var origUsePec = transport.UsePec;
            bool failed = false;
            this.clearLog();
            this.setLogStatus(eLogStatus.Undetermined);

            try
            {
                transport.UsePec = false;
                transport.FailOnNack = false;
                transport.RetryOnNack = false;
                // Text from this marker onward is treated as a trailing comment and removed from
                // the record.
                const string _telltaleForCrud = "\"Index:0";
                Regex reSleep = new Regex("^SLEEP-[^,]+,");
                Regex reI2C = new Regex("^(FUNCTIONCALL|I2CFunctioncall)-");
                // Matches an operation name, optionally followed by a "-0x" argument of two
                // characters.
                Regex reI2CArg = new Regex("^(ACKEN|ACKDIS|I2CSTARTCOND|I2CREPEATEDSTARTCOND|I2CSTOPCOND|I2CTXATNIL|I2CTX|I2CRX)(-0x(..)){0,1}");
                int transactionNumber = 1;

                using (StreamReader reader = new StreamReader(filename))
                {
                    // Filled by receive operations and cleared after each stop, so each
                    // transaction is checked only against its own expected bytes.
                    List<byte> expectedBytes = new List<byte>();
                    bool readRec = false;
                    while (!reader.EndOfStream)
                    {
                        string trailingComment = string.Empty;
                        string line = reader.ReadLine();
                        string strippedLine = line;

                        if (!readRec)
                        {
                            if (strippedLine.Contains("$$StartDataExchange"))
                            {
                                readRec = true;
                            }
                        }
                        else
                        {
                            if (strippedLine.Contains(_telltaleForCrud))
                            {
                                int index = strippedLine.IndexOf(_telltaleForCrud);
                                strippedLine = strippedLine.Substring(0, index);
                                trailingComment = line.Substring(index, line.Length - index);
                            }

                            if (strippedLine.Length > 0)
                            {
                                // Every record is echoed to the log before it runs.
                                appendLogText(string.Format(@"{{\rtf1 {0}}}", line));
                                if (reSleep.Match(strippedLine).Success)
                                {
                                    // SLEEP records always wait 2000 ms, whatever value the record
                                    // gives.
                                    System.Threading.Thread.Sleep(2000);
                                }
                                else if (reI2C.Match(strippedLine).Success)
                                {
                                    // The text in the first group of reI2C is treated as the
                                    // operation. If it matches the operation pattern, I2CTX sends
                                    // the argument byte, and I2CRX records the byte as expected
                                    // and clocks one byte in with an ACK.
                                    Match m = reI2C.Match(strippedLine);
                                    string function = m.Groups[1].Value.Trim();
                                    if (reI2CArg.Match(function).Success)
                                    {
                                        m = reI2CArg.Match(function);
                                        string op = m.Groups[1].Value.Trim();
                                        string args = m.Groups[2].Value.Trim();
                                        bool isSend = op == "I2CTX";
                                        bool isReceive = op == "I2CRXNACK" || op == "I2CRX";
                                        if (isSend | isReceive)
                                        {
                                            byte val = getPcfByteValue(args);
                                            if (isSend)
                                            {
                                                transport.I2CTransport.SendByte(val);
                                            }
                                            else if (isReceive)
                                            {
                                                expectedBytes.Add(val);
                                                if (op == "I2CRXNACK")
                                                {
                                                    transport.I2CTransport.ReceiveByteAndNack();
                                                }
                                                else
                                                {
                                                    transport.I2CTransport.ReceiveByteAndAck();
                                                }
                                            }
                                            Console.WriteLine(function);
                                        }
                                    }
                                    else
                                    {
                                        // When the operation pattern does not match, the text is
                                        // compared with the start, repeated-start and stop names.
                                        // Start begins a new transaction with a start condition
                                        // and a fixed first byte, and repeated start sends another
                                        // start condition with a fixed byte.
                                        if (function == "I2CSTARTCOND")
                                        {
                                            transport.I2CTransport.StartTransaction();
                                            transport.I2CTransport.SendStartCondition();
                                            transport.I2CTransport.SendByte(0xB6);
                                        }
                                        if (function == "I2CREPEATEDSTARTCOND")
                                        {
                                            transport.I2CTransport.SendStartCondition();
                                            transport.I2CTransport.SendByte(0xB7);
                                        }
                                        if (function == "I2CSTOPCOND")
                                        {
                                            // Stop executes the built transaction. A failed or
                                            // NACKed transaction is logged and the link is
                                            // reconnected. Otherwise the received count and then
                                            // each byte are compared with expectedBytes, and only
                                            // the first mismatched byte is reported.
                                            bool expectsData = expectedBytes.Count > 0;
                                            transport.I2CTransport.SendStopCondition();
                                            transport.I2CTransport.ExecuteTransaction();
                                            bool success = transport.TransactionSuccess;
                                            bool passed = success;
                                            if (!success || transport.I2CTransport.TransactionNacked)
                                            {
                                                failed = true;
                                                // transactionNumber advances only when a failure is
                                                // logged, so it counts failures rather than
                                                // transactions.
                                                appendLogText(string.Format("Transaction {0} failed: {1}\n", transactionNumber++, transport.TransactionNacked ? "NACK" : "transaction was not successful"));
                                                appendLogText(string.Format("\tTransaction: {0}\n", transport.I2CTransport.GetTransactionString()));
                                                appendLogText(string.Format("\tResponse: {0}\n", transport.I2CTransport.GetResponseString()));
                                                // Disconnecting and reconnecting after a failed
                                                // transaction resets the link before the next one.
                                                transport.Disconnect();
                                                transport.Connect();
                                            }
                                            else if (expectsData)
                                            {
                                                if (transport.I2CTransport.NumReceivedBytes != expectedBytes.Count)
                                                {
                                                    passed = false;
                                                    string reason = string.Format("expected {0} bytes but received {1}", expectedBytes.Count, transport.I2CTransport.ReceivedBytes.Length);
                                                    appendLogText(string.Format("Transaction {0} failed: {1}\n", transactionNumber++, reason));
                                                    appendLogText(string.Format("\tTransaction: {0}\n", transport.I2CTransport.GetTransactionString()));
                                                    appendLogText(string.Format("\tResponse: {0}\n", transport.I2CTransport.GetResponseString()));
                                                }
                                                else
                                                {
                                                    for (int i = 0; i < expectedBytes.Count; i++)
                                                    {
                                                        if (transport.I2CTransport.ReceivedBytes[i] != expectedBytes[i])
                                                        {
                                                            passed = false;
                                                            appendLogText(string.Format("Transaction {0} failed: {1}\n", transactionNumber++, string.Format("byte {0} expected 0x{1:X2} but read 0x{2:X2}", i, expectedBytes[i], transport.I2CTransport.ReceivedBytes[i])));
                                                            appendLogText(string.Format("\tTransaction: {0}\n", transport.I2CTransport.GetTransactionString()));
                                                            appendLogText(string.Format("\tResponse: {0}\n", transport.I2CTransport.GetResponseString()));
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            if (passed)
                                            {
                                                appendLogText("OK\n");
                                            }
                                            else
                                            {
                                                failed = true;
                                            }
                                            expectedBytes.Clear();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Lines that were nothing but a trailing comment are logged as
                                // comments.
                                this.appendComment(trailingComment);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends processing of the file; the finally block still restores the
                // transport and sets Fail.
                failed = true;
                Trace.WriteLine(ex.Message);
                appendLogText(string.Format("E:General failure: {0}", ex.Message));
            }
            finally
            {
                transport.FailOnNack = origFailOnNack;
                transport.RetryOnNack = origRetryOnNack;
                transport.UsePec = origUsePec;
                this.setLogStatus(failed ? eLogStatus.Fail : eLogStatus.Success);
                this.updateRtfText();
                this.rtfLog.ScrollToCaret();
            }
        }

        /// <summary>
        /// Builds a byte from a comma-separated list of bits, most significant first. "HIGH" or "1"
        /// counts as 1 and anything else as 0; for example, "1,0,HIGH,0" gives 0b1010 = 0x0A. Bits
        /// beyond the eighth shift the earliest ones out.
        /// </summary>
        private byte getPcfByteValue(string args)
        {
            byte val = 0;
            string[] bits = args.Split(',');
            foreach (string s in bits)
            {
                val <<= 1;
                if (s == "HIGH" || s == "1")
                {
                    val |= 1;
                }
            }
            return val;

        }

        /// <summary>
        /// Runs a recipe through CommandScriptInterpreter over an SmBusUtil wrapper. The transport
        /// is disconnected first so the wrapper can connect its own session. In finally, the
        /// wrapper is disconnected and the transport reconnected even when the script throws; the
        /// exception itself still propagates to the caller.
        /// </summary>
        private void mRunRecipeFile(ISmBusTransport transport, string filename)
        {
            transport.Disconnect();
            SmBusUtil util = new SmBusUtil(transport);
            try
            {
                util.Connect();
                var commandScript = CommandScriptInterpreter.Create(util, filename);
                if (commandScript.RunScript() == false)
                {
                    this.appendComment("Bad things happened:");
                    foreach (var err in commandScript.Errors)
                    {
                        this.appendComment(err);
                    }
                    this.setLogStatus(eLogStatus.Fail);
                }
                else
                {
                    this.appendComment("All is good! :)");
                    this.setLogStatus(eLogStatus.Success);
                }

                this.updateRtfText();
                this.rtfLog.ScrollToCaret();
            }
            finally
            {
                util.Disconnect();
                transport.Connect();
            }
        }

        /// <summary>
        /// Runs the OEM processor through an SmBusLoggerTee wrapper, with programStatusUpdate
        /// receiving live messages, and then logs the processor's own text followed by a result
        /// line. The direct assignment to rtfLog.Text is replaced by the next appendLogText, which
        /// copies the whole builder into the box.
        /// </summary>
        private void processSingleChipOemFile(ISmBusTransport transport, MemoryStream stream, bool program)
        {
            ProcessingLog log = new ProcessingLog();
            var newTransport = new SmBusLoggerTee(transport);
            OemFileProcessor.RunLTICTProgrammingHexFile(newTransport, stream, log, program, 
                                                        new OemFileProcessor.ProgrammingStatusUpdateDelegate(this.programStatusUpdate), false);
            this.rtfLog.Clear();
            this.rtfLog.Text = log.LogRtfText;

            // Any status other than Success counts as a failure, including Undetermined.
            bool failed = !((log.LogStatus == eLogStatus.Success));

            this.appendLogText(log.LogRtfText);
            if (log.LogStatus == eLogStatus.Success)
            {
                string op = program ? "Programmed.. Good job!" : "Verified!.. Good job!";
                this.appendLogText(string.Format(@"\ul1\b1 {0}\ul0\b0\n", op));
            }
            else
            {
                string op = program ? "programming" : "verification";
                string str = string.Format(@"\ul1\b1 There were errors during {0}!! :(\ul0\b0\n", op);
                this.appendLogText(str);
            }
            this.setLogStatus(failed ? eLogStatus.Fail : eLogStatus.Success);
            this.rtfLog.SelectionStart = this.rtfLog.TextLength;
            this.rtfLog.ScrollToCaret();
        }

        /// <summary>
        /// Same flow as processSingleChipOemFile, but through RawNvmHexFileProcessor, and it always
        /// reports the operation as programming.
        /// </summary>
        private void processRawNvmFile(ISmBusTransport transport, MemoryStream stream)
        {
            ProcessingLog log = new ProcessingLog();
            var newTransport = new SmBusLoggerTee(transport);
            RawNvmHexFileProcessor.ProgramRawNvmHexFile(newTransport, stream, log, new RawNvmHexFileProcessor.ProgrammingStatusUpdateDelegate(this.programStatusUpdate));
            this.rtfLog.Clear();
            this.rtfLog.Text = log.LogRtfText;

            bool failed = !(log.LogStatus == eLogStatus.Success);

            this.appendLogText( log.LogRtfText);
            if (log.LogStatus == eLogStatus.Success)
            {
                string op = "Programmed!.. Good job!";
                this.appendLogText(string.Format(@"\ul1\b1 {0}\ul0\b0\n\n\n\n\n", op));
            }
            else
            {
                string op = "programming";
                string str = string.Format(@"\ul1\b1 There were errors during {0}!! :(\ul0\b0\n", op);
                this.appendLogText(str);
            }
            this.setLogStatus(failed ? eLogStatus.Fail : eLogStatus.Success);
            this.rtfLog.SelectionStart = this.rtfLog.TextLength;
            this.rtfLog.ScrollToCaret();
        }

        /// <summary>
        /// Copies the file into a memory stream one byte at a time until PeekChar reports the end,
        /// then rewinds the stream so the processor reads it from the start.
        /// </summary>
        private void mRunRawNvmHexFile(ISmBusTransport transport, string filename)
        {
            this.clearLog();
            // process it for real
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryReader rdr = new BinaryReader(new FileStream(filename, FileMode.Open)))
                {
                    while (rdr.PeekChar() != -1)
                    {
                        stream.WriteByte(rdr.ReadByte());
                    }
                }
                stream.Flush();
                stream.Seek(0, SeekOrigin.Begin);
                this.processRawNvmFile(transport, stream);
            }
            this.updateRtfText();
            this.rtfLog.ScrollToCaret();
        }

        /// <summary>
        /// Same copy-and-rewind as the raw NVM path; the file is then processed with program set to
        /// true.
        /// </summary>
        private void mRunLTICTProgrammingHexFile(ISmBusTransport transport, string filename)
        {
            this.clearLog();
            // process it for real
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryReader rdr = new BinaryReader(new FileStream(filename, FileMode.Open)))
                {
                    while (rdr.PeekChar() != -1)
                    {
                        stream.WriteByte(rdr.ReadByte());
                    }
                }
                stream.Flush();
                stream.Seek(0, SeekOrigin.Begin);
                this.processSingleChipOemFile(transport, stream, true);
            }
            this.updateRtfText();
            this.rtfLog.ScrollToCaret();
        }


        /// <summary>
        /// Wraps the expression in a generated class whose method returns it as object, and
        /// compiles that class into an in-memory library referencing mscorlib, System and
        /// System.Data. The first compile error becomes an InvalidExpressionException. A runtime
        /// error in the expression is unwrapped from the reflection wrapper before rethrowing.
        /// Every call compiles and loads a new assembly; for example, "1+2" returns a boxed 3.
        /// </summary>
        private static object Eval(string sExpression)
        {
            CSharpCodeProvider objProviderCs = new CSharpCodeProvider();
            CompilerParameters objCompilerParameters = new CompilerParameters();
            objCompilerParameters.ReferencedAssemblies.Add("mscorlib.dll");
            objCompilerParameters.ReferencedAssemblies.Add("System.dll");
            objCompilerParameters.ReferencedAssemblies.Add("System.Data.dll");
            objCompilerParameters.CompilerOptions = "/t:library";
            objCompilerParameters.GenerateInMemory = true;
            StringBuilder sbCode = new StringBuilder("");
            sbCode.Append("using System;\n");
            sbCode.Append("using System.Data;\n");
            sbCode.Append("using System.Text.RegularExpressions;\n");
            sbCode.Append("using System.Globalization;\n");
            sbCode.Append("namespace Foon{\n");
            sbCode.Append("public class Random { \n");
            sbCode.Append("  public System.Object EvalCode(){\n" + "return (" + sExpression + "); }\n  }\n}\n");

            CompilerResults cr = objProviderCs.CompileAssemblyFromSource(
                                            objCompilerParameters,
                                                    new string[] { sbCode.ToString() });
            if (cr.Errors.Count > 0)
            {
                throw new System.Data.InvalidExpressionException(
                    string.Format("Error evaluating expression '{1}' --> {0}", cr.Errors[0].ErrorText, sExpression));
            }
            System.Reflection.Assembly a = cr.CompiledAssembly;
            object o = a.CreateInstance("Foon.Random");
            Type t = o.GetType();
            MethodInfo mi = t.GetMethod("EvalCode");

            object s = string.Empty;
            try
            {
                s = mi.Invoke(o, null);
            }
            catch (Exception ex)
            {
                throw ex.InnerException;
            }
            return s;
        }

        private static void onceAroundTelem(IPmbusTransport transport)
        {
        }

        #endregion

        #region Logging Utility

        /// <summary>
        /// Instance overload that logs into this form.
        /// </summary>
        private void appendLogRead(int lineNumber, byte address, ushort commandCode, Linear.Common.Protocols.eWriteProtocol protocol, UInt64 val, bool nack, ushort actualVal, bool readOk, string wholeLine)
        {
            appendLogRead(lineNumber, address, commandCode, protocol, val, nack, actualVal, readOk, wholeLine, this);
        }

        /// <summary>
        /// Writes the record number, a NACK mark or a plain marker, and the original line. The
        /// address, command, protocol and data parameters are not printed.
        /// </summary>
        private static void appendLogBlockWrite(int lineNumber, byte address, ushort commandCode,
                                                    Linear.Common.Protocols.eWriteProtocol protocol,
                                                    bool nack, byte[] writeBlock, string wholeLine, IScriptLog log)
        {
            string nackFlag = @"\b0 ";
            if (nack)
            {
                nackFlag = @"\cf1 NACK ";
            }

            log.appendLogText(string.Format(@"{0}{1}{{\rtf1 \tW\t {2}}}", lineNumber, nackFlag, wholeLine));
        }

        /// <summary>
        /// Lists the received bytes as hex, for example "0x01 0x02 ", after the original line. Only
        /// NACK is marked; block reads are never checked.
        /// </summary>
        private static void appendLogReadBlock(int lineNumber, byte address, ushort commandCode,
                                                     Linear.Common.Protocols.eWriteProtocol protocol,
                                                     UInt64 val, bool nack, byte[] actualVal, bool readOk, string wholeLine, IScriptLog log)
        {
            StringBuilder sb = new StringBuilder();

            foreach (byte b in actualVal)
            {
                sb.AppendFormat("0x{0:X2} ", b);
            }
            string nackFlag = @"\b0 ";
            if (nack)
            {
                nackFlag = @"\cf1 NACK ";
            }
            log.appendLogText(string.Format(@"{0}{1}{{\rtf1 \tR\tK\t {2}\t {3}}}", lineNumber, nackFlag, wholeLine, sb.ToString()));
        }

        /// <summary>
        /// The hex width follows the protocol: four digits for RW, eight for R32, and two
        /// otherwise; a byte 0x1F, for example, prints as "0x1F". NACK takes precedence over FAIL
        /// when both apply.
        /// </summary>
        private static void appendLogRead(int lineNumber, byte address, ushort commandCode,
                                                        Linear.Common.Protocols.eWriteProtocol protocol,
                                                        UInt64 val, bool nack, UInt64 actualVal, bool readOk, string wholeLine, IScriptLog log)
        {
            string format = "0x{0:X2}";
            if (protocol == Linear.Common.Protocols.eWriteProtocol.RW)
            {
                format = "0x{0:X4}";
            }
            if (protocol == Linear.Common.Protocols.eWriteProtocol.R32)
            {
                format = "0x{0:X8}";
            }
            string nackFlag = @"\b0 ";

            if (nack)
            {
                nackFlag = @"\cf1 NACK ";
            }
            else if (!readOk)
            {
                nackFlag = @"\cf1 FAIL ";
            }
            log.appendLogText(string.Format(@"{0}{1}{{\rtf1 \tR\tB\t {2}\t {3}}}", lineNumber, nackFlag, wholeLine, string.Format(format, actualVal)));
        }




        private void appendComment(string comment)
        {
            appendComment(comment, this);
        }

        private static void appendComment(string comment, IScriptLog log)
        {
            // Comments are wrapped in an `{\rtf1 ...}` group, just as the record lines are.
            log.appendLogText(string.Format(@"{{\rtf1 {0}}}", comment));
        }

        private void appendLogWrite(int lineNumber, byte address, ushort commandCode,
                                                Linear.Common.Protocols.eWriteProtocol protocol,
                                                UInt64 val, bool nack, string wholeLine)
        {
            appendLogWrite(lineNumber, address, commandCode, protocol, val, nack, wholeLine, this);
        }

        /// <summary>
        /// Writes are marked only for NACK; the written value is not printed, only the original
        /// line.
        /// </summary>
        private static void appendLogWrite(int lineNumber, byte address, ushort commandCode,
                                                       Linear.Common.Protocols.eWriteProtocol protocol,
                                                       UInt64 val, bool nack, string wholeLine, IScriptLog log)
        {
            log.appendLogText(string.Format(@"{0}{1}{{\rtf1 \tW\t {2}}}", lineNumber, nack ? @"\cf1 NACK " : @"\b0 ", wholeLine));
        }
        #endregion

        private void updateRtfText()
        {
            // The whole builder replaces the box text. Math.Max keeps the caret at 0 when the log
            // is empty.
            rtfLog.Text = rtfStringBuilder.ToString();
            rtfLog.Select(Math.Max(0, (rtfLog.TextLength - 1)), 0);
        }

        /// <summary>
        /// Parses hex with base 16, where an optional "0x" prefix is accepted. A value above FF
        /// throws an OverflowException, and the script catch reports it.
        /// </summary>
        private static byte parseByte(string s)
        {
            return Convert.ToByte(s, 16);
        }


        /// <summary>
        /// Cancelling the dialog keeps the previous path, and updateGUI then shows the path and
        /// refreshes the Run button either way.
        /// </summary>
        private void btnBrowseForCmdFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.RestoreDirectory = true;
            dlg.Title = "Open Byte Dump";
            dlg.Filter = "Command Files|*.recipe;*.rawi2c;*.pcf;*.txt|All files(*.*)|*.*";
            DialogResult rc = dlg.ShowDialog();
            if (rc == DialogResult.OK)
            {
                _cmdFile = dlg.FileName;
            }
            updateGUI();
        }

        private void tabpageCommandFiles_Click(object sender, EventArgs e)
        {

        }

        private void txtCommandFile_TextChanged(object sender, EventArgs e)
        {
            // Ignores changes made by updateGUI itself, so only user edits update _cmdFile.
            if (_updating) return;

            _cmdFile = txtCommandFile.Text;
            updateGUI();
        }

        private void txtI2CAddress_TextChanged(object sender, EventArgs e)
        {
            updatePecByte();
        }

        private void txtCommandByte_TextChanged(object sender, EventArgs e)
        {
            updatePecByte();
        }

        /// <summary>
        /// A data change can affect both the enabled state of the controls and the PEC shown.
        /// </summary>
        private void txtDataBytes_TextChanged(object sender, EventArgs e)
        {
            updateGUI();
            updatePecByte();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Aggressive verification is currently unavailable...");
        }

        private void chkLoopScript_CheckedChanged(object sender, EventArgs e)
        {
            updateGUI();
        }

        private void chkDelayBetweenLoops_CheckedChanged(object sender, EventArgs e)
        {
            updateGUI();
        }

        private void numDelayBetweenScriptLoops_ValueChanged(object sender, EventArgs e)
        {

        }

        private void chkPollTelemetryWhileWaiting_CheckedChanged(object sender, EventArgs e)
        {
            updateGUI();
        }

        private void chkAbortOnFailure_CheckedChanged(object sender, EventArgs e)
        {
            updateGUI();
        }

        /// <summary>
        /// Builds one transaction string and executes it under both comms locks. Write adds "Sa"
        /// with the 8-bit write address and one "T" per byte, read adds "Sa" with the read bit set,
        /// "A;" for every byte but the last and "R;" for the last, and "Sp;" closes it. For
        /// example, address 0x50, write 0x10, read 2 gives "SaA0;T10;SaA1;A;R;Sp;".
        /// </summary>
        private void btnI2CAction_Click(object sender, EventArgs e)
        {
            using (this._hierarchy.DisposableLockWithComms)
            {
                using (HierarchyAndTransportDisposableLock htk = usingConnection())
                {
                    _transport = htk.Transport;
                    try
                    {
                        StringBuilder _transactionString = new StringBuilder();
                        if (chkI2CWrite.Checked)
                        {
                            _transactionString.AppendFormat("Sa{0:X2};", hexI2CAddr.Value << 1);
                            var writeBytes = hexWriteBytes.AllHexBytes;
                            // Reads as many bytes from the write box as the count says;
                            // numI2CWriteBytes_ValueChanged keeps the box's width equal to that
                            // count.
                            for (int j = 0; j < numI2CWriteBytes.Value; j++)
                            {
                                _transactionString.AppendFormat("T{0:X2};", writeBytes[j]);
                            }
                        }

                        if (chkI2CRead.Checked)
                        {
                            _transactionString.AppendFormat("Sa{0:X2};", (hexI2CAddr.Value << 1) | (ulong)0x01);
                            for (int i = 0; i < numI2CReadBytes.Value; i++)
                            {
                                if (i == (numI2CReadBytes.Value - 1))
                                    _transactionString.AppendFormat("R;");
                                else
                                    _transactionString.AppendFormat("A;");
                            }

                        }
                        _transactionString.AppendFormat("Sp;");
                        _transport.I2CTransport.SetTransactionString(_transactionString.ToString());
                        // The expected read count is set before executing, so the transport knows
                        // how many bytes to collect.
                        _transport.I2CTransport.SetExpectedNumReadBytes((int)numI2CReadBytes.Value);
                        _transport.I2CTransport.ExecuteTransaction();
                        // On a NACK, the transport is purged and its raw response is shown instead
                        // of data.
                        if (_transport.I2CTransport.AnyNack)
                        {
                            _transport.Purge();
                            this.txtI2CResult.Text = "Nack: " + _transport.I2CTransport.GetResponseString();
                        }
                        else
                        {
                            this.txtI2CResult.Clear();

                            // Echo what has been written:
                            if (chkI2CWrite.Checked)
                            {
                                List<string> sb = new List<string>();
                                foreach (var b in hexWriteBytes.AllHexBytes)
                                {
                                    sb.Add(string.Format("0x{0:X2}", b));
                                }

                                txtI2CResult.Text = string.Format("(W:{0})", string.Join(", ", sb.ToArray()));
                            }
                            if (chkI2CRead.Checked)
                            {
                                if (chkI2CWrite.Checked)
                                {
                                    txtI2CResult.Text += "  ";
                                }

                                // Received bytes are appended after the write echo. With no bytes
                                // received, the text is replaced by a message, which drops the
                                // write echo.
                                if (_transport.I2CTransport.NumReceivedBytes > 0)
                                {
                                    List<string> sb2 = new List<string>();
                                    foreach (var b in _transport.I2CTransport.ReceivedBytes)
                                    {
                                        sb2.Add(string.Format("0x{0:X2}", b));
                                    }
                                    txtI2CResult.Text += string.Format(" --- (R:{0})", string.Join(", ", sb2.ToArray()));
                                }
                                else
                                {
                                    txtI2CResult.Text = "No Read Data Bytes!";
                                }

                            }
                            else
                            {
                                List<string> sb = new List<string>();
                                foreach (var b in hexWriteBytes.AllHexBytes)
                                {
                                    sb.Add(string.Format("0x{0:X2}", b));
                                }

                                txtI2CResult.Text = string.Format("(W:{0})", string.Join(", ", sb.ToArray()));
                            }
                        }
                        // The final result text is also written to the log. Exceptions are logged
                        // in full rather than shown in a message box.
                        appendLogText(txtI2CResult.Text + "\n");
                    }
                    catch (Exception ex)
                    {
                        appendLogText(ex.ToString());
                    }
                    finally
                    {
                        _transport = null;
                    }
                }
            }

        }

        private void numI2CWriteBytes_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the write box's byte count equal to the numeric count used when the
            // transaction string is built.
            hexWriteBytes.NumBytes = (int)numI2CWriteBytes.Value;
        }

        private void chkI2CWrite_CheckedChanged(object sender, EventArgs e)
        {
            updateGUI();
        }

        private void chkI2CRead_CheckedChanged(object sender, EventArgs e)
        {
            updateGUI();
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            clearLog();
        }




        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container, which owns the error provider created in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs (low-level SMBus, raw I2C, command files), with the log panel and
        /// splitter docked below them and a bottom panel holding button2. It also wires the
        /// handlers: btnWrite.Click goes to txtDataBytes_Click, and all three radios share
        /// radioSendByte_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(I2CLowLevelTool));
            this.label1 = new Label();
            this.label2 = new Label();
            this.btnWrite = new Button();
            this.label3 = new Label();
            this.btnRead = new Button();
            this.label4 = new Label();
            this.radioSendByte = new PersistableRadio();
            this.radioWriteReadByte = new PersistableRadio();
            this.radioWriteReadWord = new PersistableRadio();
            this.label5 = new Label();
            this.button2 = new Button();
            this.txtCommandByte = new FixedLengthHexTextbox();
            this.txtI2CAddress = new FixedLengthHexTextbox();
            this.txtDataRead = new FixedLengthHexTextbox();
            this.btnRunCmdFile = new Button();
            this.tabControl1 = new SafeTabControl();
            this.tabpageLowLevel = new TabPage();
            this.lblPecByte = new Label();
            this.chkUsePec = new CheckBox();
            this.txtDataBytes = new FixedLengthHexTextbox();
            this.tabPageRawI2C = new TabPage();
            this.txtI2CResult = new TextBox();
            this.groupI2CRead = new GroupBox();
            this.chkI2CRead = new CheckBox();
            this.label13 = new Label();
            this.numI2CReadBytes = new NumericUpDown();
            this.label14 = new Label();
            this.groupI2CWrite = new GroupBox();
            this.chkI2CWrite = new CheckBox();
            this.label15 = new Label();
            this.numI2CWriteBytes = new NumericUpDown();
            this.label11 = new Label();
            this.hexWriteBytes = new VariableLengthHexTextbox();
            this.btnI2CAction = new Button();
            this.label12 = new Label();
            this.label10 = new Label();
            this.hexI2CAddr = new FixedLengthHexTextbox();
            this.tabpageCommandFiles = new TabPage();
            this.chkSubsSelectedChipAddress = new CheckBox();
            this.chkAbortOnFailure = new CheckBox();
            this.grpLoopScriptSettings = new GroupBox();
            this.label9 = new Label();
            this.chkPollTelemetryWhileWaiting = new CheckBox();
            this.label8 = new Label();
            this.numDelayBetweenScriptLoops = new NumericUpDown();
            this.chkDelayBetweenLoops = new CheckBox();
            this.btnBrowseForCmdFile = new Button();
            this.txtCommandFile = new PersistableTextbox();
            this.chkLoopScript = new CheckBox();
            this.label7 = new Label();
            this.panel1 = new Panel();
            this.rtfLog = new RichTextBox();
            this.splitter1 = new Splitter();
            this.panelLog = new Panel();
            this.btnClearLog = new Button();
            this.label6 = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.tabControl1.SuspendLayout();
            this.tabpageLowLevel.SuspendLayout();
            this.tabPageRawI2C.SuspendLayout();
            this.groupI2CRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numI2CReadBytes)).BeginInit();
            this.groupI2CWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numI2CWriteBytes)).BeginInit();
            this.tabpageCommandFiles.SuspendLayout();
            this.grpLoopScriptSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayBetweenScriptLoops)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 252);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 202);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "";
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(123, 215);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 6;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.txtDataBytes_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(123, 266);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 7;
            this.btnRead.Text = "";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "";
            // 
            // radioSendByte
            // 
            this.radioSendByte.AutoSize = true;
            this.radioSendByte.Location = new System.Drawing.Point(33, 126);
            this.radioSendByte.Name = "radioSendByte";
            this.radioSendByte.Persist = false;
            this.radioSendByte.Size = new System.Drawing.Size(74, 17);
            this.radioSendByte.TabIndex = 2;
            this.radioSendByte.TabStop = true;
            this.radioSendByte.Text = "Send Cmd";
            this.radioSendByte.UseVisualStyleBackColor = true;
            this.radioSendByte.CheckedChanged += new System.EventHandler(this.radioSendByte_CheckedChanged);
            // 
            // radioWriteReadByte
            // 
            this.radioWriteReadByte.AutoSize = true;
            this.radioWriteReadByte.Location = new System.Drawing.Point(34, 149);
            this.radioWriteReadByte.Name = "radioWriteReadByte";
            this.radioWriteReadByte.Persist = false;
            this.radioWriteReadByte.Size = new System.Drawing.Size(105, 17);
            this.radioWriteReadByte.TabIndex = 3;
            this.radioWriteReadByte.TabStop = true;
            this.radioWriteReadByte.Text = "";
            this.radioWriteReadByte.UseVisualStyleBackColor = true;
            this.radioWriteReadByte.CheckedChanged += new System.EventHandler(this.radioSendByte_CheckedChanged);
            // 
            // radioWriteReadWord
            // 
            this.radioWriteReadWord.AutoSize = true;
            this.radioWriteReadWord.Location = new System.Drawing.Point(34, 172);
            this.radioWriteReadWord.Name = "radioWriteReadWord";
            this.radioWriteReadWord.Persist = false;
            this.radioWriteReadWord.Size = new System.Drawing.Size(110, 17);
            this.radioWriteReadWord.TabIndex = 4;
            this.radioWriteReadWord.TabStop = true;
            this.radioWriteReadWord.Text = "";
            this.radioWriteReadWord.UseVisualStyleBackColor = true;
            this.radioWriteReadWord.CheckedChanged += new System.EventHandler(this.radioSendByte_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(141, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(240, 10);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(95, 29);
            this.button2.TabIndex = 8;
            this.button2.Text = "";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtCommandByte
            // 
            this.txtCommandByte.ErrorProvider = null;
            this.txtCommandByte.Location = new System.Drawing.Point(9, 77);
            this.txtCommandByte.Name = "txtCommandByte";
            this.txtCommandByte.NumBytes = 2;
            this.txtCommandByte.Persist = true;
            this.txtCommandByte.Size = new System.Drawing.Size(100, 20);
            this.txtCommandByte.TabIndex = 1;
            this.txtCommandByte.Text = "";
            this.txtCommandByte.TextChanged += new System.EventHandler(this.txtCommandByte_TextChanged);
            // 
            // txtI2CAddress
            // 
            this.txtI2CAddress.ErrorProvider = null;
            this.txtI2CAddress.Location = new System.Drawing.Point(9, 34);
            this.txtI2CAddress.MaxVal = 65535UL;
            this.txtI2CAddress.MinVal = 0UL;
            this.txtI2CAddress.Name = "txtI2CAddress";
            this.txtI2CAddress.NumBytes = 1;
            this.txtI2CAddress.Persist = true;
            this.txtI2CAddress.Size = new System.Drawing.Size(100, 20);
            this.txtI2CAddress.TabIndex = 0;
            this.txtI2CAddress.Text = "";
            this.txtI2CAddress.TextChanged += new System.EventHandler(this.txtI2CAddress_TextChanged);
            // 
            // txtDataRead
            // 
            this.txtDataRead.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtDataRead.ErrorProvider = null;
            this.txtDataRead.Location = new System.Drawing.Point(7, 269);
            this.txtDataRead.Name = "txtDataRead";
            this.txtDataRead.NumBytes = 1;
            this.txtDataRead.Persist = true;
            this.txtDataRead.Size = new System.Drawing.Size(100, 20);
            this.txtDataRead.TabIndex = 3;
            // 
            // btnRunCmdFile
            // 
            this.btnRunCmdFile.Location = new System.Drawing.Point(374, 57);
            this.btnRunCmdFile.Name = "btnRunCmdFile";
            this.btnRunCmdFile.Size = new System.Drawing.Size(113, 32);
            this.btnRunCmdFile.TabIndex = 14;
            this.btnRunCmdFile.Text = "Run";
            this.btnRunCmdFile.UseVisualStyleBackColor = true;
            this.btnRunCmdFile.Click += new System.EventHandler(this.btnRunCmdFile_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabpageLowLevel);
            this.tabControl1.Controls.Add(this.tabPageRawI2C);
            this.tabControl1.Controls.Add(this.tabpageCommandFiles);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(605, 389);
            this.tabControl1.TabIndex = 15;
            // 
            // tabpageLowLevel
            // 
            this.tabpageLowLevel.Controls.Add(this.lblPecByte);
            this.tabpageLowLevel.Controls.Add(this.chkUsePec);
            this.tabpageLowLevel.Controls.Add(this.label3);
            this.tabpageLowLevel.Controls.Add(this.label1);
            this.tabpageLowLevel.Controls.Add(this.txtDataBytes);
            this.tabpageLowLevel.Controls.Add(this.label5);
            this.tabpageLowLevel.Controls.Add(this.label2);
            this.tabpageLowLevel.Controls.Add(this.radioWriteReadWord);
            this.tabpageLowLevel.Controls.Add(this.txtDataRead);
            this.tabpageLowLevel.Controls.Add(this.radioWriteReadByte);
            this.tabpageLowLevel.Controls.Add(this.btnWrite);
            this.tabpageLowLevel.Controls.Add(this.radioSendByte);
            this.tabpageLowLevel.Controls.Add(this.txtI2CAddress);
            this.tabpageLowLevel.Controls.Add(this.label4);
            this.tabpageLowLevel.Controls.Add(this.btnRead);
            this.tabpageLowLevel.Controls.Add(this.txtCommandByte);
            this.tabpageLowLevel.Location = new System.Drawing.Point(4, 22);
            this.tabpageLowLevel.Name = "tabpageLowLevel";
            this.tabpageLowLevel.Padding = new Padding(3);
            this.tabpageLowLevel.Size = new System.Drawing.Size(597, 363);
            this.tabpageLowLevel.TabIndex = 0;
            this.tabpageLowLevel.Text = "";
            this.tabpageLowLevel.UseVisualStyleBackColor = true;
            // 
            // lblPecByte
            // 
            this.lblPecByte.AutoSize = true;
            this.lblPecByte.Location = new System.Drawing.Point(158, 130);
            this.lblPecByte.Name = "lblPecByte";
            this.lblPecByte.Size = new System.Drawing.Size(55, 13);
            this.lblPecByte.TabIndex = 15;
            this.lblPecByte.Text = "";
            // 
            // chkUsePec
            // 
            this.chkUsePec.AutoSize = true;
            this.chkUsePec.Location = new System.Drawing.Point(161, 110);
            this.chkUsePec.Name = "chkUsePec";
            this.chkUsePec.Size = new System.Drawing.Size(69, 17);
            this.chkUsePec.TabIndex = 14;
            this.chkUsePec.Text = "";
            this.chkUsePec.UseVisualStyleBackColor = true;
            this.chkUsePec.CheckedChanged += new System.EventHandler(this.chkUsePec_CheckedChanged);
            // 
            // txtDataBytes
            // 
            this.txtDataBytes.ErrorProvider = null;
            this.txtDataBytes.Location = new System.Drawing.Point(7, 218);
            this.txtDataBytes.Name = "txtDataBytes";
            this.txtDataBytes.NumBytes = 1;
            this.txtDataBytes.Persist = true;
            this.txtDataBytes.Size = new System.Drawing.Size(100, 20);
            this.txtDataBytes.TabIndex = 5;
            this.txtDataBytes.Text = "";
            this.txtDataBytes.TextChanged += new System.EventHandler(this.txtDataBytes_TextChanged);
            // 
            // tabPageRawI2C
            // 
            this.tabPageRawI2C.Controls.Add(this.txtI2CResult);
            this.tabPageRawI2C.Controls.Add(this.groupI2CRead);
            this.tabPageRawI2C.Controls.Add(this.groupI2CWrite);
            this.tabPageRawI2C.Controls.Add(this.btnI2CAction);
            this.tabPageRawI2C.Controls.Add(this.label12);
            this.tabPageRawI2C.Controls.Add(this.label10);
            this.tabPageRawI2C.Controls.Add(this.hexI2CAddr);
            this.tabPageRawI2C.Location = new System.Drawing.Point(4, 22);
            this.tabPageRawI2C.Name = "tabPageRawI2C";
            this.tabPageRawI2C.Size = new System.Drawing.Size(597, 363);
            this.tabPageRawI2C.TabIndex = 2;
            this.tabPageRawI2C.Text = "";
            this.tabPageRawI2C.UseVisualStyleBackColor = true;
            // 
            // txtI2CResult
            // 
            this.txtI2CResult.Location = new System.Drawing.Point(161, 206);
            this.txtI2CResult.Multiline = true;
            this.txtI2CResult.Name = "txtI2CResult";
            this.txtI2CResult.ReadOnly = true;
            this.txtI2CResult.Size = new System.Drawing.Size(389, 42);
            this.txtI2CResult.TabIndex = 27;
            // 
            // groupI2CRead
            // 
            this.groupI2CRead.Controls.Add(this.chkI2CRead);
            this.groupI2CRead.Controls.Add(this.label13);
            this.groupI2CRead.Controls.Add(this.numI2CReadBytes);
            this.groupI2CRead.Controls.Add(this.label14);
            this.groupI2CRead.Location = new System.Drawing.Point(328, 55);
            this.groupI2CRead.Name = "groupI2CRead";
            this.groupI2CRead.Size = new System.Drawing.Size(261, 119);
            this.groupI2CRead.TabIndex = 26;
            this.groupI2CRead.TabStop = false;
            this.groupI2CRead.Text = "";
            // 
            // chkI2CRead
            // 
            this.chkI2CRead.AutoSize = true;
            this.chkI2CRead.Checked = true;
            this.chkI2CRead.CheckState = CheckState.Checked;
            this.chkI2CRead.Location = new System.Drawing.Point(6, 16);
            this.chkI2CRead.Name = "chkI2CRead";
            this.chkI2CRead.Size = new System.Drawing.Size(119, 17);
            this.chkI2CRead.TabIndex = 26;
            this.chkI2CRead.Text = "";
            this.chkI2CRead.UseVisualStyleBackColor = true;
            this.chkI2CRead.CheckedChanged += new System.EventHandler(this.chkI2CRead_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(154, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(84, 13);
            this.label13.TabIndex = 20;
            this.label13.Text = "";
            // 
            // numI2CReadBytes
            // 
            this.numI2CReadBytes.Location = new System.Drawing.Point(157, 32);
            this.numI2CReadBytes.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numI2CReadBytes.Name = "numI2CReadBytes";
            this.numI2CReadBytes.Size = new System.Drawing.Size(65, 20);
            this.numI2CReadBytes.TabIndex = 19;
            this.numI2CReadBytes.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(149, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(106, 13);
            this.label14.TabIndex = 21;
            this.label14.Text = "";
            // 
            // groupI2CWrite
            // 
            this.groupI2CWrite.Controls.Add(this.chkI2CWrite);
            this.groupI2CWrite.Controls.Add(this.label15);
            this.groupI2CWrite.Controls.Add(this.numI2CWriteBytes);
            this.groupI2CWrite.Controls.Add(this.label11);
            this.groupI2CWrite.Controls.Add(this.hexWriteBytes);
            this.groupI2CWrite.Location = new System.Drawing.Point(8, 55);
            this.groupI2CWrite.Name = "groupI2CWrite";
            this.groupI2CWrite.Size = new System.Drawing.Size(308, 119);
            this.groupI2CWrite.TabIndex = 25;
            this.groupI2CWrite.TabStop = false;
            this.groupI2CWrite.Text = "";
            // 
            // chkI2CWrite
            // 
            this.chkI2CWrite.AutoSize = true;
            this.chkI2CWrite.Location = new System.Drawing.Point(15, 19);
            this.chkI2CWrite.Name = "chkI2CWrite";
            this.chkI2CWrite.Size = new System.Drawing.Size(104, 17);
            this.chkI2CWrite.TabIndex = 25;
            this.chkI2CWrite.Text = "";
            this.chkI2CWrite.UseVisualStyleBackColor = true;
            this.chkI2CWrite.CheckedChanged += new System.EventHandler(this.chkI2CWrite_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(161, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "";
            // 
            // numI2CWriteBytes
            // 
            this.numI2CWriteBytes.Location = new System.Drawing.Point(164, 36);
            this.numI2CWriteBytes.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numI2CWriteBytes.Name = "numI2CWriteBytes";
            this.numI2CWriteBytes.Size = new System.Drawing.Size(65, 20);
            this.numI2CWriteBytes.TabIndex = 23;
            this.numI2CWriteBytes.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numI2CWriteBytes.ValueChanged += new System.EventHandler(this.numI2CWriteBytes_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 64);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(119, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "";
            // 
            // hexWriteBytes
            // 
            this.hexWriteBytes.ErrorProvider = null;
            this.hexWriteBytes.Location = new System.Drawing.Point(15, 80);
            this.hexWriteBytes.Name = "hexWriteBytes";
            this.hexWriteBytes.NumBytes = 1;
            this.hexWriteBytes.Persist = true;
            this.hexWriteBytes.NumBytes = 1;
            this.hexWriteBytes.Size = new System.Drawing.Size(276, 20);
            this.hexWriteBytes.TabIndex = 12;
            this.hexWriteBytes.Text = "";
            // 
            // btnI2CAction
            // 
            this.btnI2CAction.Location = new System.Drawing.Point(23, 189);
            this.btnI2CAction.Name = "btnI2CAction";
            this.btnI2CAction.Size = new System.Drawing.Size(118, 41);
            this.btnI2CAction.TabIndex = 22;
            this.btnI2CAction.Text = "";
            this.btnI2CAction.UseVisualStyleBackColor = true;
            this.btnI2CAction.Click += new System.EventHandler(this.btnI2CAction_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(158, 189);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "";
            // 
            // hexI2CAddr
            // 
            this.hexI2CAddr.ErrorProvider = null;
            this.hexI2CAddr.Location = new System.Drawing.Point(11, 29);
            this.hexI2CAddr.MaxVal = 127UL;
            this.hexI2CAddr.MinVal = 1UL;
            this.hexI2CAddr.Name = "hexI2CAddr";
            this.hexI2CAddr.NumBytes = 1;
            this.hexI2CAddr.Persist = true;
            this.hexI2CAddr.Size = new System.Drawing.Size(100, 20);
            this.hexI2CAddr.TabIndex = 10;
            this.hexI2CAddr.Text = "";
            // 
            // tabpageCommandFiles
            // 
            this.tabpageCommandFiles.Controls.Add(this.chkSubsSelectedChipAddress);
            this.tabpageCommandFiles.Controls.Add(this.chkAbortOnFailure);
            this.tabpageCommandFiles.Controls.Add(this.grpLoopScriptSettings);
            this.tabpageCommandFiles.Controls.Add(this.btnBrowseForCmdFile);
            this.tabpageCommandFiles.Controls.Add(this.btnRunCmdFile);
            this.tabpageCommandFiles.Controls.Add(this.txtCommandFile);
            this.tabpageCommandFiles.Controls.Add(this.chkLoopScript);
            this.tabpageCommandFiles.Controls.Add(this.label7);
            this.tabpageCommandFiles.Location = new System.Drawing.Point(4, 22);
            this.tabpageCommandFiles.Name = "tabpageCommandFiles";
            this.tabpageCommandFiles.Padding = new Padding(3);
            this.tabpageCommandFiles.Size = new System.Drawing.Size(597, 363);
            this.tabpageCommandFiles.TabIndex = 1;
            this.tabpageCommandFiles.Text = "";
            this.tabpageCommandFiles.UseVisualStyleBackColor = true;
            this.tabpageCommandFiles.Click += new System.EventHandler(this.tabpageCommandFiles_Click);
            // 
            // chkSubsSelectedChipAddress
            // 
            this.chkSubsSelectedChipAddress.Location = new System.Drawing.Point(18, 105);
            this.chkSubsSelectedChipAddress.Name = "chkSubsSelectedChipAddress";
            this.chkSubsSelectedChipAddress.Size = new System.Drawing.Size(163, 19);
            this.chkSubsSelectedChipAddress.TabIndex = 26;
            this.chkSubsSelectedChipAddress.Text = "";
            // 
            // chkAbortOnFailure
            // 
            this.chkAbortOnFailure.Checked = true;
            this.chkAbortOnFailure.CheckState = CheckState.Checked;
            this.chkAbortOnFailure.Location = new System.Drawing.Point(18, 80);
            this.chkAbortOnFailure.Name = "chkAbortOnFailure";
            this.chkAbortOnFailure.Size = new System.Drawing.Size(163, 19);
            this.chkAbortOnFailure.TabIndex = 25;
            this.chkAbortOnFailure.Text = "";
            this.chkAbortOnFailure.CheckedChanged += new System.EventHandler(this.chkAbortOnFailure_CheckedChanged);
            // 
            // grpLoopScriptSettings
            // 
            this.grpLoopScriptSettings.Controls.Add(this.label9);
            this.grpLoopScriptSettings.Controls.Add(this.chkPollTelemetryWhileWaiting);
            this.grpLoopScriptSettings.Controls.Add(this.label8);
            this.grpLoopScriptSettings.Controls.Add(this.numDelayBetweenScriptLoops);
            this.grpLoopScriptSettings.Controls.Add(this.chkDelayBetweenLoops);
            this.grpLoopScriptSettings.Location = new System.Drawing.Point(34, 132);
            this.grpLoopScriptSettings.Name = "grpLoopScriptSettings";
            this.grpLoopScriptSettings.Size = new System.Drawing.Size(453, 114);
            this.grpLoopScriptSettings.TabIndex = 24;
            this.grpLoopScriptSettings.TabStop = false;
            this.grpLoopScriptSettings.Text = "";
            this.grpLoopScriptSettings.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(153, 87);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "";
            this.label9.Visible = false;
            // 
            // chkPollTelemetryWhileWaiting
            // 
            this.chkPollTelemetryWhileWaiting.Location = new System.Drawing.Point(179, 81);
            this.chkPollTelemetryWhileWaiting.Name = "chkPollTelemetryWhileWaiting";
            this.chkPollTelemetryWhileWaiting.Size = new System.Drawing.Size(167, 19);
            this.chkPollTelemetryWhileWaiting.TabIndex = 26;
            this.chkPollTelemetryWhileWaiting.Text = "";
            this.chkPollTelemetryWhileWaiting.Visible = false;
            this.chkPollTelemetryWhileWaiting.CheckedChanged += new System.EventHandler(this.chkPollTelemetryWhileWaiting_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "";
            this.label8.Visible = false;
            // 
            // numDelayBetweenScriptLoops
            // 
            this.numDelayBetweenScriptLoops.Location = new System.Drawing.Point(27, 80);
            this.numDelayBetweenScriptLoops.Name = "numDelayBetweenScriptLoops";
            this.numDelayBetweenScriptLoops.Size = new System.Drawing.Size(120, 20);
            this.numDelayBetweenScriptLoops.TabIndex = 24;
            this.numDelayBetweenScriptLoops.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numDelayBetweenScriptLoops.Visible = false;
            this.numDelayBetweenScriptLoops.ValueChanged += new System.EventHandler(this.numDelayBetweenScriptLoops_ValueChanged);
            // 
            // chkDelayBetweenLoops
            // 
            this.chkDelayBetweenLoops.Location = new System.Drawing.Point(6, 44);
            this.chkDelayBetweenLoops.Name = "chkDelayBetweenLoops";
            this.chkDelayBetweenLoops.Size = new System.Drawing.Size(259, 19);
            this.chkDelayBetweenLoops.TabIndex = 23;
            this.chkDelayBetweenLoops.Text = "";
            this.chkDelayBetweenLoops.Visible = false;
            this.chkDelayBetweenLoops.CheckedChanged += new System.EventHandler(this.chkDelayBetweenLoops_CheckedChanged);
            // 
            // btnBrowseForCmdFile
            // 
            this.btnBrowseForCmdFile.Location = new System.Drawing.Point(488, 11);
            this.btnBrowseForCmdFile.Name = "btnBrowseForCmdFile";
            this.btnBrowseForCmdFile.Size = new System.Drawing.Size(32, 30);
            this.btnBrowseForCmdFile.TabIndex = 21;
            this.btnBrowseForCmdFile.Text = "";
            this.btnBrowseForCmdFile.UseVisualStyleBackColor = true;
            this.btnBrowseForCmdFile.Click += new System.EventHandler(this.btnBrowseForCmdFile_Click);
            // 
            // txtCommandFile
            // 
            this.txtCommandFile.Location = new System.Drawing.Point(18, 21);
            this.txtCommandFile.Name = "txtCommandFile";
            this.txtCommandFile.Persist = false;
            this.txtCommandFile.Size = new System.Drawing.Size(469, 20);
            this.txtCommandFile.TabIndex = 20;
            this.txtCommandFile.TextChanged += new System.EventHandler(this.txtCommandFile_TextChanged);
            // 
            // chkLoopScript
            // 
            this.chkLoopScript.Location = new System.Drawing.Point(18, 55);
            this.chkLoopScript.Name = "chkLoopScript";
            this.chkLoopScript.Size = new System.Drawing.Size(163, 19);
            this.chkLoopScript.TabIndex = 22;
            this.chkLoopScript.Text = "";
            this.chkLoopScript.CheckedChanged += new System.EventHandler(this.chkLoopScript_CheckedChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(15, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(522, 23);
            this.label7.TabIndex = 17;
            this.label7.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 600);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(605, 42);
            this.panel1.TabIndex = 16;
            // 
            // rtfLog
            // 
            this.rtfLog.Dock = DockStyle.Fill;
            this.rtfLog.Location = new System.Drawing.Point(0, 31);
            this.rtfLog.Name = "rtfLog";
            this.rtfLog.Size = new System.Drawing.Size(605, 170);
            this.rtfLog.TabIndex = 9;
            this.rtfLog.Text = "";
            // 
            // splitter1
            // 
            this.splitter1.Dock = DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 389);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(605, 10);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // panelLog
            // 
            this.panelLog.Controls.Add(this.btnClearLog);
            this.panelLog.Controls.Add(this.rtfLog);
            this.panelLog.Controls.Add(this.label6);
            this.panelLog.Dock = DockStyle.Bottom;
            this.panelLog.Location = new System.Drawing.Point(0, 399);
            this.panelLog.Name = "panelLog";
            this.panelLog.Size = new System.Drawing.Size(605, 201);
            this.panelLog.TabIndex = 21;
            // 
            // btnClearLog
            // 
            this.btnClearLog.Location = new System.Drawing.Point(510, 3);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(83, 22);
            this.btnClearLog.TabIndex = 28;
            this.btnClearLog.Text = "";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // label6
            // 
            this.label6.Dock = DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(605, 31);
            this.label6.TabIndex = 10;
            this.label6.Text = "";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // I2CLowLevelTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 642);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelLog);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "I2CLowLevelTool";
            this.Text = "";
            this.Load += new System.EventHandler(this.I2CLowLevelTool_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabpageLowLevel.ResumeLayout(false);
            this.tabpageLowLevel.PerformLayout();
            this.tabPageRawI2C.ResumeLayout(false);
            this.tabPageRawI2C.PerformLayout();
            this.groupI2CRead.ResumeLayout(false);
            this.groupI2CRead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numI2CReadBytes)).EndInit();
            this.groupI2CWrite.ResumeLayout(false);
            this.groupI2CWrite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numI2CWriteBytes)).EndInit();
            this.tabpageCommandFiles.ResumeLayout(false);
            this.tabpageCommandFiles.PerformLayout();
            this.grpLoopScriptSettings.ResumeLayout(false);
            this.grpLoopScriptSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDelayBetweenScriptLoops)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
