#pragma warning disable CS0108
#pragma warning disable CS1591

using System.ComponentModel;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Drawing.Drawing2D;
using Linear.Common;
using Linear.Common.Widgets;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class PopupPolarityMenu : Picture
    {
        #region Private Fields

        private ComparatorPolarityDropdown comparatorPolarityDropdown1;

        #endregion // Private fields

        #region Constructor

        public PopupPolarityMenu()
        {
            InitializeComponent();
        }

        #endregion // Constructors


        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.comparatorPolarityDropdown1 = new OBDEREN.PRINOMEX.UserInterface.Controls.ComparatorPolarityDropdown();
            ((System.ComponentModel.ISupportInitialize)(this.comparatorPolarityDropdown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // comparatorPolarityDropdown1
            // 
            this.comparatorPolarityDropdown1.Location = new Prodige.Drawing.Vector(71F, 105F);
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.comparatorPolarityDropdown1});
            ((System.ComponentModel.ISupportInitialize)(this.comparatorPolarityDropdown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
#pragma warning restore CS1591
#pragma warning restore CS0108
