namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    partial class Obderen2972FaultSharing
    {
        #region Prodige Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance3 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance4 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance5 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.Stroke stroke4 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.TextAppearance textAppearance6 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance7 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.RenderAppearance renderAppearance1 = new Prodige.Drawing.Styles.RenderAppearance();
            Prodige.Drawing.Styles.Stroke stroke5 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.CornflowerBlue);
            Prodige.Drawing.Styles.Stroke stroke6 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.CornflowerBlue);
            Prodige.Drawing.Styles.Stroke stroke7 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))));
            Prodige.Drawing.Styles.Stroke stroke8 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))));
            Prodige.Drawing.Styles.Stroke stroke9 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            Prodige.Drawing.Styles.Stroke stroke10 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            Prodige.Drawing.Styles.Stroke stroke11 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.txtCh0 = new Prodige.Drawing.PointText();
            this.polyline80 = new Prodige.Drawing.Polyline();
            this.group1 = new Prodige.Drawing.Group();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.txtCh1 = new Prodige.Drawing.PointText();
            this.group2 = new Prodige.Drawing.Group();
            this.polyline1 = new Prodige.Drawing.Polyline();
            this.polyline2 = new Prodige.Drawing.Polyline();
            this.lblFaultBZ0 = new Prodige.Drawing.PointText();
            this.polyline6 = new Prodige.Drawing.Polyline();
            this.polyline7 = new Prodige.Drawing.Polyline();
            this.polyline8 = new Prodige.Drawing.Polyline();
            this.arc1 = new Prodige.Drawing.Arc();
            this.polyline81 = new Prodige.Drawing.Polyline();
            this.pointText2 = new Prodige.Drawing.PointText();
            this.lblFaultBZ1 = new Prodige.Drawing.PointText();
            this.polyline25 = new Prodige.Drawing.Polyline();
            this.polyline26 = new Prodige.Drawing.Polyline();
            this.arc4 = new Prodige.Drawing.Arc();
            this.polyline27 = new Prodige.Drawing.Polyline();
            this.polyline28 = new Prodige.Drawing.Polyline();
            this.polyline29 = new Prodige.Drawing.Polyline();
            this.polyline30 = new Prodige.Drawing.Polyline();
            this.polyline37 = new Prodige.Drawing.Polyline();
            this.polyline38 = new Prodige.Drawing.Polyline();
            this.polyline39 = new Prodige.Drawing.Polyline();
            this.polyline42 = new Prodige.Drawing.Polyline();
            this.polyline3 = new Prodige.Drawing.Polyline();
            this.pointText3 = new Prodige.Drawing.PointText();
            this.polyline43 = new Prodige.Drawing.Polyline();
            this.polyline44 = new Prodige.Drawing.Polyline();
            this.polyline45 = new Prodige.Drawing.Polyline();
            this.polyline18 = new Prodige.Drawing.Polyline();
            this.polyline5 = new Prodige.Drawing.Polyline();
            this.polyline22 = new Prodige.Drawing.Polyline();
            this.gate_or3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_or();
            this.gate_or1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_or();
            this.swCh1RespondFaultBz0 = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch();
            this.swCh1RespondFaultBz1 = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch();
            this.swCh0RespondFaultBz1 = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch();
            this.swCh0RespondFaultBz0 = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch();
            this.swCh1PropagateFaultBz0 = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch();
            this.swCh1PropagateFaultBz1 = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch();
            this.swCh0PropagateFaultBz1 = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch();
            this.swCh0PropagateFaultBz0 = new OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch();
            this.group21 = new Prodige.Drawing.Group();
            this.path4452 = new Prodige.Drawing.Path();
            this.path4454 = new Prodige.Drawing.Path();
            this.ellipse1 = new Prodige.Drawing.Ellipse();
            this.rectangle5 = new Prodige.Drawing.Rectangle();
            this.polyline16 = new Prodige.Drawing.Polyline();
            this.path1 = new Prodige.Drawing.Path();
            this.ellipse2 = new Prodige.Drawing.Ellipse();
            this.polyline47 = new Prodige.Drawing.Polyline();
            this.path2 = new Prodige.Drawing.Path();
            this.ellipse3 = new Prodige.Drawing.Ellipse();
            this.polyline49 = new Prodige.Drawing.Polyline();
            this.rectangle6 = new Prodige.Drawing.Rectangle();
            this.path3 = new Prodige.Drawing.Path();
            this.ellipse4 = new Prodige.Drawing.Ellipse();
            this.polyline50 = new Prodige.Drawing.Polyline();
            this.path4 = new Prodige.Drawing.Path();
            this.pointText1 = new Prodige.Drawing.PointText();
            this.pointText4 = new Prodige.Drawing.PointText();
            ((System.ComponentModel.ISupportInitialize)(this.gate_or3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_or1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh1RespondFaultBz0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh1RespondFaultBz1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh0RespondFaultBz1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh0RespondFaultBz0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh1PropagateFaultBz0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh1PropagateFaultBz1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh0PropagateFaultBz1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh0PropagateFaultBz0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle1
            // 
            this.rectangle1.Location = new Prodige.Drawing.Vector(154, -38);
            this.rectangle1.Size = new Prodige.Drawing.FSize(202, 78);
            // 
            // txtCh0
            // 
            this.txtCh0.Location = new Prodige.Drawing.Vector(255, 1);
            this.txtCh0.Text = "Ch 0";
            // 
            // polyline80
            // 
            this.polyline80.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline80.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(353, -28),
        new Prodige.Drawing.Vector(411, -28)});
            this.polyline80.Style = "BlackPline";
            // 
            // group1
            // 
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.rectangle1,
        this.txtCh0});
            // 
            // rectangle2
            // 
            this.rectangle2.Location = new Prodige.Drawing.Vector(154, 72);
            this.rectangle2.Size = new Prodige.Drawing.FSize(202, 78);
            // 
            // txtCh1
            // 
            this.txtCh1.Location = new Prodige.Drawing.Vector(255, 111);
            this.txtCh1.Text = "Ch 1";
            // 
            // group2
            // 
            this.group2.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.rectangle2,
        this.txtCh1});
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(351.2501F, 31.25003F),
        new Prodige.Drawing.Vector(405.5001F, 31.25003F)});
            this.polyline1.Style = "ThickLightBlue";
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(431.5F, 29.875F),
        new Prodige.Drawing.Vector(500F, 29.91629F),
        new Prodige.Drawing.Vector(500F, 129F),
        new Prodige.Drawing.Vector(580F, 129F)});
            this.polyline2.Style = "ThickLightBlue";
            // 
            // lblFaultBZ0
            // 
            this.lblFaultBZ0.Location = new Prodige.Drawing.Vector(704.88F, 20.2F);
            this.lblFaultBZ0.Text = "Fault BZ0";
            textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
            this.lblFaultBZ0.TextAppearance = textAppearance2;
            // 
            // polyline6
            // 
            this.polyline6.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline6.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(353, 83),
        new Prodige.Drawing.Vector(411, 83)});
            this.polyline6.Style = "BlackPline";
            // 
            // polyline7
            // 
            this.polyline7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline7.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(351.5001F, 140.5F),
        new Prodige.Drawing.Vector(411F, 140.5F)});
            this.polyline7.Style = "ThickLightBlue";
            // 
            // polyline8
            // 
            this.polyline8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline8.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(430F, 140F),
        new Prodige.Drawing.Vector(490F, 140F),
        new Prodige.Drawing.Vector(490F, 165F),
        new Prodige.Drawing.Vector(590F, 165F)});
            this.polyline8.Style = "ThickLightBlue";
            // 
            // arc1
            // 
            this.arc1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.arc1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.arc1.Location = new Prodige.Drawing.Vector(480F, 65.5F);
            this.arc1.Size = new Prodige.Drawing.FSize(29.64279F, 33F);
            this.arc1.Style = "BlackPline";
            this.arc1.SweepAngle = 180F;
            // 
            // polyline81
            // 
            this.polyline81.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline81.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(432, -27.625F),
        new Prodige.Drawing.Vector(587, -27.625F)});
            this.polyline81.Style = "BlackPline";
            // 
            // pointText2
            // 
            this.pointText2.Location = new Prodige.Drawing.Vector(419.8F, -124.5467F);
            this.pointText2.Text = "ALERT# Fan-in";
            textAppearance3.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText2.TextAppearance = textAppearance3;
            // 
            // lblFaultBZ1
            // 
            this.lblFaultBZ1.Location = new Prodige.Drawing.Vector(704.3998F, 119.84F);
            this.lblFaultBZ1.Text = "Fault BZ1";
            textAppearance4.FontStyle = System.Drawing.FontStyle.Bold;
            this.lblFaultBZ1.TextAppearance = textAppearance4;
            // 
            // polyline25
            // 
            this.polyline25.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline25.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(113.25F, 81.00003F),
        new Prodige.Drawing.Vector(161.5001F, 81.00003F)});
            this.polyline25.Style = "BlackPline";
            // 
            // polyline26
            // 
            this.polyline26.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline26.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(-33.75F, 81F),
        new Prodige.Drawing.Vector(18.00006F, 81.00003F)});
            this.polyline26.Style = "BlackPline";
            // 
            // arc4
            // 
            this.arc4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.arc4.Location = new Prodige.Drawing.Vector(17.5F, 66F);
            this.arc4.Size = new Prodige.Drawing.FSize(33F, 33F);
            this.arc4.Style = "BlackPline";
            this.arc4.SweepAngle = 180F;
            // 
            // polyline27
            // 
            this.polyline27.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline27.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(111, 32),
        new Prodige.Drawing.Vector(158, 32)});
            this.polyline27.Style = "Thickmaroon";
            // 
            // polyline28
            // 
            this.polyline28.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline28.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(31, 31.75F),
        new Prodige.Drawing.Vector(90.75F, 31.75F)});
            this.polyline28.Style = "Thickmaroon";
            // 
            // polyline29
            // 
            this.polyline29.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline29.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(-33.75F, -31F),
        new Prodige.Drawing.Vector(93.75F, -30.75F)});
            this.polyline29.Style = "BlackPline";
            // 
            // polyline30
            // 
            this.polyline30.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline30.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(111.5F, -30.625F),
        new Prodige.Drawing.Vector(162.5F, -30.625F)});
            this.polyline30.Style = "BlackPline";
            // 
            // polyline37
            // 
            this.polyline37.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline37.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(111, 141),
        new Prodige.Drawing.Vector(158, 141)});
            this.polyline37.Style = "ThickLightBlue";
            // 
            // polyline38
            // 
            this.polyline38.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline38.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(31.195F, 141F),
        new Prodige.Drawing.Vector(89.5F, 140.75F)});
            this.polyline38.Style = "ThickLightBlue";
            // 
            // polyline39
            // 
            this.polyline39.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline39.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(-34F, -73F),
        new Prodige.Drawing.Vector(-34F, 81.99998F)});
            this.polyline39.Style = "BlackPline";
            // 
            // polyline42
            // 
            this.polyline42.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline42.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(31F, 32.04996F),
        new Prodige.Drawing.Vector(31F, 198F)});
            this.polyline42.Style = "ThickLightBlue";
            // 
            // polyline3
            // 
            this.polyline3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline3.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(-33.88666F, -72.42667F),
        new Prodige.Drawing.Vector(670F, -71.75F)});
            this.polyline3.Style = "BlackPline";
            // 
            // pointText3
            // 
            this.pointText3.Location = new Prodige.Drawing.Vector(92.79999F, -124.5467F);
            this.pointText3.Text = "ALERT# Fan-in";
            textAppearance5.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText3.TextAppearance = textAppearance5;
            // 
            // polyline43
            // 
            this.polyline43.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline43.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(700, -70),
        new Prodige.Drawing.Vector(720, -70),
        new Prodige.Drawing.Vector(720, -7.5F),
        new Prodige.Drawing.Vector(698.25F, -7.25F)});
            this.polyline43.Style = "BlackPline";
            // 
            // polyline44
            // 
            this.polyline44.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline44.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(700, 150),
        new Prodige.Drawing.Vector(720, 150),
        new Prodige.Drawing.Vector(720, 200)});
            this.polyline44.Style = "ThickLightBlue";
            // 
            // polyline45
            // 
            this.polyline45.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline45.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(30, 200),
        new Prodige.Drawing.Vector(720, 200)});
            this.polyline45.Style = "ThickLightBlue";
            // 
            // polyline18
            // 
            this.polyline18.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline18.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(50.75F, 80.75F),
        new Prodige.Drawing.Vector(93.25F, 80.75F)});
            this.polyline18.Style = "BlackPline";
            // 
            // polyline5
            // 
            this.polyline5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(431F, 82.375F),
        new Prodige.Drawing.Vector(480F, 82.375F)});
            this.polyline5.Style = "BlackPline";
            // 
            // polyline22
            // 
            this.polyline22.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline22.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(510.0001F, 81.75003F),
        new Prodige.Drawing.Vector(540.5001F, 81.75003F),
        new Prodige.Drawing.Vector(540.0001F, 16F),
        new Prodige.Drawing.Vector(585.5001F, 16.16356F)});
            this.polyline22.Style = "BlackPline";
            // 
            // gate_or3
            // 
            this.gate_or3.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.CornflowerBlue);
            this.gate_or3.InputsVisible = false;
            this.gate_or3.Location = new Prodige.Drawing.Vector(540.8001F, -38.16002F);
            this.gate_or3.Size = new Prodige.Drawing.FSize(150F, 64.00002F);
            // 
            // gate_or1
            // 
            this.gate_or1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192))))));
            this.gate_or1.InputsVisible = false;
            this.gate_or1.Location = new Prodige.Drawing.Vector(539.1201F, 115.5999F);
            this.gate_or1.Size = new Prodige.Drawing.FSize(150F, 64.00002F);
            // 
            // swCh1RespondFaultBz0
            // 
            this.swCh1RespondFaultBz0.BodyMouseDownStyle = "OrangeProduct";
            this.swCh1RespondFaultBz0.BodyMouseOverStyle = "OrangeProductOver";
            this.swCh1RespondFaultBz0.BodyNormalStyle = "OrangeProductNormal";
            this.swCh1RespondFaultBz0.Closed = true;
            this.swCh1RespondFaultBz0.Location = new Prodige.Drawing.Vector(63, 63.99999F);
            this.swCh1RespondFaultBz0.NormalOpacity = 1F;
            this.swCh1RespondFaultBz0.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.swCh1RespondFaultBz0.Size = new Prodige.Drawing.FSize(75.75006F, 29.06689F);
            // 
            // swCh1RespondFaultBz1
            // 
            this.swCh1RespondFaultBz1.BodyMouseDownStyle = "OrangeProduct";
            this.swCh1RespondFaultBz1.BodyMouseOverStyle = "OrangeProductOver";
            this.swCh1RespondFaultBz1.BodyNormalStyle = "OrangeProductNormal";
            this.swCh1RespondFaultBz1.Closed = false;
            this.swCh1RespondFaultBz1.Location = new Prodige.Drawing.Vector(63, 124);
            this.swCh1RespondFaultBz1.NormalOpacity = 1F;
            this.swCh1RespondFaultBz1.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.swCh1RespondFaultBz1.Size = new Prodige.Drawing.FSize(75.75006F, 29.06689F);
            // 
            // swCh0RespondFaultBz1
            // 
            this.swCh0RespondFaultBz1.BodyMouseDownStyle = "OrangeProduct";
            this.swCh0RespondFaultBz1.BodyMouseOverStyle = "OrangeProductOver";
            this.swCh0RespondFaultBz1.BodyNormalStyle = "OrangeProductNormal";
            this.swCh0RespondFaultBz1.Closed = false;
            this.swCh0RespondFaultBz1.Location = new Prodige.Drawing.Vector(63, 15);
            this.swCh0RespondFaultBz1.NormalOpacity = 1F;
            this.swCh0RespondFaultBz1.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.swCh0RespondFaultBz1.Size = new Prodige.Drawing.FSize(75.75006F, 29.06689F);
            // 
            // swCh0RespondFaultBz0
            // 
            this.swCh0RespondFaultBz0.BodyMouseDownStyle = "OrangeProduct";
            this.swCh0RespondFaultBz0.BodyMouseOverStyle = "OrangeProductOver";
            this.swCh0RespondFaultBz0.BodyNormalStyle = "OrangeProductNormal";
            this.swCh0RespondFaultBz0.Closed = true;
            this.swCh0RespondFaultBz0.Location = new Prodige.Drawing.Vector(63, -48);
            this.swCh0RespondFaultBz0.NormalOpacity = 1F;
            this.swCh0RespondFaultBz0.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.swCh0RespondFaultBz0.Size = new Prodige.Drawing.FSize(75.75006F, 29.06689F);
            // 
            // swCh1PropagateFaultBz0
            // 
            this.swCh1PropagateFaultBz0.BodyMouseDownStyle = "OrangeProduct";
            this.swCh1PropagateFaultBz0.BodyMouseOverStyle = "OrangeProductOver";
            this.swCh1PropagateFaultBz0.BodyNormalStyle = "OrangeProductNormal";
            this.swCh1PropagateFaultBz0.Closed = true;
            this.swCh1PropagateFaultBz0.Location = new Prodige.Drawing.Vector(383, 65.99999F);
            this.swCh1PropagateFaultBz0.NormalOpacity = 1F;
            this.swCh1PropagateFaultBz0.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.swCh1PropagateFaultBz0.Size = new Prodige.Drawing.FSize(75.75006F, 29.06689F);
            // 
            // swCh1PropagateFaultBz1
            // 
            this.swCh1PropagateFaultBz1.BodyMouseDownStyle = "OrangeProduct";
            this.swCh1PropagateFaultBz1.BodyMouseOverStyle = "OrangeProductOver";
            this.swCh1PropagateFaultBz1.BodyNormalStyle = "OrangeProductNormal";
            this.swCh1PropagateFaultBz1.Closed = false;
            this.swCh1PropagateFaultBz1.Location = new Prodige.Drawing.Vector(383, 123);
            this.swCh1PropagateFaultBz1.NormalOpacity = 1F;
            this.swCh1PropagateFaultBz1.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.swCh1PropagateFaultBz1.Size = new Prodige.Drawing.FSize(75.75006F, 29.06689F);
            // 
            // swCh0PropagateFaultBz1
            // 
            this.swCh0PropagateFaultBz1.BodyMouseDownStyle = "OrangeProduct";
            this.swCh0PropagateFaultBz1.BodyMouseOverStyle = "OrangeProductOver";
            this.swCh0PropagateFaultBz1.BodyNormalStyle = "OrangeProductNormal";
            this.swCh0PropagateFaultBz1.Closed = false;
            this.swCh0PropagateFaultBz1.Location = new Prodige.Drawing.Vector(383, 14);
            this.swCh0PropagateFaultBz1.NormalOpacity = 1F;
            this.swCh0PropagateFaultBz1.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.swCh0PropagateFaultBz1.Size = new Prodige.Drawing.FSize(75.75006F, 29.06689F);
            // 
            // swCh0PropagateFaultBz0
            // 
            this.swCh0PropagateFaultBz0.BodyMouseDownStyle = "OrangeProduct";
            this.swCh0PropagateFaultBz0.BodyMouseOverStyle = "OrangeProductOver";
            this.swCh0PropagateFaultBz0.BodyNormalStyle = "OrangeProductNormal";
            this.swCh0PropagateFaultBz0.Closed = true;
            this.swCh0PropagateFaultBz0.Location = new Prodige.Drawing.Vector(383, -44.06689F);
            this.swCh0PropagateFaultBz0.NormalOpacity = 1F;
            this.swCh0PropagateFaultBz0.OverScaleMultiplier = new Prodige.Drawing.Scaling(2F, 1F);
            this.swCh0PropagateFaultBz0.Size = new Prodige.Drawing.FSize(75.75006F, 29.06689F);
            this.swCh0PropagateFaultBz0.Style = "BlackPline";
            // 
            // group21
            // 
            this.group21.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.polyline27,
        this.polyline28});
            this.group21.Style = "ThickLightBlue";
            // 
            // path4452
            // 
            this.path4452.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192))))));
            this.path4452.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
        new Prodige.Drawing.PathPoint(623.5048F, 69.9559F, Prodige.Drawing.PointType.Start),
        new Prodige.Drawing.PathPoint(736.7853F, 149.2055F),
        new Prodige.Drawing.PathPoint(623.5048F, 228.4555F),
        new Prodige.Drawing.PathPoint(623.5048F, 69.9559F)});
            this.path4452.Scaling = new Prodige.Drawing.Scaling(0.2320801F, 0.2297257F);
            // 
            // path4454
            // 
            this.path4454.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
        new Prodige.Drawing.PathPoint(705.7177F, 149.0496F, Prodige.Drawing.PointType.Start)});
            this.path4454.Scaling = new Prodige.Drawing.Scaling(0.2320801F, 0.2297257F);
            this.path4454.Style = "OrangeProductOver";
            this.path4454.Translation = new Prodige.Drawing.Vector(-2.82842F, 0.156093F);
            // 
            // ellipse1
            // 
            this.ellipse1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192))))));
            this.ellipse1.Location = new Prodige.Drawing.Vector(693.954F, 144.1124F);
            this.ellipse1.Size = new Prodige.Drawing.FSize(10F, 10F);
            stroke1.Width = 1F;
            this.ellipse1.Stroke = stroke1;
            // 
            // rectangle5
            // 
            this.rectangle5.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192))))));
            this.rectangle5.Location = new Prodige.Drawing.Vector(738.5F, 144F);
            this.rectangle5.Size = new Prodige.Drawing.FSize(11.5F, 11.5F);
            // 
            // polyline16
            // 
            this.polyline16.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline16.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(739, 150),
        new Prodige.Drawing.Vector(720, 150)});
            this.polyline16.Style = "ThickLightBlue";
            // 
            // path1
            // 
            this.path1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192))))));
            this.path1.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
        new Prodige.Drawing.PathPoint(634.1687F, 119.9559F, Prodige.Drawing.PointType.Start),
        new Prodige.Drawing.PathPoint(747.4493F, 199.2054F),
        new Prodige.Drawing.PathPoint(634.1687F, 278.4554F),
        new Prodige.Drawing.PathPoint(634.1687F, 119.9559F)});
            this.path1.Rotation = 180F;
            this.path1.Scaling = new Prodige.Drawing.Scaling(0.2320801F, 0.2297257F);
            // 
            // ellipse2
            // 
            this.ellipse2.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192))))));
            this.ellipse2.Location = new Prodige.Drawing.Vector(666.9999F, 194.299F);
            this.ellipse2.Rotation = 180F;
            this.ellipse2.Size = new Prodige.Drawing.FSize(10F, 10F);
            stroke2.Width = 1F;
            this.ellipse2.Stroke = stroke2;
            // 
            // polyline47
            // 
            this.polyline47.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline47.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(669, 148),
        new Prodige.Drawing.Vector(650, 148)});
            this.polyline47.Style = "ThickLightBlue";
            // 
            // path2
            // 
            this.path2.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.CornflowerBlue);
            this.path2.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
        new Prodige.Drawing.PathPoint(705.7177F, -0.9504089F, Prodige.Drawing.PointType.Start)});
            this.path2.Scaling = new Prodige.Drawing.Scaling(0.2320801F, 0.2297257F);
            this.path2.Style = "OrangeProductOver";
            this.path2.Translation = new Prodige.Drawing.Vector(-2.82842F, 0.156093F);
            // 
            // ellipse3
            // 
            this.ellipse3.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.CornflowerBlue);
            this.ellipse3.Location = new Prodige.Drawing.Vector(693.954F, -11.88757F);
            this.ellipse3.Size = new Prodige.Drawing.FSize(10F, 10F);
            stroke3.Width = 1F;
            this.ellipse3.Stroke = stroke3;
            // 
            // polyline49
            // 
            this.polyline49.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline49.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(739, -7.5F),
        new Prodige.Drawing.Vector(720, -7.5F)});
            this.polyline49.Style = "BlackPline";
            // 
            // rectangle6
            // 
            this.rectangle6.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.CornflowerBlue);
            this.rectangle6.Location = new Prodige.Drawing.Vector(738.5F, -14F);
            this.rectangle6.Size = new Prodige.Drawing.FSize(11.5F, 11.5F);
            // 
            // path3
            // 
            this.path3.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.CornflowerBlue);
            this.path3.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
        new Prodige.Drawing.PathPoint(631.1687F, -150.0441F, Prodige.Drawing.PointType.Start),
        new Prodige.Drawing.PathPoint(744.4493F, -70.79456F),
        new Prodige.Drawing.PathPoint(631.1687F, 8.455444F),
        new Prodige.Drawing.PathPoint(631.1687F, -150.0441F)});
            this.path3.Rotation = 180F;
            this.path3.Scaling = new Prodige.Drawing.Scaling(0.2320801F, 0.2297257F);
            // 
            // ellipse4
            // 
            this.ellipse4.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.CornflowerBlue);
            this.ellipse4.Location = new Prodige.Drawing.Vector(663.9999F, -75.70105F);
            this.ellipse4.Rotation = 180F;
            this.ellipse4.Size = new Prodige.Drawing.FSize(10F, 10F);
            stroke4.Width = 1F;
            this.ellipse4.Stroke = stroke4;
            // 
            // polyline50
            // 
            this.polyline50.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline50.Points.AddRange(new Prodige.Drawing.Vector[] {
        new Prodige.Drawing.Vector(669, -6),
        new Prodige.Drawing.Vector(650, -6)});
            this.polyline50.Style = "BlackPline";
            // 
            // path4
            // 
            this.path4.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.CornflowerBlue);
            this.path4.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
        new Prodige.Drawing.PathPoint(623.5048F, -86.04407F, Prodige.Drawing.PointType.Start),
        new Prodige.Drawing.PathPoint(736.7853F, -6.794495F),
        new Prodige.Drawing.PathPoint(623.5048F, 72.45551F),
        new Prodige.Drawing.PathPoint(623.5048F, -86.04407F)});
            this.path4.Scaling = new Prodige.Drawing.Scaling(0.2320801F, 0.2297257F);
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(94.13332F, -91.21332F);
            this.pointText1.Text = "Ch 0";
            textAppearance6.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText1.TextAppearance = textAppearance6;
            // 
            // pointText4
            // 
            this.pointText4.Location = new Prodige.Drawing.Vector(420.8F, -92.54666F);
            this.pointText4.Text = "Ch 1";
            textAppearance7.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText4.TextAppearance = textAppearance7;
            // 
            // Obderen2972FaultSharing
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
        this.polyline81,
        this.polyline80,
        this.lblFaultBZ0,
        this.pointText2,
        this.lblFaultBZ1,
        this.pointText3,
        this.polyline30,
        this.polyline29,
        this.polyline37,
        this.polyline38,
        this.polyline39,
        this.polyline3,
        this.polyline43,
        this.polyline44,
        this.polyline42,
        this.polyline45,
        this.polyline25,
        this.polyline26,
        this.arc4,
        this.polyline18,
        this.polyline7,
        this.polyline8,
        this.polyline1,
        this.polyline2,
        this.polyline6,
        this.arc1,
        this.polyline5,
        this.polyline22,
        this.swCh1PropagateFaultBz0,
        this.swCh1PropagateFaultBz1,
        this.swCh0PropagateFaultBz1,
        this.swCh0PropagateFaultBz0,
        this.group2,
        this.group21,
        this.group1,
        this.swCh1RespondFaultBz0,
        this.swCh1RespondFaultBz1,
        this.swCh0RespondFaultBz1,
        this.swCh0RespondFaultBz0,
        this.path4454,
        this.ellipse1,
        this.polyline16,
        this.rectangle5,
        this.path1,
        this.ellipse2,
        this.polyline47,
        this.gate_or1,
        this.path4452,
        this.path2,
        this.ellipse3,
        this.polyline49,
        this.rectangle6,
        this.path3,
        this.ellipse4,
        this.gate_or3,
        this.polyline50,
        this.path4,
        this.pointText1,
        this.pointText4});
            renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
            renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.RenderAppearance = renderAppearance1;
            stroke5.Width = 5F;
            stroke6.Width = 3F;
            stroke7.Width = 5F;
            stroke8.Width = 3F;
            stroke9.Width = 5.844104F;
            stroke10.Width = 5.844104F;
            stroke11.Width = 5.844104F;
            this.Styles.Add(new Prodige.Drawing.Styles.Style("Thickmaroon"));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("ThickOrange", stroke5, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("BlackPline", stroke6, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("ThickDarkBlue", stroke7, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("ThickLightBlue", stroke8, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("CircleOrange", stroke9, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(212)))))), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("OrangeProductNormal", stroke10, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(212)))))), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("OrangeProductOver", stroke11, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(212)))))), null, null));
            ((System.ComponentModel.ISupportInitialize)(this.gate_or3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_or1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh1RespondFaultBz0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh1RespondFaultBz1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh0RespondFaultBz1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh0RespondFaultBz0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh1PropagateFaultBz0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh1PropagateFaultBz1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh0PropagateFaultBz1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swCh0PropagateFaultBz0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_or gate_or3;
        private Prodige.Drawing.Rectangle rectangle1;
        private Prodige.Drawing.PointText txtCh0;
        private Prodige.Drawing.Polyline polyline80;
        private OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch swCh0PropagateFaultBz0;
        private Prodige.Drawing.Group group1;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.PointText txtCh1;
        private Prodige.Drawing.Group group2;
        private Prodige.Drawing.Polyline polyline1;
        private OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch swCh0PropagateFaultBz1;
        private Prodige.Drawing.Polyline polyline2;
        private Prodige.Drawing.PointText lblFaultBZ0;
        private Prodige.Drawing.Polyline polyline6;
        private OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch swCh1PropagateFaultBz0;
        private Prodige.Drawing.Polyline polyline7;
        private OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch swCh1PropagateFaultBz1;
        private Prodige.Drawing.Polyline polyline8;
        private Prodige.Drawing.Arc arc1;
        private Prodige.Drawing.Polyline polyline81;
        private Prodige.Drawing.PointText pointText2;
        private Prodige.Drawing.PointText lblFaultBZ1;
        private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_or gate_or1;
        private Prodige.Drawing.Polyline polyline25;
        private Prodige.Drawing.Polyline polyline26;
        private Prodige.Drawing.Arc arc4;
        private Prodige.Drawing.Polyline polyline27;
        private Prodige.Drawing.Polyline polyline28;
        private Prodige.Drawing.Polyline polyline29;
        private Prodige.Drawing.Polyline polyline30;
        private OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch swCh1RespondFaultBz0;
        private Prodige.Drawing.Polyline polyline37;
        private OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch swCh1RespondFaultBz1;
        private Prodige.Drawing.Polyline polyline38;
        private OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch swCh0RespondFaultBz1;
        private Prodige.Drawing.Polyline polyline39;
        private OBDEREN.PRINOMEX.UserInterface.Controls.InteractiveSwitch swCh0RespondFaultBz0;
        private Prodige.Drawing.Polyline polyline42;
        private Prodige.Drawing.Polyline polyline3;
        private Prodige.Drawing.PointText pointText3;
        private Prodige.Drawing.Polyline polyline43;
        private Prodige.Drawing.Polyline polyline44;
        private Prodige.Drawing.Polyline polyline45;
        private Prodige.Drawing.Polyline polyline18;
        private Prodige.Drawing.Polyline polyline5;
        private Prodige.Drawing.Polyline polyline22;
        private Prodige.Drawing.Group group21;
        private Prodige.Drawing.Path path4452;
        private Prodige.Drawing.Path path4454;
        private Prodige.Drawing.Ellipse ellipse1;
        private Prodige.Drawing.Rectangle rectangle5;
        private Prodige.Drawing.Polyline polyline16;
        private Prodige.Drawing.Path path1;
        private Prodige.Drawing.Ellipse ellipse2;
        private Prodige.Drawing.Polyline polyline47;
        private Prodige.Drawing.Path path2;
        private Prodige.Drawing.Ellipse ellipse3;
        private Prodige.Drawing.Polyline polyline49;
        private Prodige.Drawing.Rectangle rectangle6;
        private Prodige.Drawing.Path path3;
        private Prodige.Drawing.Ellipse ellipse4;
        private Prodige.Drawing.Polyline polyline50;
        private Prodige.Drawing.Path path4;
        private Prodige.Drawing.PointText pointText1;
        private Prodige.Drawing.PointText pointText4;
    }
}
