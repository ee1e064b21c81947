using System;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Windows.Forms;

namespace Linear.Common.GUI
{
  /// <summary>
  /// Summary description for OverlayForm.
  /// </summary>
  public class OverlayForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// InitializeComponent first applies the designer values, such as a 300x300 client size at
    /// 300,300. SetSize must run after it, or those values would replace the full-screen bounds and
    /// leave the bitmap the wrong size.
    /// </summary>
    public OverlayForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Turning off Opaque lets the background logic run, and turning on
      // SupportsTransparentBackColor permits a transparent BackColor. UpdateStyles then applies
      // both to the window that already exists.
      this.SetStyle( ControlStyles.Opaque, false );
      this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
      this.UpdateStyles();
      this.SetSize();
    }

    /// <summary>
    /// Created in SetSize, so it is non-null once the constructor returns. OnPaint copies it to the
    /// screen on every paint.
    /// </summary>
    private Bitmap _bmpOffscreen = null;

    /// <summary>
    /// returns the graphics container where drawing must take place
    /// </summary>
    public Graphics G
    {
      get
      {
        // Each read creates a new Graphics on the bitmap, so the caller owns it and must dispose
        // it. Drawing becomes visible only at the next paint, for example after Invalidate.
        return Graphics.FromImage( _bmpOffscreen );
      }
    }

    /// <summary>
    /// returns wether we are on XP or not
    /// </summary>
    bool IsXP
    {
      get
      {
        // Returns true only for version 5.1. All other versions, including 5.2 and 6.x, return
        // false.
        if ( Environment.OSVersion.Version.Major == 5 )
        {
          if ( Environment.OSVersion.Version.Minor == 1 )
            return true;
          if ( Environment.OSVersion.Version.Minor == 2 )
          {
            // in the real world we should be looking at the 
            // Environment.OSVersion.ServicePack string
            return false;
          }
          else
            return false;
        }
        else if ( Environment.OSVersion.Version.Major == 6 )
        {
          // if that ever happens...
          return false;
        }
        else
          return false;
      }
    }

    /// <summary>
    /// overrides default OnClosed event
    /// </summary>
    /// <param name="e">event argument</param>
    protected override void
    OnClosed( EventArgs e )
    {
      // Calling the base class OnClosed
      base.OnClosed( e );

      // free the now unneeded bitmap
      _bmpOffscreen.Dispose();
    }

    /// <summary>
    /// draws the content - copy the contents of the intern surface to the actual graphics
    /// </summary>
    /// <param name="e">event argument</param>
    protected override void
    OnPaint( PaintEventArgs e )
    {
      Graphics g = e.Graphics;

      // copy the contents of the intern surface at position 0,0
      g.DrawImageUnscaled( _bmpOffscreen, 0, 0 );
    }

    /// <summary>
    /// overrides default OnPaintBackground
    /// </summary>
    /// <param name="e">event argument</param>
    protected override void
    OnPaintBackground( PaintEventArgs e )
    {
    }

    /// <summary>
    /// overrides default OnLoad event
    /// </summary>
    /// <param name="e">event argument</param>
    protected override void
    OnLoad( EventArgs e )
    {
      // Calling the base class OnLoad
      base.OnLoad( e );
    }

    /// <summary>
    /// the SetSize() method moves the form to the right location and resizes
    /// the form so that the primary screen is covered completely.
    /// </summary>
    void
    SetSize()
    {
      // The bounds start at the opposite extremes so the first comparison always takes the
      // screen's edges. For example, a primary screen at 0,0 of 1920x1080 gives left 0, top 0,
      // right 1920, bottom 1080.
      int
      left = int.MaxValue;
      int
      top = int.MaxValue;
      int
      right = int.MinValue;
      int
      bottom = int.MinValue;

      // Only the primary screen is measured, so the form covers that screen alone.
      Screen
      scr = Screen.PrimaryScreen;

      // check for the most left position
      if ( scr.Bounds.X < left )
        left = scr.Bounds.X;

      // check for the highest position
      if ( scr.Bounds.Y < top )
        top = scr.Bounds.Y;

      // check for the most right position
      if ( scr.Bounds.X + scr.Bounds.Width > right )
        right = scr.Bounds.X + scr.Bounds.Width;

      // check for the lowest position
      if ( scr.Bounds.Y + scr.Bounds.Height > bottom )
        bottom = scr.Bounds.Y + scr.Bounds.Height;

      // set the pos variable
      this.Location = new Point( left, top );
      this.Size = new Size( right, bottom );

      // The bitmap is sized from the client area after the form has been resized. With no border,
      // the client area fills the whole form, and drawing through G outside the bitmap is clipped.
      _bmpOffscreen = new Bitmap(
        this.ClientRectangle.Width, this.ClientRectangle.Height );
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if ( disposing )
      {
        if ( components != null )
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
      this.SuspendLayout();
      // 
      // OverlayForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Black;
      this.ClientSize = new System.Drawing.Size(300, 300);
      this.ControlBox = false;
      this.ForeColor = System.Drawing.SystemColors.Window;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Location = new System.Drawing.Point(300, 300);
      this.Name = "OverlayForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.ResumeLayout(false);

    }
    #endregion
  }
}
