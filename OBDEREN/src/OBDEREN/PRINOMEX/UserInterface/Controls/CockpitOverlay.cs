/*
 * A drawing that holds one closed polyline filled with a vertical linear gradient, together with a
 * status text. Setting StatusText records in _statusVisible whether the text is non-empty.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Shaded overlay drawn over the cockpit view.
    /// </summary>
    public class CockpitOverlay : Prodige.Drawing.Picture
    {
        #region Private Member Variables
        private string _statusText;
        private bool _statusVisible;
        private Prodige.Drawing.Polyline polyline1;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public CockpitOverlay()
        {
            _statusText = string.Empty;
            InitializeComponent();
        }
        #endregion
        #region Public Properties
        public string StatusText
        {
            get { return _statusText; }
            set
            {
                _statusText = value;
                // A null or empty string sets this flag to false; any other text sets it to true.
                _statusVisible = !string.IsNullOrEmpty(_statusText);
            }
        }
        public bool StatusVisible
        {
            get { return false; }
        }
        #endregion
        private void InitializeComponent()
        {
            this.polyline1 = new Prodige.Drawing.Polyline();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // polyline1
            // 
            this.polyline1.Closed = true;
            this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 = new Prodige.Drawing.Styles.LinearGradientFill();
            linearGradientFill1.Angle = 90F;
            linearGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            linearGradientFill1.EndOpacity = 0F;
            linearGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            linearGradientFill1.StartOpacity = 0.4823529F;
            this.polyline1.Fill = linearGradientFill1;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
                                                                             new Prodige.Drawing.Vector(274F, 507F),
                                                                             new Prodige.Drawing.Vector(276F, 7F),
                                                                             new Prodige.Drawing.Vector(1200F, 1F),
                                                                             new Prodige.Drawing.Vector(1214F, 523F),
                                                                             new Prodige.Drawing.Vector(1130F, 233F),
                                                                             new Prodige.Drawing.Vector(748F, 149F),
                                                                             new Prodige.Drawing.Vector(354F, 237F)});
            // 
            // CockpitOverlay
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
                                                                     this.polyline1});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
