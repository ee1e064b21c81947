/*
 * Builds a theme of named drawing styles (gradient and solid fills, some with strokes) and shares
 * one instance through a static reference made by the static constructor.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public class BaseThemes : Prodige.Drawing.Theme
	{
		#region Fields

		/// <summary>
		/// Set once by the static constructor and returned to every caller of Reference.
		/// </summary>
		static readonly Prodige.Drawing.ThemeReference _themeReference;

		#endregion
		#region Initialization

		[System.Diagnostics.DebuggerNonUserCode()]
		public BaseThemes()
		{
			InitializeComponent();
		}

		#endregion
		#region Reference

		/// <summary>
		/// Get a reference to this theme.
		/// </summary>
		public static Prodige.Drawing.ThemeReference Reference
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _themeReference;
			}
		}

		#endregion
		#region Cloning

		[System.Diagnostics.DebuggerNonUserCode()]
		protected BaseThemes(BaseThemes original) : base(original)
		{
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		protected override Prodige.Drawing.Element CloneCore()
		{
			// Copies go through the protected copy constructor, which hands the original to the
			// base copy constructor.
			return new BaseThemes(this);
		}

		#endregion
		#region Designer Generated Code

		/// <summary>
		/// Adds each named style between BeginInit and EndInit; every new instance repeats this.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private void InitializeComponent()
		{
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rectangle);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rectangle);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill3 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rectangle);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill4 = new Prodige.Drawing.Styles.PathGradientFill();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill5 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rectangle);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill6 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rectangle);
			Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Yellow);
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			pathGradientFill1.EndColor = System.Drawing.Color.LightGray;
			pathGradientFill1.StartColor = System.Drawing.Color.DimGray;
			this.Styles.Add(new Prodige.Drawing.Styles.Style("Search", null, pathGradientFill1, null, null));
			pathGradientFill2.EndColor = System.Drawing.Color.PapayaWhip;
			pathGradientFill2.StartColor = System.Drawing.Color.DimGray;
			this.Styles.Add(new Prodige.Drawing.Styles.Style("Goto", null, pathGradientFill2, null, null));
			pathGradientFill3.EndColor = System.Drawing.Color.White;
			pathGradientFill3.StartColor = System.Drawing.Color.Maroon;
			this.Styles.Add(new Prodige.Drawing.Styles.Style("Explore", null, pathGradientFill3, null, null));
			pathGradientFill4.EndColor = System.Drawing.Color.FromArgb(24, ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			pathGradientFill4.EndOpacity = 0.09411765F;
			pathGradientFill4.StartColor = System.Drawing.Color.FromArgb(24, ((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
			pathGradientFill4.StartOpacity = 0.09411765F;
			this.Styles.Add(new Prodige.Drawing.Styles.Style("Highlight", new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.LightGray), pathGradientFill4, null, null));
			pathGradientFill5.EndColor = System.Drawing.Color.FromArgb(132, ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
			pathGradientFill5.EndOpacity = 0.5176471F;
			pathGradientFill5.FocusScaling = new Prodige.Drawing.Scaling(0.45F, 0.45F);
			pathGradientFill5.StartColor = System.Drawing.Color.FromArgb(130, ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			pathGradientFill5.StartOpacity = 0.509804F;
			this.Styles.Add(new Prodige.Drawing.Styles.Style("AlignTool", null, pathGradientFill5, null, null));
			pathGradientFill6.EndColor = System.Drawing.Color.FromArgb(194, ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
			pathGradientFill6.EndOpacity = 0.7607843F;
			pathGradientFill6.StartColor = System.Drawing.Color.FromArgb(190, ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			pathGradientFill6.StartOpacity = 0.7450981F;
			this.Styles.Add(new Prodige.Drawing.Styles.Style("Up", null, pathGradientFill6, null, null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("Busy", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))))), null, null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("Hint", null, new Prodige.Drawing.Styles.SolidFill(0F), null, null));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("Selection", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(255)))))), null, null));
			stroke1.Width = 3F;
			this.Styles.Add(new Prodige.Drawing.Styles.Style("CommandFocus", stroke1, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))))), null, null));
			((System.ComponentModel.ISupportInitialize)this).EndInit();
		}

		#endregion

		static BaseThemes()
		{
			// Creating an instance here runs InitializeComponent, so Reference returns a fully
			// styled theme.
			_themeReference = new Prodige.Drawing.ThemeReference(new BaseThemes());
		}
	}
}
