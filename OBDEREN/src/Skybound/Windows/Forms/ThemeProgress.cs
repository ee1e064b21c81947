namespace Skybound.Windows.Forms
{
	/// <summary>
	/// Provides functionality specific to the progress control as defined by the system theme.
	/// </summary>
	internal class ThemeProgress
	{
		/// <summary>
		/// Renders a progress bar within a system provided theme, or when available,
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Bar = new ThemeRenderer(2817);
        
		/// <summary>
		/// Renders a vertical progress bar within a system provided theme, or when
		/// available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer BarVert = new ThemeRenderer(2818);
        
		/// <summary>
		/// Renders progress chunks within a system provided theme, or when available,
		/// with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer Chunk = new ThemeRenderer(2819);
        
		/// <summary>
		/// Renders vertical progress chunks within a system provided theme, or when
		/// available, with custom parameters.
		/// </summary>
		public static readonly ThemeRenderer ChunkVert = new ThemeRenderer(2820);
	}
}
