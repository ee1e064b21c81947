/*
 * Draws a gate symbol from an output line, two input lines and a body outline, all held in one
 * group. InputsVisible shows or hides both input lines together through updateDisplay, which needs
 * the paths built by InitializeComponent first.
 */
using System.ComponentModel;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols {
    public class gate_or : Prodige.Drawing.Picture {
        public gate_or() {
            // The InitializeComponent() call is required for Windows Forms designer support.
            _inputsVisible = true;
            // The flag is stored before the paths exist, and updateDisplay is not called here, so
            // the input lines keep the Path default visibility until InputsVisible is set.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layer1 = new Prodige.Drawing.Group();
            this.output = new Prodige.Drawing.Path();
            this.input1 = new Prodige.Drawing.Path();
            this.input2 = new Prodige.Drawing.Path();
            this.path4973 = new Prodige.Drawing.Path();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // layer1
            // 
            this.layer1.Elements.AddRange(new Prodige.Drawing.Element[] {
                                                                            this.output,
                                                                            this.input1,
                                                                            this.input2,
                                                                            this.path4973});
            // 
            // output
            // 
            this.output.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.output.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                                new Prodige.Drawing.PathPoint(30F, 10F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                                new Prodige.Drawing.PathPoint(40F, 10F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                new Prodige.Drawing.PathPoint(40F, 10F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                new Prodige.Drawing.PathPoint(40F, 10F)});
            this.output.Style = ProtectedStrings.Get(485306);
            // 
            // input1
            // 
            this.input1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.input1.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                                new Prodige.Drawing.PathPoint(10F, 4F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                                new Prodige.Drawing.PathPoint(0F, 4F)});
            this.input1.Style = ProtectedStrings.Get(485346);
            // 
            // input2
            // 
            this.input2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.input2.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                                new Prodige.Drawing.PathPoint(10F, 16F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                                new Prodige.Drawing.PathPoint(0F, 16F)});
            this.input2.Style = ProtectedStrings.Get(485346);
            // 
            // path4973
            // 
            this.path4973.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                                  new Prodige.Drawing.PathPoint(30F, 10F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                                  new Prodige.Drawing.PathPoint(25F, 0F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                  new Prodige.Drawing.PathPoint(15F, 0F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                  new Prodige.Drawing.PathPoint(15F, 0F),
                                                                                  new Prodige.Drawing.PathPoint(8F, 0F),
                                                                                  new Prodige.Drawing.PathPoint(8F, 0F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                  new Prodige.Drawing.PathPoint(11F, 4F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                  new Prodige.Drawing.PathPoint(11F, 10F),
                                                                                  new Prodige.Drawing.PathPoint(11F, 16F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                  new Prodige.Drawing.PathPoint(8F, 20F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                  new Prodige.Drawing.PathPoint(8F, 20F),
                                                                                  new Prodige.Drawing.PathPoint(15F, 20F),
                                                                                  new Prodige.Drawing.PathPoint(15F, 20F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                  new Prodige.Drawing.PathPoint(25F, 20F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                  new Prodige.Drawing.PathPoint(30F, 10F)});
            this.path4973.Style = ProtectedStrings.Get(485366);
            // 
            // gate_or
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
                                                                    this.layer1});
            this.Styles.Add(new Prodige.Drawing.Styles.Style(ProtectedStrings.Get(485306)));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(ProtectedStrings.Get(485326)));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(ProtectedStrings.Get(485346)));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(ProtectedStrings.Get(485366)));
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        /// <summary>
        /// Every set, even to the same value, reruns updateDisplay.
        /// </summary>
        public bool InputsVisible {
            get { return _inputsVisible; }
            set {
                _inputsVisible = value;
                updateDisplay();
            }
        }
        /// <summary>
        /// input1 and input2 are null until InitializeComponent has run.
        /// </summary>
        private void updateDisplay() {
            input1.Visible = input2.Visible = _inputsVisible;
        }
        #region Symbol Locals
        private bool _inputsVisible;
        private Prodige.Drawing.Group layer1;
        private Prodige.Drawing.Path output;
        private Prodige.Drawing.Path input1;
        private Prodige.Drawing.Path input2;
        private Prodige.Drawing.Path path4973;
        #endregion
    }
}
