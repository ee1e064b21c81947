/*
 * Defines a theme that places four ellipses and a button, loads three textures from resources and
 * adds four named styles. Elements pick styles, and image fills pick textures, by string name, so
 * those names must match.
 */
using System.ComponentModel;
using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class TextureTheme : Theme {

		static readonly ThemeReference _themeReference;

		private Prodige.Drawing.Button button1;
		private Prodige.Drawing.Ellipse ellipse1;
		private Prodige.Drawing.Ellipse ellipse2;
		private Prodige.Drawing.Ellipse ellipse3;
		private Prodige.Drawing.Ellipse ellipse4;

		static TextureTheme() {
			// Built once on first use of the type; Reference always returns this same instance.
			_themeReference = new ThemeReference(new TextureTheme());
		}
		public TextureTheme() {
			InitializeComponent();
		}

		public static ThemeReference Reference {
			get { return _themeReference; }
		}

		protected TextureTheme(TextureTheme original)
			: base(original) {
		}
		protected override Element CloneCore() {
			return new TextureTheme(this);
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextureTheme));
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
            this.ellipse1 = new Prodige.Drawing.Ellipse();
            this.ellipse2 = new Prodige.Drawing.Ellipse();
            this.ellipse3 = new Prodige.Drawing.Ellipse();
            this.ellipse4 = new Prodige.Drawing.Ellipse();
            this.button1 = new Prodige.Drawing.Button();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // ellipse1
            // 
            this.ellipse1.Location = new Prodige.Drawing.Vector(426F, 324F);
            this.ellipse1.Size = new Prodige.Drawing.FSize(181F, 178F);
            this.ellipse1.Style = "softEllipseStyle";
            // 
            // ellipse2
            // 
            this.ellipse2.Location = new Prodige.Drawing.Vector(647F, 315F);
            this.ellipse2.Size = new Prodige.Drawing.FSize(181F, 178F);
            this.ellipse2.Style = "grayEllipseStyle";
            // 
            // ellipse3
            // 
            this.ellipse3.Location = new Prodige.Drawing.Vector(845F, 310F);
            this.ellipse3.Size = new Prodige.Drawing.FSize(181F, 178F);
            this.ellipse3.Style = "bumpyEllipseStyle";
            // 
            // ellipse4
            // 
            this.ellipse4.Location = new Prodige.Drawing.Vector(971F, 299F);
            this.ellipse4.Size = new Prodige.Drawing.FSize(181F, 178F);
            this.ellipse4.Style = "glowyEllipseStyle";
            // 
            // button1
            // 
            this.button1.Location = new Prodige.Drawing.Vector(593F, 71F);
            this.button1.Style = "bumpyButtonStyle";
            // 
            // TextureTheme
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] { this.button1, this.ellipse1, this.ellipse2, this.ellipse3, this.ellipse4 });
            this.ImageDataObjects.Add(new Prodige.Drawing.ImageData("softTexture", ((System.Drawing.Image)(resources.GetObject("resource")))));
            this.ImageDataObjects.Add(new Prodige.Drawing.ImageData("grayTexture", ((System.Drawing.Image)(resources.GetObject("resource1")))));
            this.ImageDataObjects.Add(new Prodige.Drawing.ImageData("bumpyTexture", ((System.Drawing.Image)(resources.GetObject("resource2")))));
            pathGradientFill1.EndColor = System.Drawing.Color.Black;
            pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.15F, 0.15F);
            pathGradientFill1.PathType = Prodige.Drawing.Styles.PathType.Relative;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill1.StartOpacity = 0F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("grayEllipseStyle", null, new Prodige.Drawing.Styles.ImageFill("grayTexture"), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("bumpyEllipseStyle", null, new Prodige.Drawing.Styles.ImageFill("bumpyTexture"), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("softEllipseStyle", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("glowyEllipseStyle", null, pathGradientFill1, null, null));
            ((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
