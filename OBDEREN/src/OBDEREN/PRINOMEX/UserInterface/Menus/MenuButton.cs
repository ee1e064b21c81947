/*
 * Wraps a command as a tool strip button that paints its own image into an offscreen bitmap,
 * fading it by the command's emphasis state and adding a red badge when attention is required. The
 * constructor takes the image, text and tooltip from the command and sizes the button by the
 * static GUI mode. It wires Click either straight to execution or, for an IDialogCommand, to a
 * dialog launcher. UpdateValid, UpdateEmphasis and UpdatePicture re-read the command when the menu
 * manager asks. Execution is wrapped in the application controller's pre and post rebuild calls
 * while a wait cursor shows.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;

namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
	/// <summary>
	/// This class wraps a hard or soft menu command as a photoshop-looking button on the tool bar.
	/// It is driven by the MenuManager. 
	/// </summary>
	public class MenuButton : ToolStripButton
	{
		private readonly ICommand m_command;
		/// <summary>
		/// The button owns this image: it is disposed whenever UpdatePicture replaces it and when
		/// the button is disposed.
		/// </summary>
		private Image m_rawImage;
		private readonly IDialogCommand m_dialogCommand;

		#region Constructors

		///<summary>
		/// Standard construction
		///</summary>
		///<param name="command">An interface onto a command (which may be a menu command as well), that defines how to build the GUI artifacts needed</param>
		public MenuButton(ICommand command):base()
		{
			EmphasisState=ButtonEmphasisState.Normal;
			m_command=command;
			ImageTransparentColor=Color.Magenta;
			m_rawImage=m_command.ToolbarImage;
			Image=m_rawImage;
			Size=new Size(114, 38);
			// EngineerPlus mode uses 1.5 times the default size, 171x57 instead of 114x38.
			if (MenuManager.GuiMode==MenuRegistry.eGuiMode.EngineerPlus)
			{
				this.Size = new Size(171, 57);
			}
			this.Text=m_command.Text;
			this.ToolTipText=m_command.HelpText;
			this.DisplayStyle=ToolStripItemDisplayStyle.Image;
			this.TextImageRelation=TextImageRelation.ImageAboveText;
			this.ImageScaling=ToolStripItemImageScaling.SizeToFit;
			this.AutoSize=true;
			// Sets Enabled from the command before any click handler is attached.
			UpdateValid();
			// Dispose repeats this same test to detach the handler, so the two choices must stay
			// in step.
			m_dialogCommand=command as IDialogCommand;
			if (m_dialogCommand==null)
				this.Click+=new EventHandler(MenuButton_Click);
			else
				this.Click+=new EventHandler(launchDialog);

			// Disposes the image set above, reads ToolbarImage again and allocates the offscreen
			// bitmap at the size now set.
			UpdatePicture();
		}

		#endregion

		/// <summary>
		/// Each access creates a new Graphics over the offscreen bitmap; the caller must dispose
		/// it, as draw does at its end.
		/// </summary>
		protected System.Drawing.Graphics G
		{
			get {
				return System.Drawing.Graphics.FromImage(_bmpOffscreen);
			}
		}

		
		protected ButtonEmphasisState EmphasisState {
			get {
				return _emphasisState;
			}
			set {
				_emphasisState=value;
			}
		}

		
		/// <summary>
		/// Context-menu variant with the image beside the text rather than above it.
		/// </summary>
		public static MenuButton CreateButtonForContext(ICommand command)
		{
			var mb = new MenuButton(command);
			mb.TextImageRelation=TextImageRelation.ImageBeforeText;
			mb.ImageScaling=ToolStripItemImageScaling.SizeToFit;
			mb.AutoSize = true;
			return mb;
		}

		public void UpdatePicture()
		{
			if (m_rawImage!=null)
				m_rawImage.Dispose();
			m_rawImage=m_command.ToolbarImage;
			Image=m_rawImage;

			// The bitmap is recreated only when missing or when its size no longer matches the
			// button's Size.
			if (_bmpOffscreen==null || !_bmpOffscreen.Size.Equals(Size))
			{
				if (_bmpOffscreen!=null)
					_bmpOffscreen.Dispose();
				_bmpOffscreen=new Bitmap(Width, Height);
			}
		}

		/// <summary>
		/// Only IValidatedCommand commands are checked; if IsValid throws, valid stays false and
		/// the button is disabled.
		/// </summary>
		public void UpdateValid()
		{
			var vc=m_command as IValidatedCommand;
			if (vc!=null)
			{
				bool valid=false;
				try
				{
					valid=vc.IsValid;
				}
				catch (Exception ex)
				{
					Trace.WriteLine("UpdateValid", ex.Message);
				}
				this.Enabled=valid;
				Invalidate();
			}
		}

		/// <summary>
		/// If EmphasisLevel throws, the button falls back to Normal emphasis.
		/// </summary>
		public void UpdateEmphasis()
		{
			var vc=m_command as IEmphasisCommand;
			if (vc!=null)
			{
				var state=ButtonEmphasisState.Normal;
				try
				{
					state=vc.EmphasisLevel;
				}
				catch (Exception ex)
				{
					Trace.WriteLine("UpdateEmphasis", ex.Message);
				}
				this.EmphasisState=state;
				Invalidate();
			}

		}

        #region Drawing Stuff
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (m_dialogCommand==null)
					this.Click-=new EventHandler(MenuButton_Click);
				else
					this.Click-=new EventHandler(launchDialog);

				// The button disposes a disposable command, so it owns the command it wraps.
				if (m_command is IDisposable)
					(m_command as IDisposable).Dispose();
				// The Image property is cleared before the raw image is disposed, so the base item
				// is not left holding a disposed image.
				this.Image=null;
				if (m_rawImage!=null)
					m_rawImage.Dispose();
				m_rawImage=null;
			}
			base.Dispose(disposing);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
		    // Guards against re-entering OnPaint while a paint is already running.
		    if ( _inOnPaint)
		        return;
            _inOnPaint = true;

            // Custom drawing applies only to enabled, image-only buttons; context-menu buttons use
            // ImageAndText and always take the base path.
            if (Enabled==false || DisplayStyle!=ToolStripItemDisplayStyle.Image)
			{
				// if it's disabled, do the normal paint event
				// or if it's not displaying an image
				base.OnPaint(e);
			}
			else
			{
				draw();
				System.Drawing.Graphics g = e.Graphics;
				g.DrawImageUnscaled(_bmpOffscreen, 0, 0);
			}
            _inOnPaint = false;
		}

		/// <summary>
		/// Places the dialog under the button's bottom-left corner in screen coordinates. If it
		/// would cross the virtual screen's right edge, it is centred instead: X 1800 plus width
		/// 300 is 2100, past a right edge of 1920, so it moves to the middle of that screen's
		/// working area.
		/// </summary>
		private void launchDialog(object sender, EventArgs e)
		{
			if (m_command.NeedsDialog)
			{
				var dlg=new CommandDialog();
				var screenloc=new Point(Bounds.Left, Bounds.Bottom);
				screenloc=Parent.PointToScreen(screenloc);
				var screenRight=SystemInformation.VirtualScreen.Right;
				if ((screenloc.X+dlg.Size.Width)>screenRight) {
					var form=dlg as Form;
					var virtualScreen=Screen.FromPoint(screenloc);
					var screenSize=virtualScreen.WorkingArea;
					screenloc=new Point(screenSize.Left+(screenSize.Width/2)-(form.Width/2), screenSize.Top+(screenSize.Height/2)-(form.Height/2));
				}
				dlg.StartDialog(m_command as IDialogCommand, screenloc);
			}
			else
			{
			    // Dialog commands that need no dialog run through the ordinary click path.
			    MenuButton_Click(this, new EventArgs());
			}
		}

		private void draw()
		{
			// A button not yet in a tool strip is not drawn.
			if (Owner==null)
				return;
			if (_bmpOffscreen==null)
				UpdatePicture();
			System.Drawing.Graphics g=G;
			float alpha=1.0f;
			// Muted gives 65% opacity; Normal, Interesting and AttentionRequired keep full
			// opacity; any other value throws.
			switch(EmphasisState)
			{
				case ButtonEmphasisState.Muted:
					alpha=0.65f;
					break;
				case ButtonEmphasisState.Normal:
					alpha=1.0f;
					break;
				case ButtonEmphasisState.Interesting:
					alpha=1.0f;
					break;
				case ButtonEmphasisState.AttentionRequired:
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			// For Interesting, the cursor is tested against the button's screen bounds grown by 15
			// pixels on each side.
			if (EmphasisState==ButtonEmphasisState.Interesting)
			{
				var toHere=Parent.RectangleToScreen(Bounds);
				toHere.Inflate(15, 15);
				if (toHere.Contains(Cursor.Position))
					alpha=1.0f;
			}
			var ia=new System.Drawing.Imaging.ImageAttributes();
			// Identity colour matrix except for the fourth row, which scales the alpha channel by
			// the chosen factor.
			var matrixItems=new float[][] {
							   new float[] {1.0f, 0.0f, 0.0f, 0.0f, 0.0f},
							   new float[] {0.0f, 1.0f, 0.0f, 0.0f, 0.0f},
							   new float[] {0.0f, 0.0f, 1.0f, 0.0f, 0.0f},
							   new float[] {0.0f, 0.0f, 0.0f, alpha, 0.0f},
							   new float[] {0.0f, 0.0f, 0.0f, 0.0f, 1.0f}};

			var colorMatrix=new System.Drawing.Imaging.ColorMatrix(matrixItems);

			ia.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);


			g.Clear(BackColor);
			// Draws the image at the parent's ImageScalingSize, centred: a 114-wide button with a
			// 32-wide image gives X = (114-32)/2 = 41.
			Size imgSize=Parent.ImageScalingSize;
			var imgLoc=new Point((Width-imgSize.Width)/2, (Height-imgSize.Height)/2);
			g.DrawImage(m_rawImage, new Rectangle(imgLoc.X, imgLoc.Y, imgSize.Width, imgSize.Height),0, 0, m_rawImage.Width, m_rawImage.Height, GraphicsUnit.Pixel,ia);
			ia.Dispose();
			// Draws a 16-pixel red circle with a white "!" in the top-right corner.
			if (_emphasisState==ButtonEmphasisState.AttentionRequired)
			{
				g.FillEllipse(Brushes.Red, Width-16, 0, 16, 16);
				g.DrawEllipse(Pens.White, Width-16, 0, 16, 16);
				var f=new Font("Lucida Console", 8f, FontStyle.Bold);
				g.DrawString("!", f, Brushes.White, Width-13, 2);
				f.Dispose();
			}
			g.Dispose();
		}
		#endregion

		private void MenuButton_Click(object sender, EventArgs e)
		{
			// Parent is captured once, so the same controls get their wait cursor reset in the
			// finally block.
			var parent=Parent;

			Trace.WriteLine(string.Format("Manu Button Pressed: {0}", m_command.GetType().Name));
			if (parent!=null)
			{
				Application.UseWaitCursor=true;
				if (parent.TopLevelControl!=null)
					parent.TopLevelControl.UseWaitCursor=true;
			}

			try
			{
                Linear.Common.ObjectFactory.GetInstance<IApplicationController>().PreRebuildNodes();
			    m_command.Execute();
			}
			finally
			{
				// PostRebuildNodes always runs and its exceptions are swallowed; an exception from
				// Execute still propagates after the cursors are reset.
				try
				{

                    Linear.Common.ObjectFactory.GetInstance<IApplicationController>().PostRebuildNodes();
				}
				catch
				{
				}
				if (parent!=null)
				{
					if (parent.TopLevelControl!=null)
						parent.TopLevelControl.UseWaitCursor=false;
					Application.UseWaitCursor=false;
				}
            }
		}

	    private Bitmap _bmpOffscreen;
	    private bool _inOnPaint=false;
	    private ButtonEmphasisState _emphasisState;
	}
}
