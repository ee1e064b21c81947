/*
 * Holds a back and fore color pair; the public parameterless constructor and read-write properties
 * suit XML serialization.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls {
	public class ColorScheme {


		/// <summary>
		/// Both colors stay default, equal to Color.Empty, until set.
		/// </summary>
		Color mBackColor;
		Color mForeColor;



		public ColorScheme() {
		}

		public Color BackColor {
			get { return mBackColor; }
			set { mBackColor = value; }
		}

		public Color ForeColor {
			get { return mForeColor; }
			set { mForeColor = value; }
		}


	}


}
