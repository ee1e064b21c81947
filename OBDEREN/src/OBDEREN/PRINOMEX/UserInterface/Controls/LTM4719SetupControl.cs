/*
 * A Windows Forms panel where the user enters battery capacity, initial charge percentage, alarm
 * threshold and an averaging sample count. It shows the peak current, alarm level and prescaler
 * that Ltm4719helpers derives from these inputs, and writes them to the chip when Start is
 * clicked. Page selection, edits and mouse entry all call updateView, which computes values only
 * while the page's chip is reachable. Start pauses telemetry, opens temporary connections and
 * reads the chip's global and paged state. It then updates the config and accumulated-charge
 * register models, marks everything clean, resumes telemetry and opens the register grid's config
 * tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Setup panel for the charge counter; values come from the selected device page.
	/// </summary>
	public class LTM4719SetupControl : UserControl, IItemSetupControl
	{
		/// <summary>
		/// Page used by every calculation and write; while it is null updateView computes nothing
		/// and Start stays disabled.
		/// </summary>
		private IDevicePage _page;

		private bool _updatingView;

		private IContainer components;

		private ToolTip toolTip1;

		private Label label1;

		private Label label6;

		private NumericUpDown numInitial;

		private Label label2;

		private Label label3;

		private NumericUpDown numAlarm;

		private Label label4;

		private Label label5;

		private Label lblAlarmLevel;

		private Label lblPrescaler;

		private System.Windows.Forms.Button btnStart;

		private Label lblIPeak;

		private NumericUpDown numCapacity;

		private NumericUpDown numAverage;

		private Label label7;

		public LTM4719SetupControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores the page and refreshes at once; passing null leaves the labels as they were and
		/// disables Start.
		/// </summary>
		public void SetSelectedPage(IDevicePage page)
		{
			_page = page;
			updateView();
		}

		private void updateView()
		{
			if (_page != null && !_updatingView)
			{
				// Guards against re-entry while the labels are being refreshed.
				_updatingView = true;
				if (IsConnected())
				{
					// Converts amps to whole milliamps, e.g. 0.1234 A shows as 123 mA.
					int num = (int)Math.Round(Ltm4719helpers.iPeakAmps(_page.WorkingModes) * 1000.0);
					lblIPeak.Text = "Calculated I-Peak = " + num + " mA";
					lblAlarmLevel.Text = "Alarm Level = " + calc_AlarmLevel();
					lblPrescaler.Text = "Prescaler = " + calc_M();
				}
				else
				{
					lblIPeak.Text = "Calculated I-Peak = ?";
					lblAlarmLevel.Text = "Alarm Level = ?";
					lblPrescaler.Text = "Prescaler = ?";
				}
				_updatingView = false;
			}
			// Start stays enabled whenever a page is set, even offline; the click handler
			// re-checks the connection.
			btnStart.Enabled = (_page != null);
		}

		/// <summary>
		/// The label and the PRESCALER_BITS field both come from this call, so the written value
		/// matches the one last shown for the same capacity.
		/// </summary>
		private int calc_M()
		{
			return Ltm4719helpers.Calc_M(_page.WorkingModes, (double)numCapacity.Value);
		}

		/// <summary>
		/// Shared in the same way by the alarm label and the ALARM_LEVEL field written on Start.
		/// </summary>
		private int calc_AlarmLevel()
		{
			return Ltm4719helpers.Calc_AlarmLevel(_page.WorkingModes, (double)numCapacity.Value, (double)numAlarm.Value);
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			if (!IsConnected())
			{
				MessageBox.Show(this, "May be offline or Not LTM4719 chip. I cannot start Charge counter.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Recomputes the labels from the current inputs just before the same calculations are
			// written.
			updateView();
			// Telemetry stays paused across the reads and writes below and is resumed only after
			// everything is marked clean.
			ObjectFactory.GetInstance<IApplicationController>().PauseTelemetry();
			using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
			{
				using (_page.Chip.UsingTemporaryMuxConnection)
				{
					// Reads device state before editing the register models, so fields not set
					// below keep the values just read.
					_page.Chip.ReadGlobalFromDevice();
					foreach (IDevicePage devicePage in _page.Chip.DevicePages)
					{
						devicePage.ReadPagedFromDevice();
					}
					FieldValuePair fieldValuePair = _page.WorkingModes.GetFieldValuePair(CltPmbusCommand.CONFIG_SETTINGS_LTM4719.Name);
					Ltm4719ConfigRegModel ltm4719ConfigRegModel = fieldValuePair.RegModel as Ltm4719ConfigRegModel;
					// These register fields take strings, so the computed integers are converted
					// to text.
					ltm4719ConfigRegModel.PRESCALER_BITS = calc_M().ToString();
					ltm4719ConfigRegModel.ALARM_LEVEL = calc_AlarmLevel().ToString();
					ltm4719ConfigRegModel.CLEAR_INTERRUPT = false;
					ltm4719ConfigRegModel.COULOMB_COUNTER_SHUTDOWN = false;
					_page.WriteFVP(fieldValuePair, false);
					FieldValuePair fieldValuePair2 = _page.WorkingModes.GetFieldValuePair(CltPmbusCommand.BATTERY_STATUS_LTM4719.Name);
					// The averaging count passed below is bounded to 2 through 50 by the
					// numAverage limits.
					Ltm4719AccumChargeRegModel ltm4719AccumChargeRegModel = fieldValuePair2.RegModel as Ltm4719AccumChargeRegModel;
					// Initial charge is computed in decimal before the cast, so 1000 mAh at 100 %
					// gives 1000.0 and at 37 % gives 370.0.
					ltm4719AccumChargeRegModel.SetInitialSettings((double)numCapacity.Value, (double)(numCapacity.Value * numInitial.Value / 100m), (int)numAverage.Value);
				}
			}
			// Runs only after both using blocks have closed the temporary connections.
			ObjectFactory.GetInstance<IApplicationController>().MarkAllClean();
			ObjectFactory.GetInstance<IApplicationController>().ResumeTelemetry();
			PageRegisterGrid pageRegisterGrid = (PageRegisterGrid)ApplicationShell.Instance.DefaultDevicePageView;
			pageRegisterGrid.ShowConfigTab();
		}

		/// <summary>
		/// updateView uses this check to choose between computed values and question marks, and the
		/// Start handler refuses to write without it.
		/// </summary>
		private bool IsConnected()
		{
			// Every link from page to chip must be present and online before any value is computed
			// or written.
			if (_page != null && _page.WorkingModes != null && _page.Chip != null && _page.Chip.Online && _page.Chip.EnableCommunication && _page.Chip.Found)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Hovering over the panel refreshes the labels, which picks up connection changes that
		/// raise no event here.
		/// </summary>
		private void LTM4719SetupControl_MouseEnter(object sender, EventArgs e)
		{
			updateView();
		}

		/// <summary>
		/// Capacity, initial and alarm edits each trigger a refresh; numAverage has no handler
		/// because no label depends on it.
		/// </summary>
		private void numCapacity_ValueChanged(object sender, EventArgs e)
		{
			updateView();
		}

		private void numInitial_ValueChanged(object sender, EventArgs e)
		{
			updateView();
		}

		private void numAlarm_ValueChanged(object sender, EventArgs e)
		{
			updateView();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets capacity to 1000 mAh by default with a maximum of 100000, initial charge to 100,
		/// alarm to 10, and averaging samples to 5 within 2 to 50. Initial and alarm keep the
		/// NumericUpDown default maximum of 100.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			toolTip1 = new ToolTip(components);
			label1 = new Label();
			label6 = new Label();
			numInitial = new NumericUpDown();
			label2 = new Label();
			label3 = new Label();
			numAlarm = new NumericUpDown();
			label4 = new Label();
			label5 = new Label();
			lblAlarmLevel = new Label();
			lblPrescaler = new Label();
			btnStart = new System.Windows.Forms.Button();
			lblIPeak = new Label();
			numCapacity = new NumericUpDown();
			numAverage = new NumericUpDown();
			label7 = new Label();
			((ISupportInitialize)numInitial).BeginInit();
			((ISupportInitialize)numAlarm).BeginInit();
			((ISupportInitialize)numCapacity).BeginInit();
			((ISupportInitialize)numAverage).BeginInit();
			SuspendLayout();
			toolTip1.AutoPopDelay = 15000;
			toolTip1.InitialDelay = 500;
			toolTip1.ReshowDelay = 100;
			label1.AutoSize = true;
			label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label1.Location = new Point(15, 35);
			label1.Name = "label1";
			label1.Size = new Size(106, 15);
			label1.TabIndex = 33;
			label1.Text = "Total Capacity (mAh)";
			label6.AutoSize = true;
			label6.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label6.Location = new Point(215, 35);
			label6.Name = "label6";
			label6.Size = new Size(32, 15);
			label6.TabIndex = 34;
			label6.Text = "Name";
			numInitial.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			numInitial.Location = new Point(157, 58);
			numInitial.Name = "numInitial";
			numInitial.Size = new Size(52, 21);
			numInitial.TabIndex = 2;
			numInitial.TextAlign = HorizontalAlignment.Center;
			numInitial.Value = new decimal(new int[4]
			{
				100,
				0,
				0,
				0
			});
			numInitial.ValueChanged += numInitial_ValueChanged;
			label2.AutoSize = true;
			label2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label2.Location = new Point(15, 60);
			label2.Name = "label2";
			label2.Size = new Size(136, 15);
			label2.TabIndex = 35;
			label2.Text = "Initial Capacity Remaining";
			label3.AutoSize = true;
			label3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label3.Location = new Point(15, 85);
			label3.Name = "label3";
			label3.Size = new Size(139, 15);
			label3.TabIndex = 36;
			label3.Text = "Set Alarm Level At (mAh)";
			numAlarm.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			numAlarm.Location = new Point(157, 83);
			numAlarm.Name = "numAlarm";
			numAlarm.Size = new Size(52, 21);
			numAlarm.TabIndex = 3;
			numAlarm.TextAlign = HorizontalAlignment.Center;
			numAlarm.Value = new decimal(new int[4]
			{
				10,
				0,
				0,
				0
			});
			numAlarm.ValueChanged += numAlarm_ValueChanged;
			label4.AutoSize = true;
			label4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label4.Location = new Point(215, 60);
			label4.Name = "label4";
			label4.Size = new Size(18, 15);
			label4.TabIndex = 38;
			label4.Text = "%";
			label5.AutoSize = true;
			label5.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label5.Location = new Point(215, 85);
			label5.Name = "label5";
			label5.Size = new Size(18, 15);
			label5.TabIndex = 39;
			label5.Text = "%";
			lblAlarmLevel.AutoSize = true;
			lblAlarmLevel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblAlarmLevel.Location = new Point(15, 110);
			lblAlarmLevel.Name = "lblAlarmLevel";
			lblAlarmLevel.Size = new Size(149, 15);
			lblAlarmLevel.TabIndex = 40;
			lblAlarmLevel.Text = "Alarm Level = 000001111";
			lblPrescaler.AutoSize = true;
			lblPrescaler.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblPrescaler.Location = new Point(15, 135);
			lblPrescaler.Name = "lblPrescaler";
			lblPrescaler.Size = new Size(145, 15);
			lblPrescaler.TabIndex = 41;
			lblPrescaler.Text = "Prescaler = 000001111";
			btnStart.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnStart.Location = new Point(147, 0);
			btnStart.Name = "btnStart";
			btnStart.Size = new Size(86, 27);
			btnStart.TabIndex = 5;
			btnStart.Text = "Start";
			btnStart.UseVisualStyleBackColor = true;
			btnStart.Click += btnStart_Click;
			lblIPeak.AutoSize = true;
			lblIPeak.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblIPeak.Location = new Point(15, 10);
			lblIPeak.Name = "lblIPeak";
			lblIPeak.Size = new Size(117, 15);
			lblIPeak.TabIndex = 43;
			lblIPeak.Text = "Calculated I-Peak = ?";
			numCapacity.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			numCapacity.Location = new Point(127, 33);
			numCapacity.Maximum = new decimal(new int[4]
			{
				100000,
				0,
				0,
				0
			});
			numCapacity.Name = "numCapacity";
			numCapacity.Size = new Size(82, 21);
			numCapacity.TabIndex = 1;
			numCapacity.TextAlign = HorizontalAlignment.Center;
			numCapacity.Value = new decimal(new int[4]
			{
				1000,
				0,
				0,
				0
			});
			numCapacity.ValueChanged += numCapacity_ValueChanged;
			numAverage.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			numAverage.Location = new Point(184, 168);
			numAverage.Maximum = new decimal(new int[4]
			{
				50,
				0,
				0,
				0
			});
			numAverage.Minimum = new decimal(new int[4]
			{
				2,
				0,
				0,
				0
			});
			numAverage.Name = "numAverage";
			numAverage.Size = new Size(49, 21);
			numAverage.TabIndex = 4;
			numAverage.TextAlign = HorizontalAlignment.Center;
			numAverage.Value = new decimal(new int[4]
			{
				5,
				0,
				0,
				0
			});
			label7.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label7.Location = new Point(15, 160);
			label7.Name = "label7";
			label7.Size = new Size(169, 34);
			label7.TabIndex = 46;
			label7.Text = "Number of samples At-Rest avg";
			Controls.Add(numAverage);
			Controls.Add(label7);
			Controls.Add(numCapacity);
			Controls.Add(lblIPeak);
			Controls.Add(btnStart);
			Controls.Add(lblPrescaler);
			Controls.Add(lblAlarmLevel);
			Controls.Add(label5);
			Controls.Add(label4);
			Controls.Add(numAlarm);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(numInitial);
			Controls.Add(label6);
			Controls.Add(label1);
			Name = "LTM4719SetupControl";
			Size = new Size(377, 358);
			MouseEnter += LTM4719SetupControl_MouseEnter;
			((ISupportInitialize)numInitial).EndInit();
			((ISupportInitialize)numAlarm).EndInit();
			((ISupportInitialize)numCapacity).EndInit();
			((ISupportInitialize)numAverage).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
