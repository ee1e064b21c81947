using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface
{
	/// <summary>
	/// A prototype theme.
	/// </summary>
	public class LTTheme : Theme
	{
		/// <summary>
		/// Assigned only by the static constructor, so every caller of Reference gets the same
		/// wrapped instance.
		/// </summary>
		private static readonly ThemeReference _themeReference;

		#region Constructors

		/// <summary>
		/// Creates a theme.
		/// </summary>
		public LTTheme()
		{
			//
			// Required for the "Prodige"
			//
			InitializeComponent();
		}

		/// <summary>
		/// A reference to the theme.
		/// </summary>
		/// <remarks>
		/// Use this property when adding the theme to the DefaultTheme property of the drawing control. This
		/// approach prevents the theme from mutating while drawing, particularly when DPI aware scaling is
		/// being performed.
		/// </remarks>
		public static ThemeReference Reference
		{ 
			get
			{
				return _themeReference;
			}
		}

		#endregion

		#region Protected Constructors

		/// <summary>
		/// Creates a copy of the specified theme.
		/// </summary>
		protected LTTheme( LTTheme original ) : base( original )
		{
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// See the base method documentation.
		/// </summary>
		protected override Element CloneCore()
		{
			// The copy constructor keeps clones of type LTTheme, so copies taken while drawing or
			// scaling keep this theme's styles.
			return new LTTheme( this );
		}
	
		#endregion

		#region Private Methods

		/// <summary>
		/// Required method for designer support.
		/// </summary>
		private void InitializeComponent()
		{
            Prodige.Drawing.Styles.Stroke styleStroke1 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.PathGradientFill styleFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Bell);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // styleStroke1
            // 
            styleStroke1.Width = 2F;
            // 
            // styleFill1
            // 
            styleFill1.BlendFocus = 0F;
            styleFill1.BlendFocusScale = 1F;
            styleFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            styleFill1.EndOpacity = 0.6666667F;
            styleFill1.FocusPoint = new Prodige.Drawing.Vector(0.9F, -0.1F);
            styleFill1.PathType = Prodige.Drawing.Styles.PathType.Rectangle;
            styleFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Style1", styleStroke1, styleFill1, null, null));
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

		/// <summary>
		/// Runs once, before the first use of Reference.
		/// </summary>
		static LTTheme()
		{
			_themeReference = new ThemeReference( new LTTheme() );
		}
	}
}
