namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the slider control as defined by the system theme.
	/// </summary>
	internal class ThemeTrackBar
	{
		/// <summary>
		/// A normal track bar.
		/// </summary>
		public const int TrackBarNormal = 1;
        
		/// <summary>
		/// A trackbar with a horizontal orientation.
		/// </summary>
		public const int TrackNormal = 1;
		
		/// <summary>
		/// The slider at rest.
		/// </summary>
		public const int ThumbNormal = 1;
		
		/// <summary>
		/// The mouse is hovering over the slider.
		/// </summary>
		public const int ThumbHot = 2;
		
		/// <summary>
		/// The slider has been pressed on.
		/// </summary>
		public const int ThumbPressed = 3;
		
		/// <summary>
		/// The slider has focus, but no information has been provided to render the 
		/// focus outline.
		/// </summary>
		public const int ThumbFocused = 4;
		
		/// <summary>
		/// The slider is disabled.
		/// </summary>
		public const int ThumbDisabled = 5;
		
		/// <summary>
		/// Tics appear on ticmarks.
		/// </summary>
		public const int TicsNormal = 1;
        
		/// <summary>
		/// Tics appear on ticmarks of vertical slider controls.
		/// </summary>
		public const int TicsVertNormal = 1;
        
		/// <summary>
		/// Renders a trackbar within a system provided theme, or when available, with
		/// custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Track = new ThemeRenderer(5633);
        
		/// <summary>
		/// Renders a vertical trackbar within a system provided theme, or when available, 
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer TrackVert = new ThemeRenderer(5634);
        
		/// <summary>
		/// Renders a slider within a system provided theme, or when available, with
		/// custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Thumb = new ThemeRenderer(5635);
        
		/// <summary>
		/// Renders a slider with an up arrow within a system provided theme, or 
		/// when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer ThumbBottom = new ThemeRenderer(5636);
        
		/// <summary>
		/// Renders a trackbar with a down arrow within a system provided theme, or when 
		/// available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer ThumbTop = new ThemeRenderer(5637);
        
		/// <summary>
		/// Renders a vertical slider within a system provided theme, or when available,
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer ThumbVert = new ThemeRenderer(5638);
        
		/// <summary>
		/// Renders a vertical slider with an arrow pointing to the left within
		/// a system provided theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer ThumbLeft = new ThemeRenderer(5639);
        
		/// <summary>
		/// Renders a vertical slider with an arrow pointing to the right within
		/// a system provided theme, or when available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer ThumbRight = new ThemeRenderer(5640);
        
		/// <summary>
		/// Renders tic marks within a system provided theme, or when available,
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Tics = new ThemeRenderer(5641);
        
		/// <summary>
		/// Renders vertical tic marks within a system provided theme, or when available,
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer TicsVert = new ThemeRenderer(5642);
	}
}
