using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
using Prodige.Drawing.Styles;
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Board-map picture for one channel (page): a selectable rectangle filled with SelectorFill,
	/// the channel name on top, and the offline and not-found overlays. Like ChipIndicator it takes
	/// its data from the telemetry provider given to UpdateData.
	/// </summary>
	public class ChannelSelectorIndicator : SelectablePicture
	{
		private string _channelName;
		private Color _labelColor;
		private Color _overlayColor;
		private Fill _selectorFill;
		private bool _useFastRendering;
		private TestBoardMap.IChannelCapability _capability;

		private SelectableRectangle rectangle1;
		private ShadowedText lblChannelName;
		private NotFound notFound1;
		private Offline offline1;

		public ChannelSelectorIndicator()
		{
			this._labelColor = Color.White;
			this._overlayColor = Color.Green;

			this.InitializeComponent();

			this._selectorFill = this.rectangle1.Fill;
		}

		public string ChannelName
		{
			get
			{
				return this._channelName;
			}
			set
			{
				this._channelName = value;
				updateGui();
			}
		}

		public Color LabelColor
		{
			get
			{
				return this._labelColor;
			}
			set
			{
				this._labelColor = value;
				updateGui();
			}
		}

		public Color OverlayColor
		{
			get
			{
				return this._overlayColor;
			}
			set
			{
				this._overlayColor = value;
				updateGui();
			}
		}

		public Fill SelectorFill
		{
			get
			{
				return this._selectorFill;
			}
			set
			{
				this._selectorFill = value;
				updateGui();
			}
		}

		/// <summary>
		/// Drops the shadow of the channel name; the board map sets it on indicators it adds at
		/// run time.
		/// </summary>
		public bool UseFastRendering
		{
			get
			{
				return this._useFastRendering;
			}
			set
			{
				this._useFastRendering = value;
				updateGui();
			}
		}

		public TestBoardMap.IChannelCapability Capability
		{
			get
			{
				return this._capability;
			}
		}

		public override bool Selected
		{
			get
			{
				return base.Selected;
			}
			set
			{
				base.Selected = value;
				updateGui();
			}
		}

		public override bool LostIndicatorVisible
		{
			set
			{
				base.LostIndicatorVisible = value;
				this.notFound1.Visible = value;
			}
		}

		public override bool OfflineIndicatorVisible
		{
			set
			{
				base.OfflineIndicatorVisible = value;
				this.offline1.Visible = value;
			}
		}

		public void SetCapability(TestBoardMap.IChannelCapability capability)
		{
			this._capability = capability;
		}

		public override void updateData()
		{
			bool currentOfflineStatus = this._provider.Offline;
			this.OfflineIndicatorVisible = currentOfflineStatus;
			// As on the chip indicator, the not-found overlay is shown only while online.
			this.LostIndicatorVisible = !currentOfflineStatus && !this._provider.Found;
		}

		private void updateGui()
		{
			if (this.rectangle1 == null)
			{
				return;
			}

			this.lblChannelName.LabelText = this._channelName ?? string.Empty;
			this.lblChannelName.FrontTextColor = this._labelColor;
			this.lblChannelName.ShadowTextColor = this._useFastRendering ? this._labelColor : Color.Black;

			if (this._selectorFill != null)
			{
				this.rectangle1.Fill = this._selectorFill;
			}
			((SolidFill)this.rectangle1.Stroke.Fill).Color = Selected ? Color.Blue : this._overlayColor;
			this.rectangle1.Stroke.Width = Selected ? 4 : 2;
		}

		private void InitializeComponent()
		{
			Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Green);
			Prodige.Drawing.Styles.TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance();
			this.rectangle1 = new OBDEREN.PRINOMEX.UserInterface.Controls.SelectableRectangle();
			this.lblChannelName = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.ShadowedText();
			this.notFound1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.NotFound();
			this.offline1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Offline();
			((System.ComponentModel.ISupportInitialize)(this.lblChannelName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.notFound1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.offline1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// rectangle1
			// 
			this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(98, 128, 255, 128));
			this.rectangle1.Location = new Prodige.Drawing.Vector(0F, 0F);
			this.rectangle1.Size = new Prodige.Drawing.FSize(100F, 300F);
			stroke1.Width = 2F;
			this.rectangle1.Stroke = stroke1;
			// 
			// lblChannelName
			// 
			this.lblChannelName.FrontTextColor = System.Drawing.Color.White;
			this.lblChannelName.LabelText = string.Empty;
			this.lblChannelName.Location = new Prodige.Drawing.Vector(50F, 150F);
			this.lblChannelName.Rotation = 270F;
			this.lblChannelName.Scaling = new Prodige.Drawing.Scaling(3F, 3F);
			this.lblChannelName.ShadowTextColor = System.Drawing.Color.Black;
			textAppearance1.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance1.VerticalAlignment = System.Drawing.StringAlignment.Center;
			this.lblChannelName.TextAppearance = textAppearance1;
			// 
			// notFound1
			// 
			this.notFound1.Location = new Prodige.Drawing.Vector(5F, 105F);
			this.notFound1.Size = new Prodige.Drawing.FSize(90F, 90F);
			this.notFound1.Visible = false;
			// 
			// offline1
			// 
			this.offline1.Location = new Prodige.Drawing.Vector(0F, 0F);
			this.offline1.Size = new Prodige.Drawing.FSize(100F, 300F);
			this.offline1.Visible = false;
			// 
			// ChannelSelectorIndicator
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
			this.rectangle1,
			this.notFound1,
			this.offline1,
			this.lblChannelName});
			((System.ComponentModel.ISupportInitialize)(this.lblChannelName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.notFound1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.offline1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
