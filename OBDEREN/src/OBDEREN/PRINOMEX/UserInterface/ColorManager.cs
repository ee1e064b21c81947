/*
 * Hands out display colors in a repeating cycle from one shared instance: NextColor advances a
 * wrapping index into a fixed eight-color table, and ResetColorIndex moves that index.
 * ColorFromAhsb converts hue, saturation and brightness to RGB, and a table generated from it is
 * used only when the fixed table is null.
 */
using System;
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public class ColorManager
	{
		private static ColorManager _instance = new ColorManager();
		/// <summary>
		/// Index of the color last handed out; it starts at 0, so the first NextColor call returns
		/// the second table entry.
		/// </summary>
		private int iLastColor;
		private Color[] _colors;

		private ColorManager()
		{
			_colors = new[] 
			{ 
				Color.FromArgb( 127, 201, 127 ),
				Color.FromArgb( 190, 174, 212 ), 
				Color.FromArgb( 253, 192, 134 ), 
				Color.FromArgb( 255, 255, 153 ), 
				Color.FromArgb( 56, 108, 176 ), 
				Color.FromArgb( 240, 2, 127 ), 
				Color.FromArgb( 191, 91, 23 ), 
				Color.FromArgb( 200, 200, 200 )
			};
		}

		public static ColorManager Instance
		{
			get { return _instance; }
		}

		/// <summary>
		/// Builds an eight-color table with ColorFromAhsb when _colors is null; otherwise the
		/// constructor's table is returned.
		/// </summary>
		private Color[] colorTable
		{
			get
			{
				if ( _colors == null )
				{
					_colors = createColorCodeTable( 8 );
				}
				return _colors;
			}
		}

		/// <summary>Creates a color from AHSB values.</summary>
		/// <param name="a">Alpha channel value [0, 255]</param>
		/// <param name="h">Hue value [0, 360]</param>
		/// <param name="s">Saturation value [0, 1]</param>
		/// <param name="b">Brightness value [0, 1]</param>
		/// <returns>The Color object having the given AHSB coordinate values.</returns>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="a" />, <paramref name="h" />, <paramref name="s" />, or <paramref name="b" /> is outside the allowed range.</exception>
		public static Color ColorFromAhsb( int a, float h, float s, float b )
		{
			if ( 0 > a || 255 < a )
			{
				throw new ArgumentOutOfRangeException( "a", a, "Parameter must be a value in the range [0, 255]." );
			}
			if ( 0f > h || 360f < h )
			{
				throw new ArgumentOutOfRangeException( "h", h, "Parameter must be a value in the range [0, 360]." );
			}
			if ( 0f > s || 1f < s )
			{
				throw new ArgumentOutOfRangeException( "s", s, "Parameter must be a value in the range [0, 1]." );
			}
			if ( 0f > b || 1f < b )
			{
				throw new ArgumentOutOfRangeException( "b", b, "Parameter must be a value in the range [0, 1]." );
			}

			// assume totally de-saturated
			if ( 0f == s )
			{
				return Color.FromArgb( a, Convert.ToInt32( b * 255 ),
					Convert.ToInt32( b * 255 ), Convert.ToInt32( b * 255 ) );
			}

			// otherwise, calculate each simplified component first
			float max;
			float med;
			float min;

			// For bright colors the spread narrows toward white: with b 0.8 and s 0.5, max is 0.9
			// and min is 0.7.
			if ( 0.5 < b )
			{
				max = b - ( b * s ) + s;
				min = b + ( b * s ) - s;
			}
			else
			{
				max = b + ( b * s );
				min = b - ( b * s );
			}

			// then, based on the second order hue, calculate the medium value and convert each value to its ARGB analog
			int i = (int)Math.Floor( h / 60f );

			// Hues from 300 upward are shifted negative so the offset formula below measures
			// sector 5 relative to 360.
			if ( 300f <= h )
			{
				h -= 360f;
			}
			h /= 60f;
			// Worked example: h 90, s 1, b 0.5 gives max 1, min 0 and i 1; h becomes 1.5 minus 2,
			// which is -0.5, so med is 0.5, and case 1 returns R 128, G 255, B 0.
			h -= 2f * (float)Math.Floor( ( ( i + 1f ) % 6f ) / 2f );
			if ( 0 == i % 2 )
			{
				med = h * ( max - min ) + min;
			}
			else
			{
				med = min - h * ( max - min );
			}

			int iMax = Convert.ToInt32( max * 255 );
			int iMed = Convert.ToInt32( med * 255 );
			int iMin = Convert.ToInt32( min * 255 );

			switch ( i )
			{
				case 1:
					return Color.FromArgb( a, iMed, iMax, iMin );
				case 2:
					return Color.FromArgb( a, iMin, iMax, iMed );
				case 3:
					return Color.FromArgb( a, iMin, iMed, iMax );
				case 4:
					return Color.FromArgb( a, iMed, iMin, iMax );
				case 5:
					return Color.FromArgb( a, iMax, iMin, iMed );
				default:
					return Color.FromArgb( a, iMax, iMed, iMin );
			}
		}

		public Color NextColor()
		{
			// After ResetColorIndex() the index is 2, so the next call returns entry 3; after
			// entry 7 the modulo wraps back to entry 0.
			iLastColor = ( iLastColor + 1 ) % colorTable.Length;
			return colorTable[ iLastColor ];
		}

		public void ResetColorIndex()
		{
			ResetColorIndex(2);
		}

		public void ResetColorIndex(int index)
		{
			iLastColor = index % colorTable.Length;
		}

		private Color[] createColorCodeTable( int numColors )
		{
			var colors = new Color[ numColors ];
			if ( numColors == 1 )
			{
				colors[ 0 ] = System.Drawing.Color.Red;
				return colors;
			}

			float end = 0.85f;

			for (int i = 0; i < numColors; i++)
			{
				float factor = (float) end * i / (numColors - 1);
				float saturation = (i % 2 == 0) ? 0.6f : 0.6f;
				float brightness = (i % 2 == 0) ? 1.0f : 0.7f;
				colors[i] = ColorFromAhsb( 255, factor * 360, brightness, saturation );
			}
			return colors;
		}
	}
}
