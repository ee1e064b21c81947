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
    public partial class PopupRailStatusSummary : Picture
    {
        #region Private Fields

        private Prodige.Drawing.Rectangle rectangle4;
        private Symbols.seven_seg_led seven_seg_led1;
        private Symbols.seven_seg_led seven_seg_led2;
        private Symbols.seven_seg_led seven_seg_led3;
        private Symbols.seven_seg_led seven_seg_led4;
        private Symbols.seven_seg_led seven_seg_led5;
        private Symbols.seven_seg_led seven_seg_led6;
        private Group group1;
        private Prodige.Drawing.Rectangle rectangle1;

        #endregion // Private fields

        #region Constructor

        public PopupRailStatusSummary()
        {
            InitializeComponent();
        }

        #endregion // Constructors


        #region Component Designer generated code

        private void InitializeComponent()
        {
#pragma warning disable CS1591
            Prodige.Drawing.Styles.Stroke stroke11 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Gainsboro);
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.seven_seg_led1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.seven_seg_led();
            this.seven_seg_led2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.seven_seg_led();
            this.seven_seg_led3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.seven_seg_led();
            this.seven_seg_led4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.seven_seg_led();
            this.seven_seg_led5 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.seven_seg_led();
            this.seven_seg_led6 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.seven_seg_led();
            this.group1 = new Prodige.Drawing.Group();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle4
            // 
            this.rectangle4.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle4.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            this.rectangle4.Location = new Prodige.Drawing.Vector(53F, 27F);
            this.rectangle4.Size = new Prodige.Drawing.FSize(156F, 41.43752F);
            stroke11.Width = 3F;
            this.rectangle4.Stroke = stroke11;
            // 
            // seven_seg_led1
            // 
            this.seven_seg_led1.DisplayDigit = 4;
            this.seven_seg_led1.Location = new Prodige.Drawing.Vector(66.97192F, 33.14612F);
            this.seven_seg_led1.ShowDecimal = true;
            this.seven_seg_led1.Size = new Prodige.Drawing.FSize(23.12126F, 30.94694F);
            // 
            // seven_seg_led2
            // 
            this.seven_seg_led2.DisplayDigit = 3;
            this.seven_seg_led2.Location = new Prodige.Drawing.Vector(88.31464F, 32.79051F);
            this.seven_seg_led2.ShowDecimal = false;
            this.seven_seg_led2.Size = new Prodige.Drawing.FSize(23.12126F, 30.94694F);
            // 
            // seven_seg_led3
            // 
            this.seven_seg_led3.DisplayDigit = 2;
            this.seven_seg_led3.Location = new Prodige.Drawing.Vector(109.6572F, 32.79051F);
            this.seven_seg_led3.ShowDecimal = false;
            this.seven_seg_led3.Size = new Prodige.Drawing.FSize(23.12126F, 30.94694F);
            // 
            // seven_seg_led4
            // 
            this.seven_seg_led4.DisplayDigit = 1;
            this.seven_seg_led4.Location = new Prodige.Drawing.Vector(131F, 32.79051F);
            this.seven_seg_led4.ShowDecimal = false;
            this.seven_seg_led4.Size = new Prodige.Drawing.FSize(23.12126F, 30.94694F);
            // 
            // seven_seg_led5
            // 
            this.seven_seg_led5.DisplayDigit = 4;
            this.seven_seg_led5.Location = new Prodige.Drawing.Vector(152.3429F, 32.79051F);
            this.seven_seg_led5.ShowDecimal = false;
            this.seven_seg_led5.Size = new Prodige.Drawing.FSize(23.12126F, 30.94694F);
            // 
            // seven_seg_led6
            // 
            this.seven_seg_led6.DisplayDigit = 4;
            this.seven_seg_led6.Location = new Prodige.Drawing.Vector(173.6853F, 32.79051F);
            this.seven_seg_led6.ShowDecimal = false;
            this.seven_seg_led6.Size = new Prodige.Drawing.FSize(23.12126F, 30.94694F);
            // 
            // group1
            // 
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle4,
            this.seven_seg_led1,
            this.seven_seg_led2,
            this.seven_seg_led3,
            this.seven_seg_led4,
            this.seven_seg_led5,
            this.seven_seg_led6});
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle1.Location = new Prodige.Drawing.Vector(12F, 5F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(306F, 326F);
            // 
            // PopupRailStatusSummary
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle1,
            this.group1});
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seven_seg_led6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
#pragma warning restore CS1591
        }
        #endregion
    }
}
#pragma warning restore CS1591
#pragma warning restore CS0108
