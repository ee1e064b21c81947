#pragma warning disable CS0108
#pragma warning disable CS1591

using System.Drawing;
using System.ComponentModel;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Drawing.Drawing2D;
using Linear.Common;
using Linear.Common.Widgets;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class PopupTest : Picture
    {
        #region Private Fields

        private GPI1Config gpI1Config1;
        private DigitalNumericDisplay digitalNumericDisplay1;

        #endregion // Private fields

        #region Constructor

        public PopupTest()
        {
            InitializeComponent();
        }

        #endregion // Constructors


        #region Component Designer generated code

        private void InitializeComponent()
        {
#pragma warning disable CS1591
            Prodige.Drawing.Styles.TextAppearance textAppearance116 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Black);
            this.gpI1Config1 = new OBDEREN.PRINOMEX.UserInterface.Controls.GPI1Config();
            this.digitalNumericDisplay1 = new OBDEREN.PRINOMEX.UserInterface.Controls.DigitalNumericDisplay();
            ((System.ComponentModel.ISupportInitialize)(this.gpI1Config1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // gpI1Config1
            // 
            this.gpI1Config1.Location = new Prodige.Drawing.Vector(17F, 14F);
            this.gpI1Config1.Name = "gpI1Config1";
            // 
            // digitalNumericDisplay1
            // 
            this.digitalNumericDisplay1.Fill = new Prodige.Drawing.Styles.SolidFill(0.8117647F);
            this.digitalNumericDisplay1.Location = new Prodige.Drawing.Vector(269F, 9.000002F);
            this.digitalNumericDisplay1.Name = "digitalNumericDisplay1";
            this.digitalNumericDisplay1.Size = new Prodige.Drawing.FSize(302F, 80.21877F);
            // 
            // PopupTest
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.gpI1Config1,
            this.digitalNumericDisplay1});
            this.Name = "PopupTest";
            textAppearance116.FaceName = "Arial";
            textAppearance116.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            this.TextAppearance = textAppearance116;
            ((System.ComponentModel.ISupportInitialize)(this.gpI1Config1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
#pragma warning restore CS1591
        }
        #endregion
    }
}
#pragma warning restore CS1591
#pragma warning restore CS0108
