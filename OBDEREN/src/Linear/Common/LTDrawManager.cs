/*
 * Paints a SmartPropertyGrid with flat fills, one-pixel gray borders, bold category labels and
 * gradient category and subcategory bands; the grid calls each override for its own region. The
 * two color pairs feed the gradient brushes and the left column fill, so they should be set
 * through the two setters before the grid paints. DrawSelectedStateAsFocusRect switches category
 * rows between a solid GridColor fill with property-colored text and a dotted focus rectangle, and
 * the gradient fill with the caller's text color. NcCalcSize and DrawGridNonClientArea work as a
 * pair: one reserves a one-pixel frame and the other draws it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

using VisualHint.SmartPropertyGrid;

using StringAlignment = System.Drawing.StringAlignment;
using StringFormat = System.Drawing.StringFormat;
using StringFormatFlags = System.Drawing.StringFormatFlags;
using WinForms = System.Windows.Forms;
using PropertyGrid = VisualHint.SmartPropertyGrid.PropertyGrid;
using ThemeRenderer = Skybound.Windows.Forms.ThemeRenderer;
using System.Windows.Forms;
using Skybound.Windows.Forms;

namespace Linear.Common
{
	public class LTDrawManager : CustomDrawManager
	{
		/// <summary>
		/// Both flags start true, so category rows use the solid fill and focus-rectangle style
		/// until DrawSelectedStateAsFocusRect is set to false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LTDrawManager()
		{
			this._drawSubCategoryBackground=true;
			this._drawSelectedStateAsFocusRect=true;
		}

		private bool _drawSubCategoryBackground;
		private bool _drawSelectedStateAsFocusRect;
		private Color _categoryBkgColor1;
		private Color _categoryBkgColor2;
		private Color _subCategoryBkgColor1;
		private Color _subCategoryBkgColor2;

		private bool _useBoldFontForCategories;
		public bool UseBoldFontForCategories { [MethodImpl(MethodImplOptions.NoInlining)]get { return this._useBoldFontForCategories; } [MethodImpl(MethodImplOptions.NoInlining)]set { this._useBoldFontForCategories=value; } }
		public bool DrawSelectedStateAsFocusRect { [MethodImpl(MethodImplOptions.NoInlining)]get { return this._drawSelectedStateAsFocusRect; } [MethodImpl(MethodImplOptions.NoInlining)]set { this._drawSelectedStateAsFocusRect=value; } }
		/// <summary>
		/// Always false, so the grid never draws the vertical line in category rows.
		/// </summary>
		public override bool ShowCategoryVerticalLine { [MethodImpl(MethodImplOptions.NoInlining)]get { return false; } }

		protected Color CategoryLeftBackgroundColor { [MethodImpl(MethodImplOptions.NoInlining)]get { return this._categoryBkgColor1; } }
		protected Color CategoryRightBackgroundColor { [MethodImpl(MethodImplOptions.NoInlining)]get { return this._categoryBkgColor2; } }
		protected Color SubCategoryLeftBackgroundColor { [MethodImpl(MethodImplOptions.NoInlining)]get { return this._subCategoryBkgColor1; } }
		protected Color SubCategoryRightBackgroundColor { [MethodImpl(MethodImplOptions.NoInlining)]get { return this._subCategoryBkgColor2; } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCategoryBackgroundColors(Color clr1,Color clr2)
		{
			this._categoryBkgColor1=clr1;
			this._categoryBkgColor2=clr2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSubCategoryBackgroundColors(Color clr1,Color clr2)
		{
			this._subCategoryBkgColor1=clr1;
			this._subCategoryBkgColor2=clr2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawButtonsBackground(Graphics graphics,Rectangle rect)
		{
			using(var brush=new SolidBrush(this.Grid.BackColor))
				graphics.FillRectangle(brush,rect);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawCommentsBackground(Graphics graphics,Rectangle commentRect)
		{
			using(Brush brush=new SolidBrush(this.Grid.CommentsBackColor))
				graphics.FillRectangle(brush,commentRect);
			// DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the right
			// and bottom border edges inside the filled area.
			commentRect.Width--;
			commentRect.Height--;
			graphics.DrawRectangle(SystemPens.FromSystemColor(SystemColors.GrayText),commentRect);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawCommentsGap(Graphics graphics,Rectangle rect)
		{
			using(var brush=new SolidBrush(this.Grid.BackColor))
				graphics.FillRectangle(brush,rect);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawGridBackground(Graphics graphics,Rectangle rect)
		{
			// Only the part inside the current clip region is filled; if nothing is visible, the
			// method returns without painting.
			Rectangle clipRect=Rectangle.Intersect(rect,Rectangle.Round(graphics.ClipBounds));
			if(clipRect.IsEmpty)
				return;
			using(Brush brush=new SolidBrush(this.Grid.GridBackColor))
				graphics.FillRectangle(brush,clipRect);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawLeftColumnBackground(Graphics graphics,Rectangle rect,PropertyEnumerator propEnum)
		{
			Rectangle clipRect=Rectangle.Intersect(rect,Rectangle.Round(graphics.ClipBounds));
			if(clipRect.IsEmpty)
				return;
			// The left column uses the first category color, so it matches the left end of the
			// category gradient.
			using(var brush=new SolidBrush(this._categoryBkgColor1))
				graphics.FillRectangle(brush,clipRect);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void NcCalcSize(ref Rectangle rect)
		{
			// Shrinks the client area by one pixel on each side to leave room for the one-pixel
			// border that DrawGridNonClientArea draws.
			rect.Inflate(-1,-1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawGridNonClientArea(Graphics graphics,Rectangle rect)
		{
			// Shrinks the rectangle so the outline's right and bottom edges fall on the last pixel
			// instead of one pixel past it.
			rect.Width--;
			rect.Height--;
			var pen=new Pen(SystemColors.GrayText);
			graphics.DrawRectangle(pen,rect);
			pen.Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawCategoryLabelBackground(Graphics graphics,Rectangle rect,PropertyEnumerator enumSelf)
		{
			// The clip test only decides whether to paint; once visible, the whole row minus its
			// top pixel is filled, not just the clipped part.
			Rectangle clipRect=Rectangle.Intersect(rect,Rectangle.Round(graphics.ClipBounds));
			if(clipRect.IsEmpty)
				return;
			Rectangle labelRect=enumSelf.Property.GetLabelColumnRect(rect,enumSelf);
			rect.Y++;
			rect.Height -= 1;
			clipRect=rect;

			int gap=enumSelf.Property.ParentGrid.GlobalTextMargin;
			Brush b;
			// In focus-rect mode the row gets a solid GridColor fill; otherwise a horizontal
			// gradient runs from the first to the second category color.
			if (this.DrawSelectedStateAsFocusRect)
				b=new SolidBrush(this.Grid.GridColor);
			else
				b=new LinearGradientBrush(clipRect,this._categoryBkgColor1,this._categoryBkgColor2,LinearGradientMode.Horizontal);
			graphics.FillRectangle(b,clipRect);
			b.Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawCategoryLabelText(Graphics graphics,Rectangle rect,Color textColor,PropertyEnumerator enumSelf)
		{
			using(Font font=new Font(this.Grid.Font,FontStyle.Bold))
			{
				if (this.DrawSelectedStateAsFocusRect)
					textColor=enumSelf.Property.ForeColor;
				// The 0x8000 bit is added to the flags only when the grid's EllipsisMode includes
				// EllipsisOnLabels.
				Win32Calls.DrawText(graphics,enumSelf.Property.DisplayName,ref rect,font,textColor,0x824+((this.Grid.EllipsisMode & PropertyGrid.EllipsisModes.EllipsisOnLabels)!=0 ? 0x8000 : 0));
				// if focus is present draw focus rectangle
				if (this.DrawSelectedStateAsFocusRect && enumSelf.Property.Selected && this.Grid.GridContainsFocus)
				{
					// The focus rectangle starts half the text margin plus one pixel left of the
					// text and spans the text width plus the margin, clipped to the row. Example:
					// rect.X=20, margin 6, text width 50 gives X=16 and Width=56 (Right 72); if
					// rect.Right is 60, Width becomes 44.
					Size textRect=Win32Calls.GetTextExtent(graphics,enumSelf.Property.DisplayName,font);
					var focusRect=rect;
					focusRect.Y++;
					focusRect.Height -= 2;
					int gap=enumSelf.Property.ParentGrid.GlobalTextMargin;
					focusRect.X -= (gap/2+1);
					focusRect.Width=gap+textRect.Width;
					if (focusRect.Right > rect.Right)
						focusRect.Width=rect.Right-focusRect.X;
					ControlPaint.DrawFocusRectangle(graphics,focusRect);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawSubCategoryLabelText(Graphics graphics,Rectangle rect,Color textColor,PropertyEnumerator enumSelf)
		{
			Property prop=enumSelf.Property;
			if (this.DrawSelectedStateAsFocusRect)
				textColor=enumSelf.Property.ForeColor;

			// Indents subcategory text four pixels further than the rect passed in.
			rect.X += 4;
			using(Font font=new Font(this.Grid.Font,FontStyle.Bold | FontStyle.Italic))
				Win32Calls.DrawText(graphics,prop.DisplayName,ref rect,font,Color.LightSlateGray,0x8824);

			// if focus is present draw focus rectangle
			if (this.DrawSelectedStateAsFocusRect && enumSelf.Property.Selected && this.Grid.GridContainsFocus)
			{
				// Same focus-rectangle sizing as for category labels, but the text width is
				// measured with the grid's regular font.
				Size textRect=Win32Calls.GetTextExtent(graphics,enumSelf.Property.DisplayName,this.Grid.Font);
				var focusRect=rect;
				focusRect.Y++;
				focusRect.Height -= 2;
				int gap=enumSelf.Property.ParentGrid.GlobalTextMargin;
				focusRect.X -= (gap/2+1);
				focusRect.Width=gap+textRect.Width;
				if (focusRect.Right > rect.Right)
					focusRect.Width=rect.Right-focusRect.X;
				ControlPaint.DrawFocusRectangle(graphics,focusRect);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawSubCategoryLabelBackground(Graphics graphics,int labelRectX,Rectangle rect,PropertyEnumerator enumSelf)
		{
			Rectangle clipRect=Rectangle.Intersect(rect,Rectangle.Round(graphics.ClipBounds));
			if(clipRect.IsEmpty)
				return;
			Rectangle labelRect=enumSelf.Property.GetLabelTextRect(rect,enumSelf);
			int gap=enumSelf.Property.ParentGrid.GlobalTextMargin;

			clipRect=rect;
			Rectangle signRect=enumSelf.Property.GetSignRect(rect,enumSelf);
			// The gradient starts half a margin to the right of the expand sign when there is one,
			// otherwise at the label text. Example: sign right 30 and margin 6 give a start of 33.
			// It always extends to the row's right edge.
			if (signRect!=Rectangle.Empty)
				clipRect.X=signRect.Right + gap/2;
			else
				clipRect.X=labelRect.Left;
			clipRect.Width=rect.Right-clipRect.Left;
			Brush brush=new LinearGradientBrush(clipRect,this._subCategoryBkgColor1,this._subCategoryBkgColor2,LinearGradientMode.Horizontal);
			graphics.FillRectangle(brush,clipRect);
			brush.Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawCategoryValue(Graphics graphics,Rectangle valueRect,Color textColor,PropertyEnumerator enumSelf)
		{
			using(Font font=new Font(this.Grid.Font,FontStyle.Bold))
			{
				if (this.DrawSelectedStateAsFocusRect)
					textColor=enumSelf.Property.ForeColor;
				// Casts the property to RootCategory, so this is only valid for category rows
				// whose property is a RootCategory; any other type throws InvalidCastException.
				Win32Calls.DrawText(graphics,((RootCategory)enumSelf.Property).ValueText,ref valueRect,font,textColor,0x824+((this.Grid.EllipsisMode & PropertyGrid.EllipsisModes.EllipsisOnValues)!=0 ? 0x8000 : 0));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DrawPlusMinusSign(Graphics graphics,WinForms.Control control,Rectangle itemRect,PropertyEnumerator propEnum)
		{
			Property prop=propEnum.Property;
			Rectangle signRect=prop.GetSignRect(itemRect,propEnum);
			Rectangle clipRect=Rectangle.Intersect(signRect,Rectangle.Round(graphics.ClipBounds));
			if (clipRect.IsEmpty)
				return;
			// With visual themes enabled, the base class draws the themed glyph and the custom box
			// below is skipped.
			if (ThemeRenderer.Enabled)
			{
                base.DrawPlusMinusSign(graphics, control, itemRect, propEnum);
				return;
			}

			Color col;
			// The highlighted text color is used only for a selected property below the top level,
			// only while the grid has focus or an in-place control is active, and never for a
			// SubCategory in focus-rect mode. Every other case uses the property's own fore color.
			if (prop.Selected && propEnum.Depth > 0)
			{
				if ((this.Grid.GridContainsFocus || propEnum.Property.InPlaceCtrlInAction !=null)
					&& (!this.DrawSelectedStateAsFocusRect || !(propEnum.Property is SubCategory)))
					col=this.Grid.HighlightedTextColor;
				else
					col=prop.ForeColor;
			}
			else
				col=prop.ForeColor;

			using(var pen=new Pen(col))
			{
				graphics.DrawRectangle(pen,signRect);
				// draw "+" or "-"
				var ptCenter=new Point(signRect.X+signRect.Width/2,signRect.Y+signRect.Height/2);
				graphics.DrawLine(pen,ptCenter.X-2,ptCenter.Y,ptCenter.X+2,ptCenter.Y);
				// expanded?
				if (!prop.Expanded)
					// draw "+" sign as well
					graphics.DrawLine(pen,ptCenter.X,ptCenter.Y-2,ptCenter.X,ptCenter.Y+2);
			}
		}
	}
}
