/*
 * Lets the user clear faults, soft power-cycle the system, and turn shared fault responses and
 * fault retry on or off, all through a control action watcher. A click reaches OnClick, which
 * finds the group that was hit and passes the matching Do* method as a delegate to that group's
 * button. Each Do* method asks the controller from ObjectFactory for a fresh watcher list and acts
 * on its first entry. The cached _controlActionWatcher is shared by all of these.
 * RefreshTelemetryStatusDisplay uses it to copy the system flags back into the two checkboxes.
 */
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Commands;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Panel for clearing faults, cycling power and toggling system-wide fault sharing and fault
	/// retry. Each action works on the first control action watcher the application controller
	/// returns.
	/// </summary>
	public class FaultManagement : Picture
	{
		/// <summary>
		/// Null until SetControlActionWatcher runs or a refresh adopts one. Every Do* action that
		/// finds a non-empty list overwrites it, so it always holds the watcher most recently acted
		/// on.
		/// </summary>
		TestBoardMap.IControlActionWatcher _controlActionWatcher;

		/// <summary>
		/// Reentrancy flag for OnClick. It is cleared in the finally block, so an exception in a
		/// handler cannot leave later clicks blocked.
		/// </summary>
		bool _inOnClick = false;

		#region Elements

		/// <summary>
		/// Created hidden, but RefreshTelemetryStatusDisplay still refreshes it on every call.
		/// </summary>
		private FaultResponseChoicePicture faultResponseChoicePicture1;
		private MenuButton btnClearFaults;
		private Prodige.Drawing.Rectangle rectangle1;
		private Group groupClearFaults;
		private MenuButton btnCycleOffOn;
		private Group g2;
		private PowerIndicator powerIndicator1;
		private PowerIndicator powerIndicator2;
		private Polyline polyline1;
		/// <summary>
		/// OnClick tests for this outer group, not for g2, which holds the button.
		/// </summary>
		private Group groupCycleOffOn;
		/// <summary>
		/// Starts checked from the designer. DoEnableFaultShare sends its Checked value to the
		/// hardware.
		/// </summary>
		private CheckboxButton btnEnableFaultSharing;
		private PointText pointText1;
		private Polyline polyline2;
		private Polyline polyline3;
		private Polyline polyline4;
		private Polyline polyline5;
		private Polyline polyline6;
		private Group groupFaultSharing;
		private Prodige.Drawing.Rectangle rectMenuOutline;
		private Prodige.Drawing.Rectangle rectangle2;
		/// <summary>
		/// Starts checked from the designer. DoEnableFaultRetry sends its Checked value to the
		/// hardware.
		/// </summary>
		private CheckboxButton cheboxEnableFaultRetry;
		private PointText pointText2;
		private Polyline polyline7;
		private Polyline polyline9;
		private Group groupEnableRetry;

		#endregion

		public FaultManagement()
		{
			// Every element field is null until this runs, so nothing in the constructor may touch
			// them earlier.
			InitializeComponent();
			// These assignments must come after InitializeComponent, because they replace the
			// label text the designer code sets.
			btnEnableFaultSharing.LabelText = "EnableSharedFaultResponses";
			btnClearFaults.LabelText = "ClearFaults";
		}


		/// <summary>
		/// Wire this control to a ControlActionWatcher instance.
		/// </summary>
		public void SetControlActionWatcher(TestBoardMap.IControlActionWatcher watcher)
		{
			// Replaces any cached watcher. Passing null makes the next refresh adopt the first
			// watcher from the controller.
			_controlActionWatcher = watcher;
		}

		/// <summary>
		/// Override OnClick to handle clicks on this control for SoftOff/On
		/// </summary>
		/// <param name="args"></param>
		public override void OnClick(Prodige.Drawing.InputEventArgs args)
		{
			// Guards against a second click being handled while one is still in progress. The
			// cycle pause pumps messages, so new input can arrive during a handler.
			if (_inOnClick) return;
			_inOnClick = true;
			try
			{

			// The base handling runs even in design mode. Only the actions below are skipped
			// there.
			base.OnClick(args);

			// This return is inside the try block, so the finally still resets the flag.
			if (this.DesignMode) return;

			// Cycle power
			if (args.AffectedElements.Contains(groupCycleOffOn))
			{
				// The action is handed to the button as a delegate rather than called here. The
				// branches are exclusive, so at most one action is dispatched per click.
				ApplicationShell.VoidDelegate del = new ApplicationShell.VoidDelegate(DoCycleOffOn);
				btnCycleOffOn.HandleSelectActionIfOnline(del);
			}
			else if (args.AffectedElements.Contains(groupFaultSharing))
			{
				ApplicationShell.VoidDelegate del = new ApplicationShell.VoidDelegate(DoEnableFaultShare);
				// The flag is true only when a watcher is known and sharing is currently off
				// system-wide. With no watcher yet, it is false.
				btnEnableFaultSharing.HandleCheckChangeActionIfOnline(del,
					_controlActionWatcher != null && !_controlActionWatcher.SystemAllSharedFaultsEnabled);
			}
			else if (args.AffectedElements.Contains(groupEnableRetry))
			{
				ApplicationShell.VoidDelegate del = new ApplicationShell.VoidDelegate(DoEnableFaultRetry);
				// Same rule as fault sharing, but based on the system-wide retry state.
				cheboxEnableFaultRetry.HandleCheckChangeActionIfOnline(del,
					_controlActionWatcher != null && !_controlActionWatcher.SystemAllFaultsRetry);
			}
			else if (args.AffectedElements.Contains(groupClearFaults))
			{
				ApplicationShell.VoidDelegate del = new ApplicationShell.VoidDelegate(DoClearFaults);
				btnClearFaults.HandleSelectActionIfOnline(del);
			}
			}
			finally
			{
			// Resetting the flag here allows the next click to be handled.
			_inOnClick = false;
			}
		}

		/// <summary>
		/// Refresh the telemetry Status Display for THIS CONTROL BOARD ONLY
		/// </summary>
		public void RefreshTelemetryStatusDisplay()
		{
			// In design mode the controller and watchers are not used.
			if (this.DesignMode) return;

			// The child is refreshed even when no watcher is known yet.
			this.faultResponseChoicePicture1.RefreshTelemetryStatusDisplay();
			if (_controlActionWatcher != null)
			{
				// Brings both checkboxes in line with the watcher's system state, so the switches
				// follow the hardware rather than the last click.
				btnEnableFaultSharing.SetCheckSilent(_controlActionWatcher.SystemAllSharedFaultsEnabled);
				cheboxEnableFaultRetry.SetCheckSilent(_controlActionWatcher.SystemAllFaultsRetry);
			}
			else
			{
				// With no watcher yet, the first one from the controller is adopted. The
				// checkboxes then sync on the next refresh, not this one.
				IApplicationController __controller = Linear.Common.ObjectFactory.GetInstance<IApplicationController>();
				if (__controller != null) {
					List<TestBoardMap.IControlActionWatcher> acw = __controller.GetAltitudeAppropriateControlActionWatchers();
					// An empty list leaves the watcher null, so the next refresh tries again.
					if (acw.Count > 0) _controlActionWatcher = acw[0];
				}
			}
		}

		/// <summary>
		/// Clear Faults click event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void clearFaults_Click(object sender, Prodige.Drawing.InputEventArgs e)
		{
		}

		/// <summary>
		/// Cycle off/on 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cycleOffOn_Click(object sender, Prodige.Drawing.InputEventArgs e)
		{
		}

		private void checkboxButton1_CheckChanged(object sender, EventArgs e)
		{

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaultManagement));
			this.rectangle1 = new Prodige.Drawing.Rectangle();
			this.groupClearFaults = new Prodige.Drawing.Group();
			this.g2 = new Prodige.Drawing.Group();
			this.polyline1 = new Prodige.Drawing.Polyline();
			this.groupCycleOffOn = new Prodige.Drawing.Group();
			this.pointText1 = new Prodige.Drawing.PointText();
			this.polyline2 = new Prodige.Drawing.Polyline();
			this.polyline3 = new Prodige.Drawing.Polyline();
			this.polyline4 = new Prodige.Drawing.Polyline();
			this.polyline5 = new Prodige.Drawing.Polyline();
			this.polyline6 = new Prodige.Drawing.Polyline();
			this.groupFaultSharing = new Prodige.Drawing.Group();
			this.rectMenuOutline = new Prodige.Drawing.Rectangle();
			this.rectangle2 = new Prodige.Drawing.Rectangle();
			this.faultResponseChoicePicture1 = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultResponseChoicePicture();
			this.btnClearFaults = new OBDEREN.PRINOMEX.UserInterface.Controls.MenuButton();
			this.btnCycleOffOn = new OBDEREN.PRINOMEX.UserInterface.Controls.MenuButton();
			this.powerIndicator1 = new OBDEREN.PRINOMEX.UserInterface.Controls.PowerIndicator();
			this.powerIndicator2 = new OBDEREN.PRINOMEX.UserInterface.Controls.PowerIndicator();
			this.btnEnableFaultSharing = new OBDEREN.PRINOMEX.UserInterface.Controls.CheckboxButton();
			this.cheboxEnableFaultRetry = new OBDEREN.PRINOMEX.UserInterface.Controls.CheckboxButton();
			this.pointText2 = new Prodige.Drawing.PointText();
			this.polyline7 = new Prodige.Drawing.Polyline();
			this.polyline9 = new Prodige.Drawing.Polyline();
			this.groupEnableRetry = new Prodige.Drawing.Group();
			((System.ComponentModel.ISupportInitialize)(this.faultResponseChoicePicture1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnClearFaults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCycleOffOn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.powerIndicator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.powerIndicator2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnEnableFaultSharing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cheboxEnableFaultRetry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// rectangle1
			// 
			this.rectangle1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			ImageFill imageFill2 = new Prodige.Drawing.Styles.ImageFill();
			imageFill2.BoundsType = Prodige.Drawing.Styles.ImageBoundsType.Isotropic;
			imageFill2.ImageData = "clup.png";
			this.rectangle1.Fill = imageFill2;
			this.rectangle1.Location = new Prodige.Drawing.Vector(71.55934F, 444F);
			this.rectangle1.Size = new Prodige.Drawing.FSize(28.92655F, 32F);
			// 
			// groupClearFaults
			// 
			this.groupClearFaults.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.btnClearFaults,
            this.rectangle1});
			this.groupClearFaults.Click += new Prodige.Drawing.InputEventHandler(this.clearFaults_Click);
			// 
			// g2
			// 
			this.g2.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.btnCycleOffOn});
			this.g2.Click += new Prodige.Drawing.InputEventHandler(this.cycleOffOn_Click);
			// 
			// polyline1
			// 
			this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(82.85877F, 510.375F),
            new Prodige.Drawing.Vector(93.70623F, 510.375F)});
			Stroke stroke1 = new Prodige.Drawing.Styles.Stroke();
			stroke1.EndCap = LineCap.ArrowAnchor;
			stroke1.Width = 4F;
			this.polyline1.Stroke = stroke1;
			// 
			// groupCycleOffOn
			// 
			this.groupCycleOffOn.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.g2,
            this.powerIndicator1,
            this.powerIndicator2,
            this.polyline1});
			// 
			// pointText1
			// 
			this.pointText1.Location = new Prodige.Drawing.Vector(63.29378F, 405.4196F);
			this.pointText1.Text = "SHARE";
			TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance(Color.Red);
			textAppearance1.FontStyle = FontStyle.Bold;
			textAppearance1.Size = 12F;
			this.pointText1.TextAppearance = textAppearance1;
			// 
			// polyline2
			// 
			this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(69.97742F, 400.6738F),
            new Prodige.Drawing.Vector(83.53671F, 400.6738F),
            new Prodige.Drawing.Vector(83.53671F, 409.2613F),
            new Prodige.Drawing.Vector(121.0508F, 409.2613F)});
			Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(Color.Black);
			stroke2.Width = 2F;
			this.polyline2.Stroke = stroke2;
			// 
			// polyline3
			// 
			this.polyline3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline3.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(60.71185F, 382.1425F),
            new Prodige.Drawing.Vector(84.21472F, 382.1425F),
            new Prodige.Drawing.Vector(85.5706F, 387.1145F),
            new Prodige.Drawing.Vector(88.2825F, 390.2783F),
            new Prodige.Drawing.Vector(92.35028F, 393.4421F),
            new Prodige.Drawing.Vector(102.2938F, 395.25F),
            new Prodige.Drawing.Vector(116.757F, 395.25F)});
			stroke1 = new Prodige.Drawing.Styles.Stroke();
			stroke1.Width = 2F;
			this.polyline3.Stroke = stroke1;
			// 
			// polyline4
			// 
			this.polyline4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline4.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(60.71185F, 385.7586F),
            new Prodige.Drawing.Vector(84.21472F, 385.7586F),
            new Prodige.Drawing.Vector(85.5706F, 390.7303F),
            new Prodige.Drawing.Vector(88.2825F, 393.894F),
            new Prodige.Drawing.Vector(92.35028F, 397.0579F),
            new Prodige.Drawing.Vector(102.2938F, 398.8658F),
            new Prodige.Drawing.Vector(116.757F, 398.8658F)});
			Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(Color.Black);
			stroke3.Width = 2F;
			this.polyline4.Stroke = stroke3;
			// 
			// polyline5
			// 
			this.polyline5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline5.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(60.71185F, 389.3745F),
            new Prodige.Drawing.Vector(84.21472F, 389.3745F),
            new Prodige.Drawing.Vector(85.5706F, 394.346F),
            new Prodige.Drawing.Vector(88.2825F, 397.51F),
            new Prodige.Drawing.Vector(92.35028F, 400.6738F),
            new Prodige.Drawing.Vector(102.2938F, 402.4817F),
            new Prodige.Drawing.Vector(116.757F, 402.4817F)});
			Stroke stroke4 = new Prodige.Drawing.Styles.Stroke(Color.Black);
			stroke4.Width = 2F;
			this.polyline5.Stroke = stroke4;
			// 
			// polyline6
			// 
			this.polyline6.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline6.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(83.31073F, 380.335F),
            new Prodige.Drawing.Vector(83.76272F, 412.4252F)});
			Stroke stroke5 = new Prodige.Drawing.Styles.Stroke(Color.Red);
			stroke5.Width = 2F;
			this.polyline6.Stroke = stroke5;
			// 
			// groupFaultSharing
			// 
			this.groupFaultSharing.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.btnEnableFaultSharing,
            this.pointText1,
            this.polyline6,
            this.polyline2,
            this.polyline3,
            this.polyline4,
            this.polyline5});
			// 
			// rectMenuOutline
			// 
			this.rectMenuOutline.CornerRadii = new Prodige.Drawing.Radii(10F);
			PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill();
			pathGradientFill1.EndColor = Color.FromArgb(180, 240, 240, 240);
			pathGradientFill1.EndOpacity = 0.7058824F;
			pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.92F, 0.92F);
			pathGradientFill1.StartColor = Color.Black;
			this.rectMenuOutline.Fill = pathGradientFill1;
			this.rectMenuOutline.Location = new Prodige.Drawing.Vector(23.479F, 322F);
			this.rectMenuOutline.Size = new Prodige.Drawing.FSize(205.042F, 99.25F);
			Stroke stroke6 = new Prodige.Drawing.Styles.Stroke(Color.MidnightBlue);
			stroke6.Width = 4F;
			this.rectMenuOutline.Stroke = stroke6;
			// 
			// rectangle2
			// 
			this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
			PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill();
			pathGradientFill2.EndColor = Color.FromArgb(180, 192, 192, 192);
			pathGradientFill2.EndOpacity = 0.7058824F;
			pathGradientFill2.FocusScaling = new Prodige.Drawing.Scaling(0.92F, 0.92F);
			pathGradientFill2.StartColor = Color.Black;
			this.rectangle2.Fill = pathGradientFill2;
			this.rectangle2.Location = new Prodige.Drawing.Vector(23.479F, 429.25F);
			this.rectangle2.Size = new Prodige.Drawing.FSize(205.042F, 115F);
			Stroke stroke7 = new Prodige.Drawing.Styles.Stroke(Color.MidnightBlue);
			stroke7.Width = 4F;
			this.rectangle2.Stroke = stroke7;
			// 
			// faultResponseChoicePicture1
			// 
			this.faultResponseChoicePicture1.Location = new Prodige.Drawing.Vector(23.479F, 400F);
			this.faultResponseChoicePicture1.Size = new Prodige.Drawing.FSize(205.042F, 130.25F);
			this.faultResponseChoicePicture1.Visible = false;
			// 
			// btnClearFaults
			// 
			this.btnClearFaults.AnimateSelection = true;
			this.btnClearFaults.DeSelectedColor = Color.White;
			this.btnClearFaults.LabelText = "CLEAR\r\n FAULTS";
			this.btnClearFaults.Location = new Prodige.Drawing.Vector(30.88138F, 437.875F);
			this.btnClearFaults.Selected = false;
			this.btnClearFaults.SelectedColor = Color.FromArgb(255, 128, 0);
			this.btnClearFaults.Size = new Prodige.Drawing.FSize(187.1186F, 44.25F);
			this.btnClearFaults.TextSize = 11F;
			// 
			// btnCycleOffOn
			// 
			this.btnCycleOffOn.AnimateSelection = true;
			this.btnCycleOffOn.DeSelectedColor = Color.White;
			this.btnCycleOffOn.LabelText = "CYCLE OFF/ON";
			this.btnCycleOffOn.Location = new Prodige.Drawing.Vector(30.88138F, 488.875F);
			this.btnCycleOffOn.Selected = false;
			this.btnCycleOffOn.SelectedColor = Color.FromArgb(255, 128, 0);
			this.btnCycleOffOn.Size = new Prodige.Drawing.FSize(187.1186F, 44.25F);
			this.btnCycleOffOn.TextSize = 11F;
			// 
			// powerIndicator1
			// 
			this.powerIndicator1.IsInteractive = false;
			this.powerIndicator1.IsOn = true;
			this.powerIndicator1.Location = new Prodige.Drawing.Vector(102.7458F, 499.4118F);
			this.powerIndicator1.OffColor = Color.DarkGray;
			this.powerIndicator1.OnColor = Color.Black;
			this.powerIndicator1.Size = new Prodige.Drawing.FSize(19.887F, 22F);
			// 
			// powerIndicator2
			// 
			this.powerIndicator2.IsInteractive = false;
			this.powerIndicator2.IsOn = false;
			this.powerIndicator2.Location = new Prodige.Drawing.Vector(54.83617F, 501.4118F);
			this.powerIndicator2.OffColor = Color.DimGray;
			this.powerIndicator2.OnColor = Color.White;
			this.powerIndicator2.Size = new Prodige.Drawing.FSize(19.887F, 22F);
			// 
			// btnEnableFaultSharing
			// 
			this.btnEnableFaultSharing.Checked = true;
			this.btnEnableFaultSharing.LabelText = "ENABLE\r\nFAULT\r\nSHARING";
			this.btnEnableFaultSharing.Location = new Prodige.Drawing.Vector(30.88138F, 375.25F);
			this.btnEnableFaultSharing.Size = new Prodige.Drawing.FSize(187.1186F, 40F);
			this.btnEnableFaultSharing.CheckChanged += new System.EventHandler(this.checkboxButton1_CheckChanged);
			// 
			// cheboxEnableFaultRetry
			// 
			this.cheboxEnableFaultRetry.Checked = true;
			this.cheboxEnableFaultRetry.LabelText = "ENABLE\r\nFAULT\r\nRETRY";
			this.cheboxEnableFaultRetry.Location = new Prodige.Drawing.Vector(31F, 329F);
			this.cheboxEnableFaultRetry.Size = new Prodige.Drawing.FSize(187.1186F, 40F);
			// 
			// pointText2
			// 
			this.pointText2.Location = new Prodige.Drawing.Vector(68.41241F, 354.6696F);
			this.pointText2.Text = "SHARE";
			TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance(Color.Red);
			textAppearance2.FontStyle = FontStyle.Bold;
			textAppearance2.Size = 12F;
			this.pointText2.TextAppearance = textAppearance2;
			// 
			// polyline7
			// 
			this.polyline7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline7.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(83.42935F, 334.085F),
            new Prodige.Drawing.Vector(83.88135F, 361.5F)});
			Stroke stroke8 = new Prodige.Drawing.Styles.Stroke(Color.Red);
			stroke8.Width = 2F;
			this.polyline7.Stroke = stroke8;
			// 
			// polyline9
			// 
			this.polyline9.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline9.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(60.83047F, 335.8925F),
            new Prodige.Drawing.Vector(84.33334F, 335.8925F),
            new Prodige.Drawing.Vector(85.68921F, 345.4163F),
            new Prodige.Drawing.Vector(88.40112F, 351.4768F),
            new Prodige.Drawing.Vector(92.4689F, 357.5368F),
            new Prodige.Drawing.Vector(102.4124F, 361F),
            new Prodige.Drawing.Vector(107F, 361F),
            new Prodige.Drawing.Vector(112F, 336.0985F),
            new Prodige.Drawing.Vector(117.5F, 336.0985F)});
			Stroke stroke9 = new Prodige.Drawing.Styles.Stroke();
			stroke9.Width = 2F;
			this.polyline9.Stroke = stroke9;
			// 
			// groupEnableRetry
			// 
			this.groupEnableRetry.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.cheboxEnableFaultRetry,
            this.pointText2,
            this.polyline7,
            this.polyline9});
			// 
			// FaultManagement
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle2,
            this.faultResponseChoicePicture1,
            this.groupClearFaults,
            this.groupCycleOffOn,
            this.rectMenuOutline,
            this.groupFaultSharing,
            this.groupEnableRetry});
			this.ImageDataObjects.Add(new Prodige.Drawing.ImageData("clup.png", ((System.Drawing.Image)(resources.GetObject("$this.ImageDataObjects")))));
			((System.ComponentModel.ISupportInitialize)(this.faultResponseChoicePicture1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnClearFaults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCycleOffOn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.powerIndicator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.powerIndicator2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnEnableFaultSharing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cheboxEnableFaultRetry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		/// <summary>
		/// Performs a soft power cycle of the system: SoftOff, a pause of at least three seconds,
		/// then On.
		/// </summary>
		private void DoCycleOffOn()
		{
			IApplicationController __controller = Linear.Common.ObjectFactory.GetInstance<IApplicationController>();

			// The slower animation lasts for the whole off, pause and on sequence and ends when
			// the block is left.
			using (__controller.SlowAnimationForBlock)
			{
				List<TestBoardMap.IControlActionWatcher> acw = __controller.GetAltitudeAppropriateControlActionWatchers();
				if (acw.Count > 0)
				{
					// Every action re-fetches the watcher list and replaces the cached watcher
					// with its first entry. An empty list makes the action do nothing.
					_controlActionWatcher = acw[0];

					// The stopwatch measures wall-clock time, so time spent inside DoEvents counts
					// toward the pause. If every DoEvents call returns at once, the loop runs
					// about 30 times; if they take 200 ms each, it runs about 10 times.
					System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();

					_controlActionWatcher.SetSystemOperation(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eOperation.SoftOff);

					// pause
					stopWatch.Start();
					// Waits at least 3000 ms between SoftOff and On. Sleeping in 100 ms steps with
					// DoEvents keeps the UI painting and responsive during the pause, which can
					// add up to about one extra step.
					while (stopWatch.ElapsedMilliseconds < 3000) // 3 seconds
					{
						Thread.Sleep(100);
						Application.DoEvents();
					}

					// On is sent only after the pause, so a SoftOff is never followed at once by
					// On.
					_controlActionWatcher.SetSystemOperation(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eOperation.On);
				}
			}
		}

		/// <summary>
		/// Pushes the fault-sharing checkbox state to the first available watcher.
		/// </summary>
		private void DoEnableFaultShare()
		{
			IApplicationController __controller = Linear.Common.ObjectFactory.GetInstance<IApplicationController>();

			List<TestBoardMap.IControlActionWatcher> acw = __controller.GetAltitudeAppropriateControlActionWatchers();
			if (acw.Count > 0)
			{
				_controlActionWatcher = acw[0];
				// Reads the checkbox state as it stands when the handler runs. WriteToHardware
				// follows so the new setting reaches the device.
				_controlActionWatcher.SystemEnableSharedFaults(btnEnableFaultSharing.Checked);
				_controlActionWatcher.WriteToHardware();
			}
		}

		/// <summary>
		/// Pushes the fault-retry checkbox state to the first available watcher.
		/// </summary>
		private void DoEnableFaultRetry()
		{
			IApplicationController __controller = Linear.Common.ObjectFactory.GetInstance<IApplicationController>();

			List<TestBoardMap.IControlActionWatcher> acw = __controller.GetAltitudeAppropriateControlActionWatchers();
			if (acw.Count > 0)
			{
				_controlActionWatcher = acw[0];
				// Reads the checkbox state as it stands when the handler runs, then writes it to
				// the hardware.
				_controlActionWatcher.SystemEnableFaultRetry(cheboxEnableFaultRetry.Checked);
				_controlActionWatcher.WriteToHardware();
			}
		}

		/// <summary>
		/// Clears system faults through the first available watcher.
		/// </summary>
		private void DoClearFaults()
		{
			IApplicationController __controller = Linear.Common.ObjectFactory.GetInstance<IApplicationController>();

			List<TestBoardMap.IControlActionWatcher> acw = __controller.GetAltitudeAppropriateControlActionWatchers();
			if (acw.Count > 0)
			{
				_controlActionWatcher = acw[0];
				// Unlike the two toggles, no WriteToHardware call follows this one.
				_controlActionWatcher.ClearSystemFaults(false);
			}
		}
	}
}
