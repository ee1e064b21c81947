/*
 * Renders an HTML help page for the selected PMBus register field, showing its command code, data
 * type, paged or global style, current raw and translated value, and SMBus-style wire tables for
 * the bytes of a write and a read. Selection and field-change notifications only store the field
 * or restart a 500 ms timer. The timer tick, once the GUI is idle and no project is loading,
 * rebuilds the page on the UI thread. Each rebuild also refills two builders with the field's
 * write and read code snippets, which the Append buttons add to a code-clipboard text kept in the
 * app preferences and mirrored in a text box.
 */
using System;
using System.Text;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Generic;
using System.Security.Policy;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Shows protocol help and example code for the selected command.
	/// </summary>
	public class CommandHelp : AdjustableToolPanel, IListener<SelectedRegisterChanged>
	{
		/// <summary>
		/// Inserted into the head element of every generated page, including the error page.
		/// </summary>
		private string styleSheet = "";
		
		/// <summary>
		/// Field whose help is rendered; while null the page shows "Waiting...". Set by
		/// HandleEvent, and replaced on each qualifying tick by the first selected field.
		/// </summary>
		private FieldValuePair _fieldValuePair;
		/// <summary>
		/// Works as a debounce: every scheduleUpdate restarts it, so a burst of changes produces
		/// one rebuild. The tick stops it before rendering.
		/// </summary>
		private System.Windows.Forms.Timer _updateTimer;

		/// <summary>
		/// Write snippet from the last rebuild, read by the Append Write button. It is emptied on
		/// every rebuild, so for a read-only field it stays empty.
		/// </summary>
		private StringBuilder writeCodeToClipboard;
		/// <summary>
		/// Read snippet from the last rebuild, read by the Append Read button; it is emptied at the
		/// start of each rebuild's read section.
		/// </summary>
		private StringBuilder readCodeToClipboard;

		private System.ComponentModel.IContainer components = null;
		private LTWebBrowser webBrowser1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.Label lblAppendToCmdFile;
		private System.Windows.Forms.Button btnWrite;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripMenuItem cCodeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem linduinoSmBusCCodeToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.Panel panelClipboard;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtCodeClipboard;
		private System.Windows.Forms.Button btnAppendWrite;
		private System.Windows.Forms.Button btnAppendRead;
		private System.Windows.Forms.Button btnClearClipboard;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.CheckBox chkAutoAppendRegWritesToClip;

		/// <summary>
		/// Backed by the preferences singleton, so every get and set goes straight to the stored
		/// clipboard text rather than to a local copy.
		/// </summary>
		protected string clipText
		{
			get => AppPreferences.Instance.CodeClipboard;
			set => AppPreferences.Instance.CodeClipboard = value;
		}

		/// <summary>
		/// File URI of resources\html\clipboard.js in the folder that holds the executable.
		/// </summary>
		private string clipboardJsPath =>
			new Uri(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),"resources\\html\\clipboard.js")).AbsoluteUri;

		/// <summary>
		/// Picks the call name used in the page's example lines from the example-code style
		/// preference; the other primitive properties below follow the same pattern. They are read
		/// on each access, so a style change applies on the next rebuild.
		/// </summary>
		private string writeWordPrimitive
		{
			get
			{
				if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
				{
					return "";
				}
				return "";
			}
		}

		private string readWordPrimitive
		{
			get
			{
				if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
				{
					return "";
				}
				return "";
			}
		}

		private string writeWordReversePrimitive
		{
			get
			{
				if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
				{
					return "";
				}
				return "";
			}
		}

		private string readWordReversePrimitive
		{
			get
			{
				if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
				{
					return "";
				}
				return "";
			}
		}

		private string writeBytePrimitive
		{
			get
			{
				if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
				{
					return "";
				}
				return "";
			}
		}

		private string readBytePrimitive
		{
			get
			{
				if (AppPreferences.Instance.ExampleCodeStyle == AppPreferences.eExampleCode.CCode)
				{
					return "";
				}
				return "";
			}
		}

		/// <summary>
		/// InitializeComponent must run first so the controls exist; the timer must exist before
		/// the closing scheduleUpdate, which calls Stop on it.
		/// </summary>
		public CommandHelp()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			this.writeCodeToClipboard = new StringBuilder();
			this.readCodeToClipboard = new StringBuilder();
			
			ObjectFactory.GetInstance<IEventPublisher>().AddListener(this);
			// Called for every field change in the application; handleAnyFieldChanged filters
			// these down to the displayed field.
			BindingRuleManager.Instance.RegisterAnyFieldChangedListener(handleAnyFieldChanged);

			this._updateTimer = new System.Windows.Forms.Timer();
			this._updateTimer.Interval = 500;
			this._updateTimer.Tick += new System.EventHandler(this._updateTimer_Tick);

			// Schedules the first render; until the panel is created and visible, the tick returns
			// early and keeps polling every 500 ms.
			this.scheduleUpdate();
		}

		/// <summary>
		/// Stores the field carried by the event and defers the render to the timer, so rapid
		/// selection changes cause a single rebuild.
		/// </summary>
		public void HandleEvent(SelectedRegisterChanged reg)
		{
			_fieldValuePair = reg.FVP;
			this.scheduleUpdate();
		}

		private void _updateTimer_Tick(object sender, System.EventArgs e)
		{
			// Returns without stopping the timer, so ticking continues until the panel is shown.
			if (!this.IsHandleCreated || !this.Visible)
				return;

			// Waits out project loading the same way, retrying on the next tick.
			if (ObjectFactory.GetInstance<IApplicationController>().LoadingNewProject)
				return;

			// While the GUI is busy the timer keeps running, so the render is retried every
			// interval until it is idle.
			if (ObjectFactory.GetInstance<IApplicationController>().GUIIdle)
			{
				// The controller's selection takes priority over the event's field; with several
				// fields selected only the first is shown, and a null or empty selection keeps the
				// previous field.
				List<FieldValuePair> sel = ObjectFactory.GetInstance<IApplicationController>().SelectedFieldValuePair;
				if (sel != null && sel.Count > 0)
				{
					_fieldValuePair = sel[0];
				}

				// Stopping first makes each schedule render once; updateCommandDisplay can start
				// the timer again through scheduleUpdate.
				this._updateTimer.Stop();
				VoidDelegate d = new VoidDelegate(updateCommandDisplayOnUiThread);
				// Invoke runs the render synchronously through the control's message loop.
				this.Invoke(d);
			}
		}

		// Is called when any field changes in app, be it a mouse click on another register, reg map change, or what not
		private void handleAnyFieldChanged(FieldValuePair fvp)
		{
			// Changes made while the panel is hidden are ignored; the tick reads the current
			// selection once the panel is shown.
			if (!this.IsHandleCreated || !this.Visible)
				return;

			// Reference comparison with the displayed field. Status and telemetry fields are
			// excluded, so their value updates never trigger a re-render.
			if (_fieldValuePair == fvp && !fvp.IsStatus && !fvp.IsTelemetry)
			{
				this.scheduleUpdate();
			}
		}

		private void scheduleUpdate()
		{
			// Stop then Start resets the countdown. For example, changes at 0, 200 and 400 ms give
			// one tick near 900 ms.
			_updateTimer.Stop();
			_updateTimer.Interval = _updateTimer.Interval; // Causes the scheduleUpdate to be run "_updateTimer.Interval" milliseconds from now
			_updateTimer.Start();
		}

		/// <summary>
		/// Builds the whole page in one StringBuilder and assigns it to the browser once at the
		/// end. Every path that cannot render reschedules itself and returns before the assignment.
		/// </summary>
		private void updateCommandDisplay()
		{
			if (!this.IsHandleCreated || !this.Visible)
			{
				this.scheduleUpdate();
				return; // Bugfix: Otherwise for some reason the webbrowser will become completely embedded 
				//(white space above, scroll bars, etc...) when the GUI isn't visible(!)
			}

			// Re-syncs the text box with the stored clipboard text; setClipText writes only when
			// the two differ.
			setClipText(clipText);

			StringBuilder sb = new StringBuilder();

			sb.AppendFormat("<html><head>{0}</head>", styleSheet);
			if (_fieldValuePair == null)
			{
				sb.AppendFormat("<body>Waiting...</body></html>");
			}
			else
			{
				// The hierarchy lock is held for the whole render and released by the using block,
				// including on the early return and in the catch path.
				using (ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLock)
				{
					try
					{
						// Without a registered page for the field's page reference, the device
						// address below cannot be resolved, so the render is retried after another
						// interval.
						if (!ObjectFactory.GetInstance<IPhysicalPageRegistry>().HasPageFor(_fieldValuePair.WorkingModes.PageRef))
						{
							this.scheduleUpdate(); // Try again..., the array used below got changed somehow.  We never got to remove old listeners
							return;
						}

						//write reg info
						ObjectFactory.GetInstance<IProjectConfigState>().BuildMasterFieldList(_fieldValuePair.WorkingModes.MfrAndRev);
						// Must follow BuildMasterFieldList for the field's MfrAndRev; the lookup
						// is by field name, and its Description and Cmd.Global are used below.
						ProjectConfigState.CustomFieldInfo fieldInfo = ObjectFactory.GetInstance<IProjectConfigState>().GetMasterFieldInfo(_fieldValuePair.FieldInformation.Name);

						sb.AppendFormat("<body><nobr class='RegTitle'>{0}</nobr>", _fieldValuePair.FieldInformation.Name);
						sb.AppendFormat(" <br/><span class='RegSummary'>{0}</span> <p>\r\n", fieldInfo.Description);
						sb.AppendFormat("<table class='TableList' cellpadding='10'>");

						//write cmd info
						PmBusDataValue.eDataType dataType = _fieldValuePair.DataType;
						// A float field whose command uses the half-float representation is shown
						// as IEEEHalfFloat; any other field shows its own data type.
						if (_fieldValuePair.IsFloatType && _fieldValuePair.WorkingModes.GetFloatingPointRepresentation(_fieldValuePair.PmbusCommand) ==
						    eFloatingPointRepresentation.IEEEHalfFloatFormat)
						{
							dataType = PmBusDataValue.eDataType.IEEEHalfFloat;
						}

						sb.AppendFormat("<tr class=\"OddRow\">");
						sb.AppendFormat("<td>{0}={1}</td>", "Command", _fieldValuePair.PmbusCommand.Command);
						// Shows the enum's display value, not its identifier.
						sb.AppendFormat("<td>{0}={1}</td>", "CommandCode", EnumHelper.GetDisplayValue(dataType));
						sb.AppendFormat("<td>{0}={1}</td>", "CommandStyle", (_fieldValuePair.PmbusCommand.Global ? "Global" : "Paged"));
						sb.AppendFormat("<tr></tr>");//blank row

						//write value info
						sb.AppendFormat("<tr><th class='ListHeader'>Value</th></tr>");
						sb.AppendFormat("<tr class=\"OddRow\">");// << Else wise the background turns white because of the blank row above
						sb.AppendFormat("<td>{0}={1}</td>", "CommandValue", _fieldValuePair.CurrentValue.HexValueString);
						// Falls back to the hex value when there is no translated value; for
						// example, a HexValueString of 1A2B is shown as 0x1A2B.
						string dataValue = _fieldValuePair.DataValueWithUnits;
						if (String.IsNullOrEmpty(dataValue))
						{
							dataValue = String.Format("0x{0}", _fieldValuePair.CurrentValue.HexValueString);
						}

						sb.AppendFormat("<td>{0}={1}</td>", "CommandValueTranslation", dataValue );
						sb.AppendFormat("<tr></tr>");//blank row

						//write the address
						sb.AppendFormat("<tr class=\"OddRow\">");
						sb.AppendFormat("<tr></tr>");//blank row
						sb.AppendFormat("<td>TargetingValue={0}</td>", _fieldValuePair.PmbusCommand.Name);

						// The page supplies the device address used for the binary address string
						// and for both snippets.
						IDevicePage page = ObjectFactory.GetInstance<IPhysicalPageRegistry>().GetPage(_fieldValuePair.WorkingModes.PageRef);

						StringBuilder setPage = new StringBuilder();
						StringBuilder example = new StringBuilder();

						// Emptied before the read-only check, so a read-only field leaves no write
						// snippet behind.
						writeCodeToClipboard.Remove(0, writeCodeToClipboard.Length);

						// For example, address 0x5A gives "1011,010" in every table on the page.
						string binaryAddressString = sevenBitBinaryAddresString(page.Address.SevenBitAddress);

						// Read-only fields get no write table, only the read section below.
						if (_fieldValuePair.IsReadOnly)
						{
							sb.AppendFormat("<td>ReadOnly</td>");
							sb.AppendFormat("<td>CommandStyle=Read</td>");
							sb.AppendFormat("<tr></tr>");//blank row

							example.AppendFormat("/* Page: {2}. Send the PAGE command. */\r\n{3}({0},{1}, (uint8_t)({2}));\r\n", page.Address.SevenBitAddress, 0, _fieldValuePair.WorkingModes.PageRef.PageNum, this.writeBytePrimitive);
						}
						else
						{
							//Write, only if supported
							if (!fieldInfo.Cmd.Global)
							{
								// Paged commands are preceded by a Write Byte of the page number
								// to command code 0x00. For example, page 1 produces a data byte
								// of 0x01.
								example.AppendFormat("/* Page: {2}. Send the PAGE command. */\r\n{3}({0},{1}, (uint8_t)({2}));\r\n", page.Address.SevenBitAddress,
									0, _fieldValuePair.WorkingModes.PageRef.PageNum, writeBytePrimitive);

								setPage.AppendFormat("</p><p>First, <code>Write Byte</code> Page {0}", _fieldValuePair.WorkingModes.PageRef.PageNum);
								// The page number is cast to a byte for the table's data value.
								setPage.Append(buildWriteByteProtocolTable(binaryAddressString, 0x00,(byte) _fieldValuePair.WorkingModes.PageRef.PageNum));
							}
							sb.AppendFormat("<td>CommandStyle=Write</td>");
							//Write Protocol Snippet and Table
							if (_fieldValuePair.PmbusCommand.NumDataBytes == 2 ||
							    _fieldValuePair.PmbusCommand.NumDataBytes == 1)
							{
								// The snippet comes from the field: true selects the write form,
								// with the page's 7-bit address. The same text is also placed in
								// the page.
								writeCodeToClipboard.Append(_fieldValuePair.GetRegReadWriteClipboardCode(true, page.Address.SevenBitAddress));
								sb.Append(writeCodeToClipboard.ToString());
								setPage.AppendFormat("/* Command:{0} = {1}-based translation */\r\n", _fieldValuePair.PmbusCommand.Name, dataValue);
								// A 1-byte command gets a Write Byte table from ByteValue. A
								// 2-byte command gets a Write Word table from the whole word, in
								// the command's wire byte order.
								if (_fieldValuePair.PmbusCommand.NumDataBytes == 1)
								{
									setPage.Append(buildWriteByteProtocolTable(binaryAddressString,
										_fieldValuePair.PmbusCommand.Command,
										_fieldValuePair.CurrentValue.ByteValue));
								}
								else // (_fieldValuePair.PmbusCommand.NumDataBytes == 2)
								{
									setPage.Append(buildWriteWordProtocolTable(binaryAddressString,
										_fieldValuePair.PmbusCommand.Command,
										_fieldValuePair.CurrentValue.WordValue.EntireWord,
										_fieldValuePair.PmbusCommand.WireBigEndian));
								}
							}
							else
							{
								// Any other data size gets this message instead, with no table and
								// an empty write snippet.
								sb.AppendFormat("</p><p><i>Sorry, this Pmbus Command cannot writen at this time.</i>");
							}
							sb.AppendFormat("<tr></tr>");//blank row

							//Standard, non-Paged commands need to set/change the page
							sb.AppendFormat("<tr class=\"OddRow\">");
							// The paging prefix and the write table are appended after the write
							// row.
							sb.Append(setPage.ToString());
						}

						//Read Protocol Snippet and Table
						readCodeToClipboard.Remove(0, readCodeToClipboard.Length);

						// The read section is built for every field, read-only or not.
						sb.AppendFormat("<td>CommandStyle=Read</td>");
						sb.AppendFormat("<tr></tr>");//blank row

						sb.AppendFormat("<td>TargetingValue={0}</td>", _fieldValuePair.PmbusCommand.Name);
						sb.AppendFormat("<tr class=\"OddRow\">");


						//Collects the page + read command, vs example which is just the read command
						StringBuilder pageRead = new StringBuilder();
						//Write page command
						if (!fieldInfo.Cmd.Global)
						{
							// Paged commands get the same Write Byte page prefix before the read
							// table.
							pageRead.AppendFormat("</p><p>First, <code>Write Byte</code> Page {0}", _fieldValuePair.WorkingModes.PageRef.PageNum);
							pageRead.Append(buildWriteByteProtocolTable(binaryAddressString, 0x00, (byte)_fieldValuePair.WorkingModes.PageRef.PageNum));
						}

						if (_fieldValuePair.PmbusCommand.NumDataBytes == 2 ||
							_fieldValuePair.PmbusCommand.NumDataBytes == 1)
						{
							// false selects the read form of the field's snippet.
							readCodeToClipboard.Append(_fieldValuePair.GetRegReadWriteClipboardCode(false, page.Address.SevenBitAddress));
							//Read protocol table
							pageRead.AppendFormat("</p><p>Then, <code>Read Word</code> of {0}",
								_fieldValuePair.PmbusCommand.Name);
							// 1-byte commands get a read-byte table; 2-byte commands get a
							// read-word table whose data-byte order follows WireBigEndian.
							if (_fieldValuePair.PmbusCommand.NumDataBytes == 1)
							{
								pageRead.Append(buildReadByteProtocolTable(binaryAddressString,
									_fieldValuePair.PmbusCommand.Command));
							}
							else // (_fieldValuePair.PmbusCommand.NumDataBytes == 2)
							{
								pageRead.Append(buildReadWordProtocolTable(binaryAddressString,
									_fieldValuePair.PmbusCommand.Command, _fieldValuePair.PmbusCommand.WireBigEndian));
							}
						}
						else
						{
							sb.AppendFormat("</p><p><i>Sorry, this Pmbus Command cannot read at this time.</i>");
						}

						sb.AppendFormat(readCodeToClipboard.ToString());
						sb.AppendFormat("<tr></tr>");//blank row
						sb.AppendFormat("<tr class=\"OddRow\">");
						sb.Append(pageRead.ToString());
						sb.AppendFormat("</table></body></html>");
					}
					catch (Exception)
					{
						// Any exception while building discards the partial HTML and shows only a
						// failure message. The wording depends on whether the hierarchy reports a
						// mixed system.
						sb.Remove(0, sb.Length);
						sb.AppendFormat("<html><head>{0}</head>", styleSheet);
						string errMsg = "Read failure. Communicating...";
						sb.AppendFormat(ObjectFactory.GetInstance<IProjectHierarchy>().IsMixedSystem ? errMsg : "Read failure. Can't communicate");
					}
				}
			}
			sb.AppendFormat("</html>");
			// The browser receives the finished document in one assignment.
			webBrowser1.NiceDocumentText = sb.ToString();
		}

		/// <summary>
		/// Only each &lt;p&gt; becomes a CRLF; every other tag stays in the text. For example,
		/// "a&lt;p&gt;b" becomes "a\r\nb".
		/// </summary>
		private string formatClipboardText(string input)
		{
			//To copy to the clipboard, we need it to be plain formatted, so replace the paragraph tags with line breaks

			string output = input.Replace("<p>", "\r\n");
			return output;
		}

		/// <summary>
		/// Reads the word from _fieldValuePair. For a big-endian wire order the two bytes are
		/// swapped, so 0x1234 becomes 0x3412; otherwise it gives 0x1234.
		/// </summary>
		private string getExampleCodeWordHexValue(FieldValuePair fieldValuePair) 
		{
			if (_fieldValuePair.PmbusCommand.WireBigEndian)
			{
				ushort temp = (ushort)( ((_fieldValuePair.CurrentValue.WordValue.EntireWord & 0xFF00) >> 8) | ((_fieldValuePair.CurrentValue.WordValue.EntireWord & 0x00FF) << 8) );
				return String.Format("0x{0:X4}", temp);
			}
			else
			{
				return String.Format("0x{0:X4}", _fieldValuePair.CurrentValue.WordValue.EntireWord);
			}
		}


		/// <summary>
		/// Skipping identical text avoids a TextChanged round trip, since that handler writes the
		/// text back to the preference.
		/// </summary>
		private void setClipText(string txt)
		{
			string newText = txt;

			if (txtCodeClipboard.Text != newText)
			{
				txtCodeClipboard.Text = newText;

				// The caret moves to the end only when nothing is selected, so a user's selection
				// is left in place.
				if (txtCodeClipboard.SelectionLength == 0)
				{
					txtCodeClipboard.SelectionStart = newText.Length;
					txtCodeClipboard.ScrollToCaret();
				}
			}
		}


		
		/// <summary>
		/// Builds three rows: the transaction labels, the symbol headers, and the values. An
		/// extended command (SmBusCommand.IsExtended) adds a second command byte and its ACK to the
		/// first two rows, and shows the command as two bytes, "0xHH 0xLL". Otherwise the code is
		/// written as X2, so 0x8B gives "0x8B".
		/// </summary>
		private string buildReadByteProtocolTable(string binaryAddressString, ushort cmdCode)
		{
			StringBuilder ret = new StringBuilder();
			ret.AppendFormat("<table class='TableList'>");

			SmBusCommand smCmd = new SmBusCommand(cmdCode);
			ret.AppendFormat("<tr class=\"OddRow\">");
			ret.AppendFormat("<td>START</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>8-bit data</td>");
			ret.AppendFormat("<td>ACK</td>");
			if (smCmd.IsExtended)
			{
				ret.AppendFormat("<td>8-bit data</td>");
				ret.AppendFormat("<td>ACK</td>");
			}
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>START</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>8-bit data</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>STOP</td></tr>");

			ret.AppendFormat("<tr class=\"OddRow\"><th>(Column)</th>");
			ret.AppendFormat("<th>(S)</th>");
			ret.AppendFormat("<th><span class=\"Blue\">[Address]</span></th><th><span class=\"Blue\">[W]</span></th>");
			ret.AppendFormat("<th>(A)</th>");
			ret.AppendFormat("<th><span class=\"Blue\">[Command]</span></th>");
			ret.AppendFormat("<th>(A)</th>");
			if (smCmd.IsExtended)
			{
				ret.AppendFormat("<th><span class=\"Blue\">[Command High]</span></th>");
				ret.AppendFormat("<th>(A)</th>");
			}
			ret.AppendFormat("<th></th>");
			ret.AppendFormat("<th>(S)</th>");
			ret.AppendFormat("<th><span class=\"Blue\">[Address]</span></th><th><span class=\"Blue\">[R]</span></th>");
			ret.AppendFormat("<th>(A)</th>");
			ret.AppendFormat("<th>(D)</th>");
			ret.AppendFormat("<th>(N)</th>");
			ret.AppendFormat("<th>(P)</th></tr>");

			// Uppercase hex with at least two digits.
			string cmd = String.Format("0x{0:X2}", cmdCode);
			if (smCmd.IsExtended)
			{
				cmd = String.Format("0x{0:X2} 0x{1:X2}", smCmd.CommandHigh, smCmd.CommandLow);
			}
			ret.AppendFormat(@"				<tr class=""EvenRow"">
					<td>Values</td>
					<td colspan=""3"">{0}</td>
					<td>{1}</td>
					<td colspan=""4"">PMBus Cmd={2}</td>
					<td colspan=""6"">{3}</td>
				</tr>
", String.Format("7 bits: b7-b1[7-bit address]={0}", binaryAddressString), String.Format("W"), cmd, String.Format("8 bits: b7-b0[8-bit read]"));

			ret.AppendFormat("</table>");
			return ret.ToString();
		}

		/// <summary>
		/// Same layout as the read-byte table, plus a second data byte and ACK in the label row.
		/// </summary>
		private string buildReadWordProtocolTable(string binaryAddressString, ushort cmdCode, bool bigEndian)
		{
			StringBuilder ret = new StringBuilder();
			ret.AppendFormat("<table class='TableList'>");

			SmBusCommand smCmd = new SmBusCommand(cmdCode);
			ret.AppendFormat("<tr class=\"OddRow\">");
			ret.AppendFormat("<td>START</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>8-bit data</td>");
			ret.AppendFormat("<td>ACK</td>");
			if (smCmd.IsExtended)
			{
				ret.AppendFormat("<td>8-bit data</td>");
				ret.AppendFormat("<td>ACK</td>");
			}
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>START</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>8-bit data</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>8-bit data</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>STOP</td></tr>");

			ret.AppendFormat("<tr class=\"OddRow\"><th>(Column)</th>");
			ret.AppendFormat("<th>(S)</th>");
			ret.AppendFormat("<th><span class=\"Blue\">[Address]</span></th><th><span class=\"Blue\">[W]</span></th>");
			ret.AppendFormat("<th>(A)</th>");
			ret.AppendFormat("<th><span class=\"Blue\">[Command]</span></th>");
			ret.AppendFormat("<th>(A)</th>");
			if (smCmd.IsExtended)
			{
				ret.AppendFormat("<th><span class=\"Blue\">[Command High]</span></th>");
				ret.AppendFormat("<th>(A)</th>");
			}
			ret.AppendFormat("<th></th>");
			ret.AppendFormat("<th>(S)</th>");
			ret.AppendFormat("<th><span class=\"Blue\">[Address]</span></th><th><span class=\"Blue\">[R]</span></th>");
			ret.AppendFormat("<th>(A)</th>");
			// The data header order follows the wire order: high byte first when big-endian, low
			// byte first otherwise.
			if (bigEndian)
			{
				ret.AppendFormat("<th>(D high)</th>");
				ret.AppendFormat("<th>(A)</th>");
				ret.AppendFormat("<th>(D low)</th>");
			}
			else
			{
				ret.AppendFormat("<th>(D low)</th>");
				ret.AppendFormat("<th>(A)</th>");
				ret.AppendFormat("<th>(D high)</th>");
			}
			ret.AppendFormat("<th>(N)</th>");
			ret.AppendFormat("<th>(P)</th></tr>");

			string cmd = String.Format("0x{0:X2}", cmdCode);
			if (smCmd.IsExtended)
			{
				cmd = String.Format("0x{0:X2} 0x{1:X2}", smCmd.CommandHigh, smCmd.CommandLow);
			}
			ret.AppendFormat(@"				<tr class=""EvenRow"">
					<td>Values</td>
					<td colspan=""3"">{0}</td>
					<td>{1}</td>
					<td colspan=""4"">PMBus Cmd={2}</td>
					<td colspan=""8"">{3}</td>
				</tr>
", String.Format("7 bits: b7-b1[7-bit address]={0}", binaryAddressString), String.Format("W"), cmd, String.Format("8 bits: b7-b0[8-bit read]"));

			ret.AppendFormat("</table>");
			return ret.ToString();
		}

		/// <summary>
		/// Write Byte layout: address and W, the command (two bytes if extended), one data byte,
		/// then stop.
		/// </summary>
		private string buildWriteByteProtocolTable(string binaryAddressString, ushort cmdCode, byte dataByte)
		{
			StringBuilder ret = new StringBuilder();
			ret.AppendFormat("<table class='TableList'>");

			SmBusCommand smCmd = new SmBusCommand(cmdCode);
			ret.AppendFormat("<tr class=\"OddRow\">");
			ret.AppendFormat("<td>START</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>8-bit data</td>");
			ret.AppendFormat("<td>ACK</td>");
			if (smCmd.IsExtended)
			{
				ret.AppendFormat("<td>8-bit data</td>");
				ret.AppendFormat("<td>ACK</td>");
			}
			ret.AppendFormat("<td>8-bit data</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>STOP</td></tr>");

			ret.AppendFormat("<tr class=\"OddRow\"><th>(Column)</th>");
			ret.AppendFormat("<th>(S)</th>");
			ret.AppendFormat("<th><span class=\"Blue\">[Address]</span></th><th><span class=\"Blue\">[W]</span></th>");
			ret.AppendFormat("<th>(A)</th>");
			ret.AppendFormat("<th><span class=\"Blue\">[Command]</span></th>");
			ret.AppendFormat("<th>(A)</th>");
			if (smCmd.IsExtended)
			{
				ret.AppendFormat("<th><span class=\"Blue\">[Command High]</span></th>");
				ret.AppendFormat("<th>(A)</th>");
			}
			ret.AppendFormat("<th><span class=\"Blue\">[Data]</span></th>");
			ret.AppendFormat("<th>(A)</th>");
			ret.AppendFormat("<th>(P)</th></tr>");

			string cmd = String.Format("0x{0:X2}", cmdCode);
			if (smCmd.IsExtended)
			{
				cmd = String.Format("0x{0:X2} 0x{1:X2}", smCmd.CommandHigh, smCmd.CommandLow);
			}
			// The data byte is written as lowercase hex, so 10 gives "0x0a".
			ret.AppendFormat(@"				<tr class=""EvenRow"">
					<td>Values</td>
					<td colspan=""3"">{0}</td>
					<td>{1}</td>
					<td colspan=""4"">PMBus Cmd={2}</td>
					<td colspan=""3"">{3}</td>
				</tr>
", String.Format("7 bits: b7-b1[7-bit address]={0}", binaryAddressString), String.Format("W"), cmd, String.Format("0x{0:x2}", dataByte));

			ret.AppendFormat("</table>");
			return ret.ToString();
		}

		/// <summary>
		/// Write Word layout. The header order and the values order both follow bigEndian, so the
		/// two always match.
		/// </summary>
		private string buildWriteWordProtocolTable(string binaryAddressString, ushort cmdCode, ushort dataWord,
			bool bigEndian)
		{
			StringBuilder ret = new StringBuilder();
			ret.AppendFormat("<table class='TableList'>");

			SmBusCommand smCmd = new SmBusCommand(cmdCode);
			ret.AppendFormat("<tr class=\"OddRow\">");
			ret.AppendFormat("<td>START</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>8-bit data</td>");
			ret.AppendFormat("<td>ACK</td>");
			if (smCmd.IsExtended)
			{
				ret.AppendFormat("<td>8-bit data</td>");
				ret.AppendFormat("<td>ACK</td>");
			}
			ret.AppendFormat("<td>8-bit data</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>8-bit data</td>");
			ret.AppendFormat("<td>ACK</td>");
			ret.AppendFormat("<td>STOP</td></tr>");

			ret.AppendFormat("<tr class=\"OddRow\"><th>(Column)</th>");
			ret.AppendFormat("<th>(S)</th>");
			ret.AppendFormat("<th><span class=\"Blue\">[Address]</span></th><th><span class=\"Blue\">[W]</span></th>");
			ret.AppendFormat("<th>(A)</th>");
			ret.AppendFormat("<th><span class=\"Blue\">[Command]</span></th>");
			ret.AppendFormat("<th>(A)</th>");
			if (smCmd.IsExtended)
			{
				ret.AppendFormat("<th><span class=\"Blue\">[Command High]</span></th>");
				ret.AppendFormat("<th>(A)</th>");
			}
			if (bigEndian)
			{
				ret.AppendFormat("<th><span class=\"Blue\">[highByte]</span></th>");
				ret.AppendFormat("<th>(A)</th>");
				ret.AppendFormat("<th><span class=\"Blue\">[lowByte]</span></th>");
			}
			else
			{
				ret.AppendFormat("<th><span class=\"Blue\">[lowByte]</span></th>");
				ret.AppendFormat("<th>(A)</th>");
				ret.AppendFormat("<th><span class=\"Blue\">[highByte]</span></th>");
			}
			ret.AppendFormat("<th>(A)</th>");
			ret.AppendFormat("<th>(P)</th></tr>");

			string cmd = String.Format("0x{0:X2}", cmdCode);
			if (smCmd.IsExtended)
			{
				cmd = String.Format("0x{0:X2} 0x{1:X2}", smCmd.CommandHigh, smCmd.CommandLow);
			}
			// For example, 0x1234 gives a low byte of 0x34 and a high byte of 0x12. Big-endian
			// shows 0x12 then 0x34; otherwise 0x34 then 0x12.
			byte dataLow = (byte)(dataWord & 0xFF);
			byte dataHigh = (byte)(dataWord >> 8);
			if (bigEndian)
			{
				ret.AppendFormat(@"				<tr class=""EvenRow"">
					<td>Values</td>
					<td colspan=""3"">{0}</td>
					<td>{1}</td>
					<td colspan=""4"">PMBus Cmd={2}</td>
					<td colspan=""2"">{3}</td>
					<td colspan=""3"">{4}</td>
				</tr>
", String.Format("7 bits: b7-b1[7-bit address]={0}", binaryAddressString), String.Format("W"), cmd, String.Format("0x{0:x2}", dataHigh), String.Format("0x{0:x2}", dataLow));
			}
			else
			{
				ret.AppendFormat(@"				<tr class=""EvenRow"">
					<td>Values</td>
					<td colspan=""3"">{0}</td>
					<td>{1}</td>
					<td colspan=""4"">PMBus Cmd={2}</td>
					<td colspan=""2"">{3}</td>
					<td colspan=""3"">{4}</td>
				</tr>
", String.Format("7 bits: b7-b1[7-bit address]={0}", binaryAddressString), String.Format("W"), cmd, String.Format("0x{0:x2}", dataLow), String.Format("0x{0:x2}", dataHigh));
			}

			ret.AppendFormat("</table>");
			return ret.ToString();
		}

		/// <summary>
		/// Writes bits 6 down to 0 with a comma after bit 3, so bit 7 never appears. For example,
		/// 0x5A (1011010) gives "1011,010".
		/// </summary>
		private string sevenBitBinaryAddresString(byte address)
		{
			StringBuilder ret = new StringBuilder();
			for (int i = 6; i >= 0; i--)
			{
				if ((address & (1 << i)) == 0)
				{
					ret.Append("0");
				}
				else
				{
					ret.Append("1");
				}
				if (i == 3)
				{
					ret.Append(",");
				}
			}
			return ret.ToString();
		}

		private void btnWrite_Click(object sender, System.EventArgs e)
		{
		}

		private void btnRead_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Syncs the style menu checks, text box, check box and clipboard panel with the
		/// preferences and with the toggle button. The toggle uses CheckOnClick, so its Checked
		/// value has already flipped when Click runs.
		/// </summary>
		private void updateGui()
		{
			AppPreferences.eExampleCode style = AppPreferences.Instance.ExampleCodeStyle;
			cCodeToolStripMenuItem.Checked = style == AppPreferences.eExampleCode.CCode;
			linduinoSmBusCCodeToolStripMenuItem.Checked = style == AppPreferences.eExampleCode.LinduinoSmbusCplusPlusCode;

			// Assigning Text raises TextChanged, which stores the same text back into the
			// preference.
			txtCodeClipboard.Text = clipText;

			btnCopy.Enabled = true;
			// CheckedChanged fires only when this value changes, so its handler's call back into
			// updateGui ends after one round.
			chkAutoAppendRegWritesToClip.Checked = AppPreferences.Instance.AutoAppendIndividualRegToCodeClipboard;

			bool shouldShow = toolStripButton1.Checked;
			panelClipboard.Visible = shouldShow;
			toolStripButton1.Text = shouldShow ? "Hide Clipboard" : "Show Clipboard";
		}

		/// <summary>
		/// Saves the style, notifies listeners asynchronously, then rebuilds the page at once
		/// rather than waiting for the timer.
		/// </summary>
		private void setCodeStyle(AppPreferences.eExampleCode style)
		{
			AppPreferences.Instance.ExampleCodeStyle = style;
			AppPreferences.Instance.SaveToPersistence();
			ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyPrefsChanged();
			updateCommandDisplay();
		}

		private void cCodeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			setCodeStyle(AppPreferences.eExampleCode.CCode);
		}

		#region cplusplus
		private void linduinoSmBusCCodeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			setCodeStyle(AppPreferences.eExampleCode.LinduinoSmbusCplusPlusCode);
		}
		#endregion

		/// <summary>
		/// Refreshes the menu check marks from the preference just before the menu opens.
		/// </summary>
		private void toolStripDropDownButton1_DropDownOpening(object sender, System.EventArgs e)
		{
			updateGui();
		}

		private void toolStripButton1_Click(object sender, System.EventArgs e)
		{
			updateGui();
		}

		/// <summary>
		/// Appends a line break and then the last write snippet, with &lt;p&gt; turned into line
		/// breaks; an empty clipboard therefore starts with a blank line.
		/// </summary>
		private void btnAppendWrite_Click(object sender, System.EventArgs e)
		{
			string curr = clipText;
			clipText = $"{curr}\r\n{formatClipboardText(writeCodeToClipboard.ToString())}";
			setClipText(clipText);
			updateGui();
		}

		/// <summary>
		/// Same as Append Write, using the last read snippet.
		/// </summary>
		private void btnAppendRead_Click(object sender, System.EventArgs e)
		{
			string curr = clipText;
			clipText = $"{curr}\r\n{formatClipboardText(readCodeToClipboard.ToString())}";
			setClipText(clipText);
			updateGui();
		}

		/// <summary>
		/// Clears the stored text; updateGui then empties the text box.
		/// </summary>
		private void btnClearClipboard_Click(object sender, System.EventArgs e)
		{
			clipText = string.Empty;
			updateGui();
		}

		/// <summary>
		/// Clipboard.SetText rejects null or empty text, so an empty clipboard clears the Windows
		/// clipboard instead.
		/// </summary>
		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			string copyTxt = clipText;

			if (string.IsNullOrEmpty(copyTxt))
			{
				Clipboard.Clear();
			}
			else
			{
				Clipboard.SetText(copyTxt);
			}

			int lines = 0;
			if (!string.IsNullOrEmpty(copyTxt))
			{
				// Counts lines by splitting on '\n', so "a\r\nb" counts 2, and a trailing line
				// break adds one more.
				lines = copyTxt.Split('\n').Length;
			}

			MessageBox.Show($"{lines} lines of C code copied to Windows clipboard!");

			updateGui();
		}

		private void chkAutoCopy_CheckedChanged(object sender, System.EventArgs e)
		{
			updateGui();
		}

		/// <summary>
		/// Every edit goes to the in-memory preference; this handler does not call
		/// SaveToPersistence.
		/// </summary>
		private void txtCodeClipboard_TextChanged(object sender, System.EventArgs e)
		{
			AppPreferences.Instance.CodeClipboard = txtCodeClipboard.Text;
		}

		/// <summary>
		/// Unlike text edits, this setting is saved at once and announced to other listeners.
		/// </summary>
		private void chkAutoAppendRegWritesToClip_CheckedChanged(object sender, System.EventArgs e)
		{
			AppPreferences.Instance.AutoAppendIndividualRegToCodeClipboard = chkAutoAppendRegWritesToClip.Checked;
			AppPreferences.Instance.SaveToPersistence();
			ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyPrefsChanged();
			updateGui();
		}

		/// <summary>
		/// Repeats the unregistration that Dispose(true) performs.
		/// </summary>
		~CommandHelp()
		{
			ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
			BindingRuleManager.Instance.UnregisterAnyFieldChangedListener(handleAnyFieldChanged);
		}

		/// <summary>
		/// Target of the VoidDelegate that the timer tick passes to Invoke.
		/// </summary>
		private void updateCommandDisplayOnUiThread()
		{
			updateCommandDisplay();
		}

		private delegate void VoidDelegate();
		
		/// <summary>
		/// Unregistering here stops notifications to a disposed panel; the timer is disposed along
		/// with the designer components.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
				BindingRuleManager.Instance.UnregisterAnyFieldChangedListener(handleAnyFieldChanged);
				if (_updateTimer != null)
					_updateTimer.Dispose();
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandHelp));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnRead = new System.Windows.Forms.Button();
			this.lblAppendToCmdFile = new System.Windows.Forms.Label();
			this.btnWrite = new System.Windows.Forms.Button();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.cCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.linduinoSmBusCCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.panelClipboard = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtCodeClipboard = new System.Windows.Forms.TextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnClearClipboard = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.chkAutoAppendRegWritesToClip = new System.Windows.Forms.CheckBox();
			this.btnAppendWrite = new System.Windows.Forms.Button();
			this.btnAppendRead = new System.Windows.Forms.Button();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.webBrowser1 = new OBDEREN.PRINOMEX.UserInterface.Controls.LTWebBrowser();
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panelClipboard.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			//
			// panel1
			//
			this.panel1.Controls.Add(this.btnRead);
			this.panel1.Controls.Add(this.lblAppendToCmdFile);
			this.panel1.Controls.Add(this.btnWrite);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 388);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(409, 58);
			this.panel1.TabIndex = 7;
			this.panel1.Visible = false;
			//
			// btnRead
			//
			this.btnRead.Location = new System.Drawing.Point(153, 32);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(75, 23);
			this.btnRead.TabIndex = 2;
			this.btnRead.Text = "Read";
			this.btnRead.UseVisualStyleBackColor = true;
			this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
			//
			// lblAppendToCmdFile
			//
			this.lblAppendToCmdFile.AutoSize = true;
			this.lblAppendToCmdFile.Location = new System.Drawing.Point(3, 3);
			this.lblAppendToCmdFile.Name = "lblAppendToCmdFile";
			this.lblAppendToCmdFile.Size = new System.Drawing.Size(113, 13);
			this.lblAppendToCmdFile.TabIndex = 1;
			this.lblAppendToCmdFile.Text = "Append to cmd file (*):";
			//
			// btnWrite
			//
			this.btnWrite.Location = new System.Drawing.Point(153, 6);
			this.btnWrite.Name = "btnWrite";
			this.btnWrite.Size = new System.Drawing.Size(75, 23);
			this.btnWrite.TabIndex = 0;
			this.btnWrite.Text = "Write";
			this.btnWrite.UseVisualStyleBackColor = true;
			this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
			//
			// toolStrip1
			//
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripDropDownButton1,
			this.toolStripButton1});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(409, 25);
			this.toolStrip1.TabIndex = 8;
			this.toolStrip1.Text = "toolStrip1";
			//
			// toolStripDropDownButton1
			//
			this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cCodeToolStripMenuItem,
			this.linduinoSmBusCCodeToolStripMenuItem});
			this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(95, 22);
			this.toolStripDropDownButton1.Text = "Example Code";
			this.toolStripDropDownButton1.DropDownOpening += new System.EventHandler(this.toolStripDropDownButton1_DropDownOpening);
			//
			// cCodeToolStripMenuItem
			//
			this.cCodeToolStripMenuItem.Name = "cCodeToolStripMenuItem";
			this.cCodeToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.cCodeToolStripMenuItem.Text = "C Code";
			this.cCodeToolStripMenuItem.Click += new System.EventHandler(this.cCodeToolStripMenuItem_Click);
			//
			// linduinoSmBusCCodeToolStripMenuItem
			//
			this.linduinoSmBusCCodeToolStripMenuItem.Checked = true;
			this.linduinoSmBusCCodeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.linduinoSmBusCCodeToolStripMenuItem.Name = "linduinoSmBusCCodeToolStripMenuItem";
			this.linduinoSmBusCCodeToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
			this.linduinoSmBusCCodeToolStripMenuItem.Text = "Linduino I²C/SMBus/PMBus Code";
			this.linduinoSmBusCCodeToolStripMenuItem.Click += new System.EventHandler(this.linduinoSmBusCCodeToolStripMenuItem_Click);
			//
			// toolStripButton1
			//
			this.toolStripButton1.Checked = true;
			this.toolStripButton1.CheckOnClick = true;
			this.toolStripButton1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(95, 22);
			this.toolStripButton1.Text = "Show Clipboard";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			//
			// panelClipboard
			//
			this.panelClipboard.Controls.Add(this.groupBox1);
			this.panelClipboard.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelClipboard.Location = new System.Drawing.Point(0, 25);
			this.panelClipboard.Name = "panelClipboard";
			this.panelClipboard.Padding = new System.Windows.Forms.Padding(4);
			this.panelClipboard.Size = new System.Drawing.Size(409, 185);
			this.panelClipboard.TabIndex = 9;
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.panel2);
			this.groupBox1.Controls.Add(this.panel4);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(401, 177);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "C Code to Clipboard";
			//
			// panel2
			//
			this.panel2.Controls.Add(this.txtCodeClipboard);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(120, 16);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(278, 158);
			this.panel2.TabIndex = 4;
			//
			// txtCodeClipboard
			//
			this.txtCodeClipboard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCodeClipboard.Location = new System.Drawing.Point(0, 0);
			this.txtCodeClipboard.Multiline = true;
			this.txtCodeClipboard.Name = "txtCodeClipboard";
			this.txtCodeClipboard.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCodeClipboard.Size = new System.Drawing.Size(278, 122);
			this.txtCodeClipboard.TabIndex = 3;
			this.txtCodeClipboard.TextChanged += new System.EventHandler(this.txtCodeClipboard_TextChanged);
			//
			// panel3
			//
			this.panel3.Controls.Add(this.btnCopy);
			this.panel3.Controls.Add(this.btnClearClipboard);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 122);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(278, 36);
			this.panel3.TabIndex = 4;
			//
			// btnCopy
			//
			this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnCopy.Location = new System.Drawing.Point(43, 4);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(108, 30);
			this.btnCopy.TabIndex = 3;
			this.btnCopy.Text = "Copy to Windows Clipboard";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			//
			// btnClearClipboard
			//
			this.btnClearClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnClearClipboard.Location = new System.Drawing.Point(157, 4);
			this.btnClearClipboard.Name = "btnClearClipboard";
			this.btnClearClipboard.Size = new System.Drawing.Size(116, 29);
			this.btnClearClipboard.TabIndex = 0;
			this.btnClearClipboard.Text = "Clear Clipboard";
			this.btnClearClipboard.UseVisualStyleBackColor = true;
			this.btnClearClipboard.Click += new System.EventHandler(this.btnClearClipboard_Click);
			//
			// panel4
			//
			this.panel4.Controls.Add(this.chkAutoAppendRegWritesToClip);
			this.panel4.Controls.Add(this.btnAppendWrite);
			this.panel4.Controls.Add(this.btnAppendRead);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(3, 16);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(117, 158);
			this.panel4.TabIndex = 5;
			//
			// chkAutoAppendRegWritesToClip
			//
			this.chkAutoAppendRegWritesToClip.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkAutoAppendRegWritesToClip.Checked = true;
			this.chkAutoAppendRegWritesToClip.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAutoAppendRegWritesToClip.Location = new System.Drawing.Point(5, 69);
			this.chkAutoAppendRegWritesToClip.Name = "chkAutoAppendRegWritesToClip";
			this.chkAutoAppendRegWritesToClip.Size = new System.Drawing.Size(109, 30);
			this.chkAutoAppendRegWritesToClip.TabIndex = 6;
			this.chkAutoAppendRegWritesToClip.Text = "Automatically append individual register modifications";
			this.chkAutoAppendRegWritesToClip.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkAutoAppendRegWritesToClip.UseVisualStyleBackColor = true;
			this.chkAutoAppendRegWritesToClip.CheckedChanged += new System.EventHandler(this.chkAutoAppendRegWritesToClip_CheckedChanged);
			//
			// btnAppendWrite
			//
			this.btnAppendWrite.Location = new System.Drawing.Point(5, 3);
			this.btnAppendWrite.Name = "btnAppendWrite";
			this.btnAppendWrite.Size = new System.Drawing.Size(104, 23);
			this.btnAppendWrite.TabIndex = 2;
			this.btnAppendWrite.Text = "Append Write";
			this.btnAppendWrite.UseVisualStyleBackColor = true;
			this.btnAppendWrite.Click += new System.EventHandler(this.btnAppendWrite_Click);
			//
			// btnAppendRead
			//
			this.btnAppendRead.Location = new System.Drawing.Point(4, 31);
			this.btnAppendRead.Name = "btnAppendRead";
			this.btnAppendRead.Size = new System.Drawing.Size(105, 23);
			this.btnAppendRead.TabIndex = 1;
			this.btnAppendRead.Text = "Append Read";
			this.btnAppendRead.UseVisualStyleBackColor = true;
			this.btnAppendRead.Click += new System.EventHandler(this.btnAppendRead_Click);
			//
			// splitter1
			//
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 210);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(409, 10);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			//
			// webBrowser1
			//
			this.webBrowser1.CSSText = "";
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.Location = new System.Drawing.Point(0, 220);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.NiceDocumentText = "<html><head><link rel=\'stylesheet\' type=\'text/css\' href=\'resources\\html\\DataSheetSt" +
    "yle.css\'/></head><body>Waiting...</body></html>";
			this.webBrowser1.Size = new System.Drawing.Size(409, 168);
			this.webBrowser1.TabIndex = 6;
			//
			// CommandHelp
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(409, 446);
			this.Controls.Add(this.webBrowser1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panelClipboard);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CommandHelp";
			this.TabText = "Command Help";
			this.Text = "Command Help";
			this.TitleText = "Command Help";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelClipboard.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
