#pragma warning disable 1591

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    partial class MultiLineTextBox
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.pointText1 = new Prodige.Drawing.PointText();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle1,
            this.pointText1});
            this.pointText1.Location = new Prodige.Drawing.Vector(0F, 0F);
            this.pointText1.Text = "Display";
            this.pointText1.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Black) { HorizontalAlignment = System.Drawing.StringAlignment.Near, VerticalAlignment = System.Drawing.StringAlignment.Near, WholeLines = true, Wrap = true };
            this.rectangle1.Fill = new Prodige.Drawing.Styles.SolidFill(0.6274510F);
            this.rectangle1.Location = new Prodige.Drawing.Vector(1F, -1F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(377F, 100F);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private Prodige.Drawing.PointText pointText1;
        private Prodige.Drawing.Rectangle rectangle1;
    }
}

#pragma warning restore 1591
