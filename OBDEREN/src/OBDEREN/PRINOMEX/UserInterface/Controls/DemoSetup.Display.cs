/*
 * Draws a framed panel with three buttons and runs the action of whichever button group a click
 * lands in. The actions are resetting defaults through the application controller, storing
 * settings with a menu command, or opening an external tour page. InitializeComponent builds the
 * elements and groups. OnClick tests the groups and hands the chosen action to handleBtnSelect,
 * which runs it only through that button's online check.
 */
using System;
using System.Drawing;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class DemoSetup : Picture
	{
		public DemoSetup()
		{
			InitializeComponent();
			// The designer already sets this label, so this line only repeats it after
			// InitializeComponent.
			menuButton1.LabelText = "Product Tour";
		}

		/// <summary>
		/// Handles the <see cref="Element.Click"/> event.
		/// </summary>
		/// <param name="args">The <see cref="InputEventArgs"/> instance containing the event data.</param>
		public override void OnClick(InputEventArgs args)
		{
			base.OnClick(args);
			// Each button sits inside a group with its decoration, so the hit test checks the
			// group, not the button. A click on the arrows or the question mark counts as a click
			// on its button.
			if (args.AffectedElements.Contains(groupInitDefaults))
			{
				handleBtnSelect(btnInitDefaults, () => initDefaults());
			}
			else if (args.AffectedElements.Contains(groupStoreToNVM))
			{
				// The command is found by its type through MenuRegistry, so this panel holds no
				// reference to it.
				handleBtnSelect(btnRamToNVM, () => MenuRegistry.ExecuteCommandForHierarchy<StoreUserAllCommand>());
			}
			else if (args.AffectedElements.Contains(groupProductTour))
			{
				handleBtnSelect(menuButton1, () => Utils.LaunchExternalUrl("www.vendor.example/graphical-demo-board-tour?utm_source=demoboard&utm_medium=microsite_link&utm_content=DC_1964a_product_tour&utm_campaign=how_to_microsites"));
			}
			else
			{
				// Any click not inside one of the three groups reaches this branch, including
				// clicks on the frame or the title.
				System.Diagnostics.Debug.WriteLine("unknown selection");
			}
		}

		/// <summary>
		/// Each action runs only through the button's online check, so none of them runs unless
		/// that check lets it.
		/// </summary>
		private void handleBtnSelect(MenuButton menuButton, ApplicationShell.VoidDelegate d) => menuButton.HandleSelectActionIfOnline(d);

		/// <summary>
		/// Resolves the controller through ObjectFactory and calls InitDefaults. OnClick reaches
		/// this only from the Init Defaults group.
		/// </summary>
		private void initDefaults()
		{
			// The controller is fetched on every click, not held in a field.
			var controller = Linear.Common.ObjectFactory.GetInstance<Commands.IApplicationController>();
			controller.InitDefaults();
		}

		#region Component Designer generated code

		/// <summary>
		/// Initializes the component. Required for presentation-component separation.
		/// </summary>
		private void InitializeComponent()
		{
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.SigmaBell);
			Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.MidnightBlue);
			Prodige.Drawing.Styles.TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.ImageFill imageFill1 = new Prodige.Drawing.Styles.ImageFill();
			Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Lime);
			Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
			Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance3 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(128, 128, 255));
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoSetup));
			this.rectangle9 = new Prodige.Drawing.Rectangle();
			this.pointText9 = new Prodige.Drawing.PointText();
			this.btnInitDefaults = new MenuButton();
			this.btnRamToNVM = new MenuButton();
			this.arc1 = new Prodige.Drawing.Arc();
			this.arc2 = new Prodige.Drawing.Arc();
			this.groupInitDefaults = new Prodige.Drawing.Group();
			this.menuButton1 = new MenuButton();
			this.pointText1 = new Prodige.Drawing.PointText();
			this.pointText2 = new Prodige.Drawing.PointText();
			this.groupProductTour = new Prodige.Drawing.Group();
			this.pointText3 = new Prodige.Drawing.PointText();
			this.groupStoreToNVM = new Prodige.Drawing.Group();
			((System.ComponentModel.ISupportInitialize)(this.btnInitDefaults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRamToNVM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.menuButton1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// rectangle9
			// 
			this.rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
			pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(180, 192, 192, 192);
			pathGradientFill1.EndOpacity = 0.7058824F;
			pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.92F, 0.92F);
			pathGradientFill1.StartColor = System.Drawing.Color.Black;
			this.rectangle9.Fill = pathGradientFill1;
			this.rectangle9.Location = new Prodige.Drawing.Vector(36F, 30F);
			this.rectangle9.Size = new Prodige.Drawing.FSize(302.25F, 253F);
			stroke1.Width = 4F;
			this.rectangle9.Stroke = stroke1;
			// 
			// pointText9
			// 
			this.pointText9.Location = new Prodige.Drawing.Vector(189F, 53F);
			this.pointText9.Text = "Demo Setup";
			textAppearance1.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance1.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			this.pointText9.TextAppearance = textAppearance1;
			// 
			// btnInitDefaults
			// 
			this.btnInitDefaults.AnimateSelection = false;
			this.btnInitDefaults.DeSelectedColor = System.Drawing.Color.White;
			this.btnInitDefaults.LabelText = "Init Defaults";
			this.btnInitDefaults.Location = new Prodige.Drawing.Vector(50F, 74F);
			this.btnInitDefaults.Selected = false;
			this.btnInitDefaults.SelectedColor = System.Drawing.Color.FromArgb(255, 128, 0);
			this.btnInitDefaults.TextSize = 11F;
			// 
			// btnRamToNVM
			// 
			this.btnRamToNVM.AnimateSelection = false;
			this.btnRamToNVM.DeSelectedColor = System.Drawing.Color.White;
			imageFill1.Bounds = new Prodige.Drawing.FRectangle(0.3F, 0.1F, 0.4F, 0.8F);
			imageFill1.BoundsType = Prodige.Drawing.Styles.ImageBoundsType.Relative;
			imageFill1.ImageData = "ImageData1";
			imageFill1.Opacity = 0.878F;
			imageFill1.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
			this.btnRamToNVM.Fill = imageFill1;
			this.btnRamToNVM.LabelText = "Store RAM to NVM";
			this.btnRamToNVM.Location = new Prodige.Drawing.Vector(50F, 204F);
			this.btnRamToNVM.Selected = false;
			this.btnRamToNVM.SelectedColor = System.Drawing.Color.FromArgb(255, 128, 0);
			this.btnRamToNVM.TextSize = 11F;
			// 
			// arc1
			// 
			this.arc1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.arc1.Location = new Prodige.Drawing.Vector(115F, 86F);
			this.arc1.Size = new Prodige.Drawing.FSize(32F, 32F);
			this.arc1.StartAngle = 0F;
			stroke2.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			stroke2.Width = 7F;
			this.arc1.Stroke = stroke2;
			this.arc1.SweepAngle = 315F;
			// 
			// arc2
			// 
			this.arc2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.arc2.Location = new Prodige.Drawing.Vector(119F, 89F);
			this.arc2.Size = new Prodige.Drawing.FSize(32F, 32F);
			this.arc2.StartAngle = 0F;
			stroke3.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
			stroke3.Width = 7F;
			this.arc2.Stroke = stroke3;
			this.arc2.SweepAngle = 315F;
			// 
			// groupInitDefaults
			// 
			this.groupInitDefaults.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.btnInitDefaults,
            this.arc2,
            this.arc1});
			// 
			// menuButton1
			// 
			this.menuButton1.AnimateSelection = false;
			this.menuButton1.DeSelectedColor = System.Drawing.Color.White;
			this.menuButton1.LabelText = "Product Tour";
			this.menuButton1.Location = new Prodige.Drawing.Vector(51F, 139F);
			this.menuButton1.Selected = false;
			this.menuButton1.SelectedColor = System.Drawing.Color.FromArgb(255, 128, 0);
			this.menuButton1.TextSize = 11F;
			// 
			// pointText1
			// 
			this.pointText1.Location = new Prodige.Drawing.Vector(137F, 172F);
			this.pointText1.Text = "?";
			textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance2.Size = 36F;
			this.pointText1.TextAppearance = textAppearance2;
			// 
			// pointText2
			// 
			this.pointText2.Location = new Prodige.Drawing.Vector(134F, 170F);
			this.pointText2.Text = "?";
			textAppearance3.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance3.Size = 36F;
			this.pointText2.TextAppearance = textAppearance3;
			// 
			// groupProductTour
			// 
			this.groupProductTour.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.menuButton1,
            this.pointText1,
            this.pointText2});
			// 
			// pointText3
			// 
			this.pointText3.Location = new Prodige.Drawing.Vector(256F, 216F);
			// 
			// groupStoreToNVM
			// 
			this.groupStoreToNVM.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.btnRamToNVM,
            this.pointText3});
			// 
			// DemoSetup
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle9,
            this.pointText9,
            this.groupInitDefaults,
            this.groupProductTour,
            this.groupStoreToNVM});
			this.ImageDataObjects.Add(new Prodige.Drawing.ImageData("ImageData1", ((System.Drawing.Image)(resources.GetObject("ImageData1.Image")))));
			((System.ComponentModel.ISupportInitialize)(this.btnInitDefaults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRamToNVM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.menuButton1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion

		#region Element Declarations

		private Prodige.Drawing.Rectangle rectangle9;
		private Prodige.Drawing.PointText pointText9;
		private MenuButton btnInitDefaults;
		private MenuButton btnRamToNVM;
		private Prodige.Drawing.Arc arc1;
		private Prodige.Drawing.Arc arc2;
		/// <summary>
		/// Holds the Init Defaults button and two arrow arcs, with arc1 offset from arc2 by -4 and
		/// -3 units. Any element that should count as a click on this button must be in this group.
		/// </summary>
		private Prodige.Drawing.Group groupInitDefaults;
		private MenuButton menuButton1;
		private Prodige.Drawing.PointText pointText1;
		private Prodige.Drawing.PointText pointText2;
		/// <summary>
		/// Holds the Product Tour button and two question marks, with pointText2 placed 3 units
		/// left of and 2 units above pointText1.
		/// </summary>
		private Prodige.Drawing.Group groupProductTour;
		private Prodige.Drawing.PointText pointText3;
		private Prodige.Drawing.Group groupStoreToNVM;
		#endregion
	}
}
