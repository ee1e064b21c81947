namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Obderen2933ScratchPad : Prodige.Drawing.Picture
    {
        Prodige.Drawing.Rectangle rectangle13;
        Prodige.Drawing.Rectangle rectangle16;
        Prodige.Drawing.Rectangle rectangle12;
        Prodige.Drawing.Rectangle rectangle7;
        Resistor resistor1;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad1;
        Prodige.Drawing.PointText pointText1;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode1;
        Prodige.Drawing.Polyline polyline1;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.schottky_diode schottky_diode1;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.schottky_diode schottky_diode2;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.schottky_diode schottky_diode3;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad2;
        Prodige.Drawing.PointText pointText2;
        Prodige.Drawing.Polyline polyline2;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad3;
        Prodige.Drawing.PointText pointText3;
        Prodige.Drawing.Polyline polyline3;
        Prodige.Drawing.Polyline polyline4;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad4;
        Prodige.Drawing.PointText pointText4;
        Prodige.Drawing.Polyline polyline5;
        Prodige.Drawing.Polyline polyline6;
        Prodige.Drawing.Polyline polyline7;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad5;
        Prodige.Drawing.PointText pointText5;
        Prodige.Drawing.Polyline polyline8;
        Prodige.Drawing.Rectangle rectangle1;
        Prodige.Drawing.Polyline polyline9;
        Prodige.Drawing.Polyline polyline10;
        Prodige.Drawing.Polyline polyline11;
        Prodige.Drawing.Rectangle rectangle2;
        Prodige.Drawing.Rectangle rectangle3;
        Prodige.Drawing.Rectangle rectangle4;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad6;
        Prodige.Drawing.PointText pointText6;
        Prodige.Drawing.Polyline polyline12;
        Prodige.Drawing.Rectangle rectangle5;
        Prodige.Drawing.Rectangle rectangle6;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode5;
        Prodige.Drawing.Polyline polyline13;
        Prodige.Drawing.Polyline polyline14;
        Prodige.Drawing.Polyline polyline15;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode6;
        Prodige.Drawing.Polyline polyline16;
        Prodige.Drawing.Polyline polyline17;
        Prodige.Drawing.Polyline polyline18;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.schottky_diode schottky_diode4;
        Prodige.Drawing.Polyline polyline19;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad7;
        Prodige.Drawing.PointText pointText7;
        Prodige.Drawing.Polyline polyline20;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode7;
        Prodige.Drawing.Polyline polyline21;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator comparator1;
        Prodige.Drawing.PointText pointText8;
        Prodige.Drawing.Polyline polyline22;
        Resistor resistor2;
        Prodige.Drawing.Polyline polyline23;
        Resistor resistor3;
        Prodige.Drawing.Ellipse ellipse1;
        Prodige.Drawing.Ellipse ellipse2;
        Prodige.Drawing.Ellipse ellipse3;
        Prodige.Drawing.Ellipse ellipse4;
        Prodige.Drawing.Polyline polyline24;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode8;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode9;
        Prodige.Drawing.Polyline polyline25;
        Prodige.Drawing.Polyline polyline26;
        Prodige.Drawing.PointText pointText9;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode10;
        Resistor resistor4;
        Prodige.Drawing.Rectangle rectangle8;
        Prodige.Drawing.Polyline polyline27;
        Prodige.Drawing.Polyline polyline28;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator comparator2;
        Prodige.Drawing.Polyline polyline29;
        Resistor resistor5;
        Resistor resistor6;
        Prodige.Drawing.Ellipse ellipse5;
        Prodige.Drawing.Ellipse ellipse6;
        Prodige.Drawing.Ellipse ellipse7;
        Prodige.Drawing.Ellipse ellipse8;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode11;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode12;
        Prodige.Drawing.Polyline polyline31;
        Prodige.Drawing.Polyline polyline30;
        Prodige.Drawing.Polyline polyline32;
        Prodige.Drawing.Polyline polyline33;
        Prodige.Drawing.PointText pointText10;
        Prodige.Drawing.Polyline polyline34;
        Prodige.Drawing.PointText pointText11;
        Prodige.Drawing.PointText pointText12;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.signal_gnd signal_gnd2;
        Prodige.Drawing.Polyline polyline35;
        Resistor resistor7;
        Prodige.Drawing.Polyline polyline36;
        Prodige.Drawing.Polyline polyline37;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode13;
        Prodige.Drawing.Polyline polyline38;
        Prodige.Drawing.Polyline polyline39;
        Prodige.Drawing.PointText pointText13;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_or gate_or1;
        Prodige.Drawing.Rectangle rectangle9;
        Prodige.Drawing.PointText pointText14;
        Prodige.Drawing.Rectangle rectangle10;
        Prodige.Drawing.Rectangle rectangle11;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_xnor gate_xnor1;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_and gate_and1;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_xnor gate_xnor2;
        Prodige.Drawing.Polyline polyline40;
        Prodige.Drawing.Polyline polyline41;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode14;
        Prodige.Drawing.Polyline polyline42;
        Prodige.Drawing.Polyline polyline43;
        Prodige.Drawing.PointText pointText15;
        Prodige.Drawing.PointText pointText16;
        Prodige.Drawing.Polyline polyline44;
        Prodige.Drawing.Polyline polyline45;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.schottky_diode schottky_diode5;
        Prodige.Drawing.Polyline polyline46;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode15;
        Prodige.Drawing.Ellipse ellipse10;
        Prodige.Drawing.Ellipse ellipse9;
        Prodige.Drawing.Polyline polyline47;
        Prodige.Drawing.Polyline polyline48;
        Prodige.Drawing.Polyline polyline49;
        Prodige.Drawing.Polyline polyline50;
        Prodige.Drawing.PointText pointText17;
        Prodige.Drawing.Polyline polyline51;
        Prodige.Drawing.Polyline polyline52;
        Prodige.Drawing.PointText pointText18;
        Prodige.Drawing.Polyline polyline53;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad8;
        Prodige.Drawing.PointText pointText19;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.signal_gnd signal_gnd1;
        Prodige.Drawing.Polyline polyline54;
        Prodige.Drawing.Polyline polyline55;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad9;
        Prodige.Drawing.PointText pointText20;
        Prodige.Drawing.Polyline polyline56;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad10;
        Prodige.Drawing.PointText pointText21;
        Prodige.Drawing.PointText pointText22;
        Prodige.Drawing.PointText pointText23;
        Prodige.Drawing.PointText pointText24;
        Prodige.Drawing.PointText pointText25;
        Prodige.Drawing.PointText pointText26;
        Prodige.Drawing.PointText pointText27;
        Prodige.Drawing.Polyline polyline57;
        Prodige.Drawing.Polyline polyline58;
        Prodige.Drawing.Polyline polyline59;
        Prodige.Drawing.Rectangle rectangle14;
        Prodige.Drawing.Rectangle rectangle15;
        Prodige.Drawing.PointText pointText28;
        Prodige.Drawing.Polyline polyline60;
        Prodige.Drawing.Polyline polyline61;
        Prodige.Drawing.Polyline polyline62;
        Prodige.Drawing.Polyline polyline63;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad11;
        Prodige.Drawing.PointText pointText29;
        Prodige.Drawing.Polyline polyline72;
        Prodige.Drawing.Rectangle rectangle17;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad pad12;
        Prodige.Drawing.PointText pointText30;
        Prodige.Drawing.Polyline polyline73;
        Prodige.Drawing.Polyline polyline74;
        Prodige.Drawing.PointText pointText31;
        Prodige.Drawing.Polyline polyline75;
        Prodige.Drawing.PointText pointText32;
        Prodige.Drawing.Polyline polyline76;
        Prodige.Drawing.Polyline polyline77;
        Prodige.Drawing.Polyline polyline78;
        Prodige.Drawing.Polyline polyline79;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle triangle1;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle triangle2;
        Prodige.Drawing.Polyline polyline64;
        Prodige.Drawing.Polyline polyline65;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle triangle3;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle triangle4;
        Prodige.Drawing.Polyline polyline66;
        Prodige.Drawing.Polyline polyline67;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle triangle5;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle triangle6;
        Prodige.Drawing.Polyline polyline68;
        Prodige.Drawing.Polyline polyline69;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle triangle7;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle triangle8;
        Prodige.Drawing.Polyline polyline70;
        Prodige.Drawing.Polyline polyline71;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle triangle9;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle triangle10;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Warning warning1;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Warning warning2;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Warning warning3;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Warning warning4;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode2;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode3;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode wireNode4;
        Prodige.Drawing.PointText pointText33;
        Prodige.Drawing.Polyline polyline81;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch1;
        Prodige.Drawing.Polyline polyline80;
        Prodige.Drawing.Group CMP_Switch;
        Prodige.Drawing.Group cmps1;
        Prodige.Drawing.PointText pointText34;
        Prodige.Drawing.Polyline polyline82;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch2;
        Prodige.Drawing.Polyline polyline83;
        Prodige.Drawing.PointText pointText35;
        Prodige.Drawing.Polyline polyline84;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch3;
        Prodige.Drawing.Polyline polyline85;
        Prodige.Drawing.PointText pointText36;
        Prodige.Drawing.Polyline polyline86;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch4;
        Prodige.Drawing.Polyline polyline87;
        Prodige.Drawing.PointText pointText37;
        Prodige.Drawing.Polyline polyline88;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch5;
        Prodige.Drawing.Polyline polyline89;
        Prodige.Drawing.PointText pointText38;
        Prodige.Drawing.Polyline polyline90;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch6;
        Prodige.Drawing.Polyline polyline91;
        Prodige.Drawing.PointText pointText39;
        Prodige.Drawing.Polyline polyline92;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch7;
        Prodige.Drawing.Polyline polyline93;
        Prodige.Drawing.PointText pointText40;
        Prodige.Drawing.Polyline polyline94;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch8;
        Prodige.Drawing.Polyline polyline95;
        Prodige.Drawing.PointText pointText41;
        Prodige.Drawing.Polyline polyline96;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch9;
        Prodige.Drawing.Polyline polyline97;
        Prodige.Drawing.PointText pointText42;
        Prodige.Drawing.Polyline polyline98;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch10;
        Prodige.Drawing.Polyline polyline99;
        Prodige.Drawing.PointText pointText43;
        Prodige.Drawing.Polyline polyline100;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch11;
        Prodige.Drawing.Polyline polyline101;
        Prodige.Drawing.PointText pointText44;
        Prodige.Drawing.Polyline polyline102;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch12;
        Prodige.Drawing.Polyline polyline103;
        Prodige.Drawing.PointText pointText45;
        Prodige.Drawing.Polyline polyline104;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch13;
        Prodige.Drawing.Polyline polyline105;
        Prodige.Drawing.PointText pointText46;
        Prodige.Drawing.Polyline polyline106;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch14;
        Prodige.Drawing.Polyline polyline107;
        Prodige.Drawing.PointText pointText47;
        Prodige.Drawing.Polyline polyline108;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch15;
        Prodige.Drawing.Polyline polyline109;
        Prodige.Drawing.PointText pointText48;
        Prodige.Drawing.Polyline polyline110;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch switch16;
        Prodige.Drawing.Polyline polyline111;
        Prodige.Drawing.PointText pointText49;
        OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_or gate_or2;
        Prodige.Drawing.Rectangle rectangle18;
        ButtonTest buttonTest1;
        ButtonTest buttonTest2;
        ButtonTest buttonTest3;
        ButtonTest buttonTest4;
        GPIOConfig gpioConfig1;
        Prodige.Drawing.Rectangle rectangle19;
        Prodige.Drawing.Polyline polyline112;
        Prodige.Drawing.Rectangle rectangle20;
        Prodige.Drawing.Rectangle rectangle21;
        Prodige.Drawing.Rectangle rectangle22;
        Prodige.Drawing.Rectangle rectangle23;
        Obderen2933DashboardPicture obderen2933DashboardPicture1;

        public Obderen2933ScratchPad()
        {
            InitializeComponent();
        }
        #region Generated Code <>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.TextAppearance textAppearance = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance3 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance4 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance5 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance6 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance7 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance8 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance9 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance10 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance11 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance12 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance13 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance14 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance15 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance16 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance17 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.ArrowCap arrowCap1 = new Prodige.Drawing.Styles.ArrowCap(6.3F, 3F);
            Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.ArrowCap arrowCap2 = new Prodige.Drawing.Styles.ArrowCap(3F, 3F);
            Prodige.Drawing.Styles.TextAppearance textAppearance18 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance19 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.ArrowCap arrowCap3 = new Prodige.Drawing.Styles.ArrowCap(3F, 3F);
            Prodige.Drawing.Styles.Stroke stroke4 = new Prodige.Drawing.Styles.Stroke();
            Prodige.Drawing.Styles.ArrowCap arrowCap4 = new Prodige.Drawing.Styles.ArrowCap(5.7F, 3F);
            Prodige.Drawing.Styles.TextAppearance textAppearance20 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance21 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance22 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance23 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance24 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance25 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance26 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance27 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance28 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance29 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance30 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance31 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance32 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance33 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance34 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance35 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance36 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance37 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance38 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance39 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance40 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance41 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance42 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance43 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance44 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance45 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance46 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance47 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance48 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance49 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance50 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance51 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance52 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance53 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance54 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance55 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance56 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance57 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance58 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance59 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance60 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance61 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance62 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance63 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance64 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill2 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill3 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill4 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.TextAppearance textAppearance65 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance66 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance67 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill5 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.HatchFill hatchFill1 = new Prodige.Drawing.Styles.HatchFill();
            Prodige.Drawing.Styles.Stroke stroke5 = new Prodige.Drawing.Styles.Stroke(hatchFill1);
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill6 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.HatchFill hatchFill2 = new Prodige.Drawing.Styles.HatchFill();
            Prodige.Drawing.Styles.HatchFill hatchFill3 = new Prodige.Drawing.Styles.HatchFill();
            Prodige.Drawing.Styles.Stroke stroke6 = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(94 / 255f));
            this.rectangle13 = new Prodige.Drawing.Rectangle();
            this.rectangle16 = new Prodige.Drawing.Rectangle();
            this.rectangle12 = new Prodige.Drawing.Rectangle();
            this.rectangle7 = new Prodige.Drawing.Rectangle();
            this.pointText1 = new Prodige.Drawing.PointText();
            this.polyline1 = new Prodige.Drawing.Polyline();
            this.pointText2 = new Prodige.Drawing.PointText();
            this.polyline2 = new Prodige.Drawing.Polyline();
            this.pointText3 = new Prodige.Drawing.PointText();
            this.polyline3 = new Prodige.Drawing.Polyline();
            this.polyline4 = new Prodige.Drawing.Polyline();
            this.pointText4 = new Prodige.Drawing.PointText();
            this.polyline5 = new Prodige.Drawing.Polyline();
            this.polyline6 = new Prodige.Drawing.Polyline();
            this.polyline7 = new Prodige.Drawing.Polyline();
            this.pointText5 = new Prodige.Drawing.PointText();
            this.polyline8 = new Prodige.Drawing.Polyline();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.polyline9 = new Prodige.Drawing.Polyline();
            this.polyline10 = new Prodige.Drawing.Polyline();
            this.polyline11 = new Prodige.Drawing.Polyline();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.pointText6 = new Prodige.Drawing.PointText();
            this.polyline12 = new Prodige.Drawing.Polyline();
            this.rectangle5 = new Prodige.Drawing.Rectangle();
            this.rectangle6 = new Prodige.Drawing.Rectangle();
            this.polyline13 = new Prodige.Drawing.Polyline();
            this.polyline14 = new Prodige.Drawing.Polyline();
            this.polyline15 = new Prodige.Drawing.Polyline();
            this.polyline16 = new Prodige.Drawing.Polyline();
            this.polyline17 = new Prodige.Drawing.Polyline();
            this.polyline18 = new Prodige.Drawing.Polyline();
            this.polyline19 = new Prodige.Drawing.Polyline();
            this.pointText7 = new Prodige.Drawing.PointText();
            this.polyline20 = new Prodige.Drawing.Polyline();
            this.polyline21 = new Prodige.Drawing.Polyline();
            this.pointText8 = new Prodige.Drawing.PointText();
            this.polyline22 = new Prodige.Drawing.Polyline();
            this.polyline23 = new Prodige.Drawing.Polyline();
            this.ellipse1 = new Prodige.Drawing.Ellipse();
            this.ellipse2 = new Prodige.Drawing.Ellipse();
            this.ellipse3 = new Prodige.Drawing.Ellipse();
            this.ellipse4 = new Prodige.Drawing.Ellipse();
            this.polyline24 = new Prodige.Drawing.Polyline();
            this.polyline25 = new Prodige.Drawing.Polyline();
            this.polyline26 = new Prodige.Drawing.Polyline();
            this.pointText9 = new Prodige.Drawing.PointText();
            this.rectangle8 = new Prodige.Drawing.Rectangle();
            this.polyline27 = new Prodige.Drawing.Polyline();
            this.polyline28 = new Prodige.Drawing.Polyline();
            this.polyline29 = new Prodige.Drawing.Polyline();
            this.ellipse5 = new Prodige.Drawing.Ellipse();
            this.ellipse6 = new Prodige.Drawing.Ellipse();
            this.ellipse7 = new Prodige.Drawing.Ellipse();
            this.ellipse8 = new Prodige.Drawing.Ellipse();
            this.polyline31 = new Prodige.Drawing.Polyline();
            this.polyline30 = new Prodige.Drawing.Polyline();
            this.polyline32 = new Prodige.Drawing.Polyline();
            this.polyline33 = new Prodige.Drawing.Polyline();
            this.pointText10 = new Prodige.Drawing.PointText();
            this.polyline34 = new Prodige.Drawing.Polyline();
            this.pointText11 = new Prodige.Drawing.PointText();
            this.pointText12 = new Prodige.Drawing.PointText();
            this.polyline35 = new Prodige.Drawing.Polyline();
            this.polyline36 = new Prodige.Drawing.Polyline();
            this.polyline37 = new Prodige.Drawing.Polyline();
            this.polyline38 = new Prodige.Drawing.Polyline();
            this.polyline39 = new Prodige.Drawing.Polyline();
            this.pointText13 = new Prodige.Drawing.PointText();
            this.rectangle9 = new Prodige.Drawing.Rectangle();
            this.pointText14 = new Prodige.Drawing.PointText();
            this.rectangle10 = new Prodige.Drawing.Rectangle();
            this.rectangle11 = new Prodige.Drawing.Rectangle();
            this.polyline40 = new Prodige.Drawing.Polyline();
            this.polyline41 = new Prodige.Drawing.Polyline();
            this.polyline42 = new Prodige.Drawing.Polyline();
            this.polyline43 = new Prodige.Drawing.Polyline();
            this.pointText15 = new Prodige.Drawing.PointText();
            this.pointText16 = new Prodige.Drawing.PointText();
            this.polyline44 = new Prodige.Drawing.Polyline();
            this.polyline45 = new Prodige.Drawing.Polyline();
            this.polyline46 = new Prodige.Drawing.Polyline();
            this.ellipse10 = new Prodige.Drawing.Ellipse();
            this.ellipse9 = new Prodige.Drawing.Ellipse();
            this.polyline47 = new Prodige.Drawing.Polyline();
            this.polyline48 = new Prodige.Drawing.Polyline();
            this.polyline49 = new Prodige.Drawing.Polyline();
            this.polyline50 = new Prodige.Drawing.Polyline();
            this.pointText17 = new Prodige.Drawing.PointText();
            this.polyline51 = new Prodige.Drawing.Polyline();
            this.polyline52 = new Prodige.Drawing.Polyline();
            this.pointText18 = new Prodige.Drawing.PointText();
            this.polyline53 = new Prodige.Drawing.Polyline();
            this.pointText19 = new Prodige.Drawing.PointText();
            this.polyline54 = new Prodige.Drawing.Polyline();
            this.polyline55 = new Prodige.Drawing.Polyline();
            this.pointText20 = new Prodige.Drawing.PointText();
            this.polyline56 = new Prodige.Drawing.Polyline();
            this.pointText21 = new Prodige.Drawing.PointText();
            this.pointText22 = new Prodige.Drawing.PointText();
            this.pointText23 = new Prodige.Drawing.PointText();
            this.pointText24 = new Prodige.Drawing.PointText();
            this.pointText25 = new Prodige.Drawing.PointText();
            this.pointText26 = new Prodige.Drawing.PointText();
            this.pointText27 = new Prodige.Drawing.PointText();
            this.polyline57 = new Prodige.Drawing.Polyline();
            this.polyline58 = new Prodige.Drawing.Polyline();
            this.polyline59 = new Prodige.Drawing.Polyline();
            this.rectangle14 = new Prodige.Drawing.Rectangle();
            this.rectangle15 = new Prodige.Drawing.Rectangle();
            this.pointText28 = new Prodige.Drawing.PointText();
            this.polyline60 = new Prodige.Drawing.Polyline();
            this.polyline61 = new Prodige.Drawing.Polyline();
            this.polyline62 = new Prodige.Drawing.Polyline();
            this.polyline63 = new Prodige.Drawing.Polyline();
            this.pointText29 = new Prodige.Drawing.PointText();
            this.polyline72 = new Prodige.Drawing.Polyline();
            this.rectangle17 = new Prodige.Drawing.Rectangle();
            this.pointText30 = new Prodige.Drawing.PointText();
            this.polyline73 = new Prodige.Drawing.Polyline();
            this.polyline74 = new Prodige.Drawing.Polyline();
            this.pointText31 = new Prodige.Drawing.PointText();
            this.polyline75 = new Prodige.Drawing.Polyline();
            this.pointText32 = new Prodige.Drawing.PointText();
            this.polyline76 = new Prodige.Drawing.Polyline();
            this.polyline77 = new Prodige.Drawing.Polyline();
            this.polyline78 = new Prodige.Drawing.Polyline();
            this.polyline79 = new Prodige.Drawing.Polyline();
            this.polyline64 = new Prodige.Drawing.Polyline();
            this.polyline65 = new Prodige.Drawing.Polyline();
            this.polyline66 = new Prodige.Drawing.Polyline();
            this.polyline67 = new Prodige.Drawing.Polyline();
            this.polyline68 = new Prodige.Drawing.Polyline();
            this.polyline69 = new Prodige.Drawing.Polyline();
            this.polyline70 = new Prodige.Drawing.Polyline();
            this.polyline71 = new Prodige.Drawing.Polyline();
            this.pointText33 = new Prodige.Drawing.PointText();
            this.polyline81 = new Prodige.Drawing.Polyline();
            this.polyline80 = new Prodige.Drawing.Polyline();
            this.CMP_Switch = new Prodige.Drawing.Group();
            this.cmps1 = new Prodige.Drawing.Group();
            this.pointText34 = new Prodige.Drawing.PointText();
            this.polyline82 = new Prodige.Drawing.Polyline();
            this.polyline83 = new Prodige.Drawing.Polyline();
            this.pointText35 = new Prodige.Drawing.PointText();
            this.polyline84 = new Prodige.Drawing.Polyline();
            this.polyline85 = new Prodige.Drawing.Polyline();
            this.pointText36 = new Prodige.Drawing.PointText();
            this.polyline86 = new Prodige.Drawing.Polyline();
            this.polyline87 = new Prodige.Drawing.Polyline();
            this.pointText37 = new Prodige.Drawing.PointText();
            this.polyline88 = new Prodige.Drawing.Polyline();
            this.polyline89 = new Prodige.Drawing.Polyline();
            this.pointText38 = new Prodige.Drawing.PointText();
            this.polyline90 = new Prodige.Drawing.Polyline();
            this.polyline91 = new Prodige.Drawing.Polyline();
            this.pointText39 = new Prodige.Drawing.PointText();
            this.polyline92 = new Prodige.Drawing.Polyline();
            this.polyline93 = new Prodige.Drawing.Polyline();
            this.pointText40 = new Prodige.Drawing.PointText();
            this.polyline94 = new Prodige.Drawing.Polyline();
            this.polyline95 = new Prodige.Drawing.Polyline();
            this.pointText41 = new Prodige.Drawing.PointText();
            this.polyline96 = new Prodige.Drawing.Polyline();
            this.polyline97 = new Prodige.Drawing.Polyline();
            this.pointText42 = new Prodige.Drawing.PointText();
            this.polyline98 = new Prodige.Drawing.Polyline();
            this.polyline99 = new Prodige.Drawing.Polyline();
            this.pointText43 = new Prodige.Drawing.PointText();
            this.polyline100 = new Prodige.Drawing.Polyline();
            this.polyline101 = new Prodige.Drawing.Polyline();
            this.pointText44 = new Prodige.Drawing.PointText();
            this.polyline102 = new Prodige.Drawing.Polyline();
            this.polyline103 = new Prodige.Drawing.Polyline();
            this.pointText45 = new Prodige.Drawing.PointText();
            this.polyline104 = new Prodige.Drawing.Polyline();
            this.polyline105 = new Prodige.Drawing.Polyline();
            this.pointText46 = new Prodige.Drawing.PointText();
            this.polyline106 = new Prodige.Drawing.Polyline();
            this.polyline107 = new Prodige.Drawing.Polyline();
            this.pointText47 = new Prodige.Drawing.PointText();
            this.polyline108 = new Prodige.Drawing.Polyline();
            this.polyline109 = new Prodige.Drawing.Polyline();
            this.pointText48 = new Prodige.Drawing.PointText();
            this.polyline110 = new Prodige.Drawing.Polyline();
            this.polyline111 = new Prodige.Drawing.Polyline();
            this.pointText49 = new Prodige.Drawing.PointText();
            this.rectangle18 = new Prodige.Drawing.Rectangle();
            this.resistor1 = new Resistor();
            this.pad1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.wireNode1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.schottky_diode1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.schottky_diode();
            this.schottky_diode2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.schottky_diode();
            this.schottky_diode3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.schottky_diode();
            this.pad2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.pad3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.pad4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.pad5 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.pad6 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.wireNode5 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.wireNode6 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.schottky_diode4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.schottky_diode();
            this.pad7 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.wireNode7 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.comparator1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator();
            this.resistor2 = new Resistor();
            this.resistor3 = new Resistor();
            this.wireNode8 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.wireNode9 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.wireNode10 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.resistor4 = new Resistor();
            this.comparator2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator();
            this.resistor5 = new Resistor();
            this.resistor6 = new Resistor();
            this.wireNode11 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.wireNode12 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.signal_gnd2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.signal_gnd();
            this.resistor7 = new Resistor();
            this.wireNode13 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.gate_or1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_or();
            this.gate_xnor1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_xnor();
            this.gate_and1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_and();
            this.gate_xnor2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_xnor();
            this.wireNode14 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.schottky_diode5 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.schottky_diode();
            this.wireNode15 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.pad8 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.signal_gnd1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.signal_gnd();
            this.pad9 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.pad10 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.pad11 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.pad12 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.pad();
            this.triangle1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle();
            this.triangle2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle();
            this.triangle3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle();
            this.triangle4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle();
            this.triangle5 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle();
            this.triangle6 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle();
            this.triangle7 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle();
            this.triangle8 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle();
            this.triangle9 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle();
            this.triangle10 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle();
            this.warning1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Warning();
            this.warning2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Warning();
            this.warning3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Warning();
            this.warning4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Warning();
            this.wireNode2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.wireNode3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.wireNode4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.WireNode();
            this.switch1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch5 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch6 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch7 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch8 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch9 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch10 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch11 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch12 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch13 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch14 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch15 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.switch16 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Switch();
            this.gate_or2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.gate_or();
            this.buttonTest1 = new ButtonTest();
            this.buttonTest2 = new ButtonTest();
            this.buttonTest3 = new ButtonTest();
            this.buttonTest4 = new ButtonTest();
            this.gpioConfig1 = new GPIOConfig();
            this.rectangle19 = new Prodige.Drawing.Rectangle();
            this.polyline112 = new Prodige.Drawing.Polyline();
            this.rectangle20 = new Prodige.Drawing.Rectangle();
            this.rectangle21 = new Prodige.Drawing.Rectangle();
            this.rectangle22 = new Prodige.Drawing.Rectangle();
            this.rectangle23 = new Prodige.Drawing.Rectangle();
            this.obderen2933DashboardPicture1 = new Obderen2933DashboardPicture();
            ((System.ComponentModel.ISupportInitialize)(this.resistor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schottky_diode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schottky_diode2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schottky_diode3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schottky_diode4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.signal_gnd2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_or1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_xnor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_and1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_xnor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schottky_diode5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.signal_gnd1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warning1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warning2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warning3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warning4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_or2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTest1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTest2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTest3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTest4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpioConfig1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obderen2933DashboardPicture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle13
            // 
            this.rectangle13.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectangle13.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))));
            this.rectangle13.Location = new Prodige.Drawing.Vector(362.325F, 37.56248F);
            this.rectangle13.Size = new Prodige.Drawing.FSize(150.5F, 297F);
            textAppearance.Size = 6F;
            this.rectangle13.TextAppearance = textAppearance;
            // 
            // rectangle16
            // 
            this.rectangle16.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectangle16.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))));
            this.rectangle16.Location = new Prodige.Drawing.Vector(385.825F, 53.74998F);
            this.rectangle16.Size = new Prodige.Drawing.FSize(116.25F, 139F);
            textAppearance2.Size = 6F;
            this.rectangle16.TextAppearance = textAppearance2;
            // 
            // rectangle12
            // 
            this.rectangle12.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectangle12.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))));
            this.rectangle12.Location = new Prodige.Drawing.Vector(520.825F, 26.06248F);
            this.rectangle12.Size = new Prodige.Drawing.FSize(284F, 172F);
            textAppearance3.Size = 6F;
            this.rectangle12.TextAppearance = textAppearance3;
            // 
            // rectangle7
            // 
            this.rectangle7.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectangle7.Location = new Prodige.Drawing.Vector(183.325F, 40.24998F);
            this.rectangle7.Size = new Prodige.Drawing.FSize(165F, 189F);
            this.rectangle7.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416118)));
            textAppearance4.Size = 6F;
            this.rectangle7.TextAppearance = textAppearance4;
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(48F, 80.25077F);
            this.pointText1.Rotation = 359.7135F;
            this.pointText1.Text = ((string)(StringResources.Get(110568)));
            textAppearance5.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText1.TextAppearance = textAppearance5;
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(67.32499F, 79.24998F),
            new Prodige.Drawing.Vector(164.575F, 79.24998F)});
            this.polyline1.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // pointText2
            // 
            this.pointText2.Location = new Prodige.Drawing.Vector(48F, 240.75F);
            this.pointText2.Text = ((string)(StringResources.Get(110560)));
            textAppearance6.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText2.TextAppearance = textAppearance6;
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(67.32499F, 241F),
            new Prodige.Drawing.Vector(168.2F, 241F)});
            this.polyline2.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // pointText3
            // 
            this.pointText3.Location = new Prodige.Drawing.Vector(48F, 260.75F);
            this.pointText3.Text = ((string)(StringResources.Get(110552)));
            textAppearance7.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText3.TextAppearance = textAppearance7;
            // 
            // polyline3
            // 
            this.polyline3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline3.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(67.44999F, 261F),
            new Prodige.Drawing.Vector(138.95F, 261F)});
            this.polyline3.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline4
            // 
            this.polyline4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline4.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(82.44999F, 241.3125F),
            new Prodige.Drawing.Vector(193.95F, 241.3125F)});
            this.polyline4.Rotation = 90F;
            this.polyline4.Scaling = new Prodige.Drawing.Scaling(0.3464126F, 1F);
            // 
            // pointText4
            // 
            this.pointText4.Location = new Prodige.Drawing.Vector(48F, 280.75F);
            this.pointText4.Text = ((string)(StringResources.Get(110544)));
            textAppearance8.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText4.TextAppearance = textAppearance8;
            // 
            // polyline5
            // 
            this.polyline5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(67.32499F, 281F),
            new Prodige.Drawing.Vector(106.95F, 281F)});
            this.polyline5.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline6
            // 
            this.polyline6.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline6.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(110.45F, 231.6875F),
            new Prodige.Drawing.Vector(221.95F, 231.6875F)});
            this.polyline6.Rotation = 90F;
            this.polyline6.Scaling = new Prodige.Drawing.Scaling(0.1737664F, 1F);
            // 
            // polyline7
            // 
            this.polyline7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline7.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(50.44999F, 253.2501F),
            new Prodige.Drawing.Vector(161.95F, 253.2501F)});
            this.polyline7.Rotation = 90F;
            this.polyline7.Scaling = new Prodige.Drawing.Scaling(0.5089684F, 1F);
            // 
            // pointText5
            // 
            this.pointText5.Location = new Prodige.Drawing.Vector(48F, 300.75F);
            this.pointText5.Text = ((string)(StringResources.Get(110536)));
            textAppearance9.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText5.TextAppearance = textAppearance9;
            // 
            // polyline8
            // 
            this.polyline8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline8.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(67.19999F, 301F),
            new Prodige.Drawing.Vector(183.325F, 301F)});
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectangle1.Location = new Prodige.Drawing.Vector(183.325F, 233.25F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(165F, 15.5F);
            this.rectangle1.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416118)));
            this.rectangle1.Text = ((string)(StringResources.Get(485454)));
            textAppearance10.Size = 8F;
            this.rectangle1.TextAppearance = textAppearance10;
            // 
            // polyline9
            // 
            this.polyline9.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline9.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(107.45F, 281F),
            new Prodige.Drawing.Vector(183.325F, 281F)});
            this.polyline9.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline10
            // 
            this.polyline10.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline10.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(132.6377F, 261F),
            new Prodige.Drawing.Vector(188.1377F, 261F)});
            this.polyline10.Rotation = 359.6534F;
            this.polyline10.Scaling = new Prodige.Drawing.Scaling(0.8265852F, 0.9999942F);
            this.polyline10.Shearing = -0.001916014F;
            this.polyline10.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline11
            // 
            this.polyline11.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline11.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(167.45F, 241F),
            new Prodige.Drawing.Vector(183.325F, 241F)});
            this.polyline11.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectangle2.Location = new Prodige.Drawing.Vector(183.325F, 253.25F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(165F, 15.5F);
            this.rectangle2.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416118)));
            this.rectangle2.Text = ((string)(StringResources.Get(485478)));
            textAppearance11.Size = 8F;
            this.rectangle2.TextAppearance = textAppearance11;
            // 
            // rectangle3
            // 
            this.rectangle3.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectangle3.Location = new Prodige.Drawing.Vector(183.325F, 273.25F);
            this.rectangle3.Size = new Prodige.Drawing.FSize(165F, 15.5F);
            this.rectangle3.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416118)));
            this.rectangle3.Text = ((string)(StringResources.Get(485502)));
            textAppearance12.Size = 8F;
            this.rectangle3.TextAppearance = textAppearance12;
            // 
            // rectangle4
            // 
            this.rectangle4.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectangle4.Location = new Prodige.Drawing.Vector(183.325F, 293.25F);
            this.rectangle4.Size = new Prodige.Drawing.FSize(165F, 15.5F);
            this.rectangle4.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416094)));
            this.rectangle4.Text = ((string)(StringResources.Get(485526)));
            textAppearance13.Size = 8F;
            this.rectangle4.TextAppearance = textAppearance13;
            // 
            // pointText6
            // 
            this.pointText6.Location = new Prodige.Drawing.Vector(48F, 320.75F);
            this.pointText6.Text = ((string)(StringResources.Get(110528)));
            textAppearance14.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText6.TextAppearance = textAppearance14;
            // 
            // polyline12
            // 
            this.polyline12.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline12.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(67.32499F, 321F),
            new Prodige.Drawing.Vector(183.325F, 321F)});
            // 
            // rectangle5
            // 
            this.rectangle5.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectangle5.Location = new Prodige.Drawing.Vector(183.325F, 313.25F);
            this.rectangle5.Size = new Prodige.Drawing.FSize(165F, 15.5F);
            this.rectangle5.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416094)));
            this.rectangle5.Text = ((string)(StringResources.Get(485550)));
            textAppearance15.Size = 8F;
            this.rectangle5.TextAppearance = textAppearance15;
            // 
            // rectangle6
            // 
            this.rectangle6.Location = new Prodige.Drawing.Vector(107.325F, 108.25F);
            this.rectangle6.Size = new Prodige.Drawing.FSize(44F, 30F);
            this.rectangle6.Text = ((string)(StringResources.Get(485574)));
            textAppearance16.Size = 6F;
            this.rectangle6.TextAppearance = textAppearance16;
            // 
            // polyline13
            // 
            this.polyline13.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline13.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(82.57499F, 143.125F),
            new Prodige.Drawing.Vector(194.075F, 143.125F)});
            this.polyline13.Rotation = 90F;
            this.polyline13.Scaling = new Prodige.Drawing.Scaling(0.09192798F, 1F);
            // 
            // polyline14
            // 
            this.polyline14.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline14.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(138.45F, 149F),
            new Prodige.Drawing.Vector(166.45F, 149F)});
            // 
            // polyline15
            // 
            this.polyline15.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline15.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(110.575F, 166.6875F),
            new Prodige.Drawing.Vector(222.075F, 166.6875F)});
            this.polyline15.Rotation = 90F;
            this.polyline15.Scaling = new Prodige.Drawing.Scaling(0.3150222F, 1F);
            // 
            // polyline16
            // 
            this.polyline16.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline16.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(82.57499F, 165.4375F),
            new Prodige.Drawing.Vector(194.075F, 165.4375F)});
            this.polyline16.Rotation = 90F;
            this.polyline16.Scaling = new Prodige.Drawing.Scaling(0.3015696F, 1F);
            // 
            // polyline17
            // 
            this.polyline17.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            // 
            // polyline18
            // 
            this.polyline18.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline18.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(106.2F, 182.25F),
            new Prodige.Drawing.Vector(106.2F, 148.875F),
            new Prodige.Drawing.Vector(135.95F, 148.875F)});
            // 
            // polyline19
            // 
            this.polyline19.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline19.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(110.575F, 125.125F),
            new Prodige.Drawing.Vector(222.075F, 125.125F)});
            this.polyline19.Rotation = 90F;
            this.polyline19.Scaling = new Prodige.Drawing.Scaling(0.4282511F, 1F);
            // 
            // pointText7
            // 
            this.pointText7.Location = new Prodige.Drawing.Vector(48F, 123.25F);
            this.pointText7.Rotation = 359.7135F;
            this.pointText7.Scaling = new Prodige.Drawing.Scaling(1F, 0.9999999F);
            this.pointText7.Shearing = -1.676443E-10F;
            this.pointText7.Text = ((string)(StringResources.Get(110646)));
            textAppearance17.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText7.TextAppearance = textAppearance17;
            // 
            // polyline20
            // 
            this.polyline20.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline20.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(67.32499F, 123.25F),
            new Prodige.Drawing.Vector(106.825F, 123.25F)});
            // 
            // polyline21
            // 
            this.polyline21.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline21.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(52.57499F, 71.49998F),
            new Prodige.Drawing.Vector(138.075F, 71.49998F)});
            this.polyline21.Rotation = 90F;
            this.polyline21.Scaling = new Prodige.Drawing.Scaling(1.204678F, 1F);
            // 
            // pointText8
            // 
            this.pointText8.Location = new Prodige.Drawing.Vector(229.825F, 31.24998F);
            this.pointText8.Text = ((string)(StringResources.Get(485596)));
            // 
            // polyline22
            // 
            this.polyline22.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline22.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(167.575F, 79.24998F),
            new Prodige.Drawing.Vector(217.825F, 79.24998F)});
            this.polyline22.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline23
            // 
            this.polyline23.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline23.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(240.075F, 79.24998F),
            new Prodige.Drawing.Vector(287.825F, 79.24998F)});
            this.polyline23.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // ellipse1
            // 
            this.ellipse1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.ellipse1.Location = new Prodige.Drawing.Vector(247.075F, 103.875F);
            this.ellipse1.Size = new Prodige.Drawing.FSize(5.5F, 5.5F);
            // 
            // ellipse2
            // 
            this.ellipse2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.ellipse2.Location = new Prodige.Drawing.Vector(265.075F, 103.875F);
            this.ellipse2.Size = new Prodige.Drawing.FSize(5.5F, 5.5F);
            // 
            // ellipse3
            // 
            this.ellipse3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.ellipse3.Location = new Prodige.Drawing.Vector(247.075F, 119.875F);
            this.ellipse3.Size = new Prodige.Drawing.FSize(5.5F, 5.5F);
            // 
            // ellipse4
            // 
            this.ellipse4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.ellipse4.Location = new Prodige.Drawing.Vector(265.075F, 119.875F);
            this.ellipse4.Size = new Prodige.Drawing.FSize(5.5F, 5.5F);
            // 
            // polyline24
            // 
            this.polyline24.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline24.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(248.075F, 120.375F),
            new Prodige.Drawing.Vector(266.575F, 108.875F)});
            arrowCap1.MiddleInset = 4.768372E-07F;
            arrowCap1.WidthScale = 4.94F;
            stroke1.CustomEndCap = arrowCap1;
            stroke1.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            this.polyline24.Stroke = stroke1;
            // 
            // polyline25
            // 
            this.polyline25.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline25.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(279.575F, 121.0001F),
            new Prodige.Drawing.Vector(295.825F, 121.0001F)});
            this.polyline25.Rotation = 90F;
            this.polyline25.Scaling = new Prodige.Drawing.Scaling(3.184614F, 1F);
            arrowCap2.WidthScale = 5F;
            stroke2.CustomEndCap = arrowCap2;
            stroke2.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            this.polyline25.Stroke = stroke2;
            // 
            // polyline26
            // 
            this.polyline26.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline26.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(241.575F, 136.375F),
            new Prodige.Drawing.Vector(257.825F, 136.375F)});
            this.polyline26.Rotation = 90F;
            this.polyline26.Scaling = new Prodige.Drawing.Scaling(1.384614F, 1F);
            // 
            // pointText9
            // 
            this.pointText9.Location = new Prodige.Drawing.Vector(316.075F, 65.62498F);
            this.pointText9.Text = ((string)(StringResources.Get(485620)));
            textAppearance18.Size = 8F;
            this.pointText9.TextAppearance = textAppearance18;
            // 
            // rectangle8
            // 
            this.rectangle8.Location = new Prodige.Drawing.Vector(309.075F, 136.5F);
            this.rectangle8.Size = new Prodige.Drawing.FSize(24F, 22.625F);
            this.rectangle8.Text = ((string)(StringResources.Get(458508)));
            textAppearance19.Size = 6F;
            this.rectangle8.TextAppearance = textAppearance19;
            // 
            // polyline27
            // 
            this.polyline27.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline27.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(301.325F, 147.5F),
            new Prodige.Drawing.Vector(309.075F, 147.5F)});
            // 
            // polyline28
            // 
            this.polyline28.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline28.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(279.575F, 173.6251F),
            new Prodige.Drawing.Vector(295.825F, 173.6251F)});
            this.polyline28.Rotation = 270F;
            this.polyline28.Scaling = new Prodige.Drawing.Scaling(2.584612F, 1F);
            arrowCap3.WidthScale = 5F;
            stroke3.CustomEndCap = arrowCap3;
            stroke3.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            this.polyline28.Stroke = stroke3;
            // 
            // polyline29
            // 
            this.polyline29.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline29.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(250.575F, 147.25F),
            new Prodige.Drawing.Vector(278.825F, 147.25F)});
            // 
            // ellipse5
            // 
            this.ellipse5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.ellipse5.Location = new Prodige.Drawing.Vector(265.0844F, 179.5F);
            this.ellipse5.Rotation = 180F;
            this.ellipse5.Size = new Prodige.Drawing.FSize(5.5F, 5.5F);
            // 
            // ellipse6
            // 
            this.ellipse6.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.ellipse6.Location = new Prodige.Drawing.Vector(247.0844F, 179.5F);
            this.ellipse6.Rotation = 180F;
            this.ellipse6.Size = new Prodige.Drawing.FSize(5.5F, 5.5F);
            // 
            // ellipse7
            // 
            this.ellipse7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.ellipse7.Location = new Prodige.Drawing.Vector(265.0844F, 163.5F);
            this.ellipse7.Rotation = 180F;
            this.ellipse7.Size = new Prodige.Drawing.FSize(5.5F, 5.5F);
            // 
            // ellipse8
            // 
            this.ellipse8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.ellipse8.Location = new Prodige.Drawing.Vector(247.0844F, 163.5F);
            this.ellipse8.Rotation = 180F;
            this.ellipse8.Size = new Prodige.Drawing.FSize(5.5F, 5.5F);
            // 
            // polyline31
            // 
            this.polyline31.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline31.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(241.575F, 155F),
            new Prodige.Drawing.Vector(257.825F, 155F)});
            this.polyline31.Rotation = 90F;
            this.polyline31.Scaling = new Prodige.Drawing.Scaling(0.999999F, 1F);
            // 
            // polyline30
            // 
            this.polyline30.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline30.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(248.825F, 168.875F),
            new Prodige.Drawing.Vector(265.325F, 180.125F)});
            arrowCap4.WidthScale = 5F;
            stroke4.CustomEndCap = arrowCap4;
            stroke4.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            this.polyline30.Stroke = stroke4;
            // 
            // polyline32
            // 
            this.polyline32.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline32.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(229.825F, 210.25F),
            new Prodige.Drawing.Vector(288.825F, 210.25F)});
            // 
            // polyline33
            // 
            this.polyline33.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline33.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(301.575F, 100.5F),
            new Prodige.Drawing.Vector(317.825F, 100.5F)});
            this.polyline33.Rotation = 90F;
            this.polyline33.Scaling = new Prodige.Drawing.Scaling(0.7538452F, 1F);
            // 
            // pointText10
            // 
            this.pointText10.Location = new Prodige.Drawing.Vector(311.825F, 113.375F);
            this.pointText10.Text = ((string)(StringResources.Get(410100)));
            textAppearance20.Size = 8F;
            this.pointText10.TextAppearance = textAppearance20;
            // 
            // polyline34
            // 
            this.polyline34.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline34.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(301.575F, 188.5F),
            new Prodige.Drawing.Vector(317.825F, 188.5F)});
            this.polyline34.Rotation = 90F;
            this.polyline34.Scaling = new Prodige.Drawing.Scaling(0.7538452F, 1F);
            // 
            // pointText11
            // 
            this.pointText11.Location = new Prodige.Drawing.Vector(311.825F, 175.375F);
            this.pointText11.Text = ((string)(StringResources.Get(410108)));
            textAppearance21.Size = 8F;
            this.pointText11.TextAppearance = textAppearance21;
            // 
            // pointText12
            // 
            this.pointText12.Location = new Prodige.Drawing.Vector(320.075F, 220.625F);
            this.pointText12.Text = ((string)(StringResources.Get(485634)));
            textAppearance22.Size = 8F;
            this.pointText12.TextAppearance = textAppearance22;
            // 
            // polyline35
            // 
            this.polyline35.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline35.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(209.075F, 147.25F),
            new Prodige.Drawing.Vector(250.075F, 147.25F)});
            // 
            // polyline36
            // 
            this.polyline36.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline36.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(192.575F, 210F),
            new Prodige.Drawing.Vector(210.825F, 210F)});
            // 
            // polyline37
            // 
            this.polyline37.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline37.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(184.075F, 144.625F),
            new Prodige.Drawing.Vector(200.325F, 144.625F)});
            this.polyline37.Rotation = 90F;
            this.polyline37.Scaling = new Prodige.Drawing.Scaling(8.030773F, 1F);
            // 
            // polyline38
            // 
            this.polyline38.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline38.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(322F, 86.99998F),
            new Prodige.Drawing.Vector(386.325F, 86.99998F)});
            this.polyline38.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473128)));
            // 
            // polyline39
            // 
            this.polyline39.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline39.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(334.825F, 202.25F),
            new Prodige.Drawing.Vector(367.575F, 202.25F)});
            // 
            // pointText13
            // 
            this.pointText13.Location = new Prodige.Drawing.Vector(414.825F, 30.24998F);
            this.pointText13.Text = ((string)(StringResources.Get(485648)));
            // 
            // rectangle9
            // 
            this.rectangle9.Location = new Prodige.Drawing.Vector(521.325F, 209.25F);
            this.rectangle9.Size = new Prodige.Drawing.FSize(283.5F, 15.5F);
            this.rectangle9.Text = ((string)(StringResources.Get(485674)));
            textAppearance23.Size = 8F;
            this.rectangle9.TextAppearance = textAppearance23;
            // 
            // pointText14
            // 
            this.pointText14.Location = new Prodige.Drawing.Vector(567.825F, 156.25F);
            this.pointText14.Text = ((string)(StringResources.Get(485698)));
            // 
            // rectangle10
            // 
            this.rectangle10.Location = new Prodige.Drawing.Vector(533.075F, 86.49998F);
            this.rectangle10.Size = new Prodige.Drawing.FSize(54.5F, 26.625F);
            this.rectangle10.Text = ((string)(StringResources.Get(473092)));
            textAppearance24.Size = 6F;
            this.rectangle10.TextAppearance = textAppearance24;
            // 
            // rectangle11
            // 
            this.rectangle11.Location = new Prodige.Drawing.Vector(521.325F, 279.25F);
            this.rectangle11.Size = new Prodige.Drawing.FSize(283.5F, 15.5F);
            this.rectangle11.Text = ((string)(StringResources.Get(485722)));
            textAppearance25.Size = 8F;
            this.rectangle11.TextAppearance = textAppearance25;
            // 
            // polyline40
            // 
            this.polyline40.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline40.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(556.575F, 75.12498F),
            new Prodige.Drawing.Vector(642.075F, 75.12498F)});
            this.polyline40.Rotation = 90F;
            this.polyline40.Scaling = new Prodige.Drawing.Scaling(0.7207606F, 1F);
            // 
            // polyline41
            // 
            this.polyline41.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline41.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(587.825F, 106.125F),
            new Prodige.Drawing.Vector(608.575F, 106.125F)});
            // 
            // polyline42
            // 
            this.polyline42.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline42.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(587.825F, 94.12498F),
            new Prodige.Drawing.Vector(608.575F, 94.12498F)});
            // 
            // polyline43
            // 
            this.polyline43.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline43.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(588.7F, 112.8438F),
            new Prodige.Drawing.Vector(609.45F, 112.8438F)});
            this.polyline43.Rotation = 90F;
            this.polyline43.Scaling = new Prodige.Drawing.Scaling(0.6957831F, 1F);
            // 
            // pointText15
            // 
            this.pointText15.Location = new Prodige.Drawing.Vector(588.075F, 130.625F);
            this.pointText15.Text = ((string)(StringResources.Get(485746)));
            textAppearance26.Size = 8F;
            this.pointText15.TextAppearance = textAppearance26;
            // 
            // pointText16
            // 
            this.pointText16.Location = new Prodige.Drawing.Vector(651.075F, 150.625F);
            this.pointText16.Text = ((string)(StringResources.Get(485758)));
            textAppearance27.Size = 8F;
            this.pointText16.TextAppearance = textAppearance27;
            // 
            // polyline44
            // 
            this.polyline44.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline44.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(650.825F, 100.125F),
            new Prodige.Drawing.Vector(660.575F, 100.125F)});
            // 
            // polyline45
            // 
            this.polyline45.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline45.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(617.825F, 118.75F),
            new Prodige.Drawing.Vector(703.325F, 118.75F)});
            this.polyline45.Rotation = 90F;
            this.polyline45.Scaling = new Prodige.Drawing.Scaling(0.4342104F, 1F);
            // 
            // polyline46
            // 
            this.polyline46.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline46.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(735.3249F, 117.625F),
            new Prodige.Drawing.Vector(782.5749F, 117.625F)});
            // 
            // ellipse10
            // 
            this.ellipse10.Location = new Prodige.Drawing.Vector(730.8249F, 51.56248F);
            this.ellipse10.Size = new Prodige.Drawing.FSize(9.5F, 9.5F);
            // 
            // ellipse9
            // 
            this.ellipse9.Location = new Prodige.Drawing.Vector(730.8249F, 47.56248F);
            this.ellipse9.Size = new Prodige.Drawing.FSize(9.5F, 9.5F);
            // 
            // polyline47
            // 
            this.polyline47.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline47.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(692.5749F, 33.49998F),
            new Prodige.Drawing.Vector(778.0749F, 33.49998F)});
            this.polyline47.Rotation = 90F;
            this.polyline47.Scaling = new Prodige.Drawing.Scaling(0.3143274F, 1F);
            // 
            // polyline48
            // 
            this.polyline48.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline48.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(95.44999F, 20.24998F),
            new Prodige.Drawing.Vector(735.3249F, 20.24998F)});
            // 
            // polyline49
            // 
            this.polyline49.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline49.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(759.0749F, 74.53127F),
            new Prodige.Drawing.Vector(806.3249F, 74.53127F)});
            this.polyline49.Rotation = 90F;
            this.polyline49.Scaling = new Prodige.Drawing.Scaling(1.797619F, 1F);
            // 
            // polyline50
            // 
            this.polyline50.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline50.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(599.075F, 32.62498F),
            new Prodige.Drawing.Vector(782.575F, 32.62498F)});
            // 
            // pointText17
            // 
            this.pointText17.Location = new Prodige.Drawing.Vector(543.075F, 38.12498F);
            this.pointText17.Text = ((string)(StringResources.Get(485768)));
            textAppearance28.Size = 8F;
            this.pointText17.TextAppearance = textAppearance28;
            // 
            // polyline51
            // 
            this.polyline51.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline51.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(516.575F, 71.93748F),
            new Prodige.Drawing.Vector(602.075F, 71.93748F)});
            this.polyline51.Rotation = 90F;
            this.polyline51.Scaling = new Prodige.Drawing.Scaling(0.3245614F, 1F);
            // 
            // polyline52
            // 
            this.polyline52.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline52.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(516.575F, 73.81248F),
            new Prodige.Drawing.Vector(602.075F, 73.81248F)});
            this.polyline52.Rotation = 135F;
            this.polyline52.Scaling = new Prodige.Drawing.Scaling(0.1403511F, 1F);
            // 
            // pointText18
            // 
            this.pointText18.Location = new Prodige.Drawing.Vector(568.075F, 72.12498F);
            this.pointText18.Text = ((string)(StringResources.Get(197854)));
            textAppearance29.Size = 8F;
            this.pointText18.TextAppearance = textAppearance29;
            // 
            // polyline53
            // 
            this.polyline53.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline53.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(783.3249F, 117.625F),
            new Prodige.Drawing.Vector(830.5749F, 117.625F)});
            // 
            // pointText19
            // 
            this.pointText19.Location = new Prodige.Drawing.Vector(846F, 118F);
            this.pointText19.Rotation = 359.7135F;
            this.pointText19.Scaling = new Prodige.Drawing.Scaling(1F, 0.9999999F);
            this.pointText19.Shearing = -1.676443E-10F;
            this.pointText19.Text = ((string)(StringResources.Get(409764)));
            textAppearance30.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText19.TextAppearance = textAppearance30;
            // 
            // polyline54
            // 
            this.polyline54.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline54.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(700.825F, 143.125F),
            new Prodige.Drawing.Vector(763.825F, 143.125F)});
            // 
            // polyline55
            // 
            this.polyline55.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline55.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(804.825F, 217.625F),
            new Prodige.Drawing.Vector(830.5749F, 217.625F)});
            // 
            // pointText20
            // 
            this.pointText20.Location = new Prodige.Drawing.Vector(846F, 218F);
            this.pointText20.Rotation = 359.7135F;
            this.pointText20.Scaling = new Prodige.Drawing.Scaling(1F, 0.9999999F);
            this.pointText20.Shearing = -1.676443E-10F;
            this.pointText20.Text = ((string)(StringResources.Get(409778)));
            textAppearance31.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText20.TextAppearance = textAppearance31;
            // 
            // polyline56
            // 
            this.polyline56.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline56.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(804.825F, 287.625F),
            new Prodige.Drawing.Vector(830.5749F, 287.625F)});
            // 
            // pointText21
            // 
            this.pointText21.Location = new Prodige.Drawing.Vector(846F, 288F);
            this.pointText21.Rotation = 359.7135F;
            this.pointText21.Scaling = new Prodige.Drawing.Scaling(1F, 0.9999999F);
            this.pointText21.Shearing = -1.676443E-10F;
            this.pointText21.Text = ((string)(StringResources.Get(409888)));
            textAppearance32.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText21.TextAppearance = textAppearance32;
            // 
            // pointText22
            // 
            this.pointText22.Location = new Prodige.Drawing.Vector(411.075F, 83.62498F);
            this.pointText22.Text = ((string)(StringResources.Get(485778)));
            textAppearance33.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance33.Size = 8F;
            this.pointText22.TextAppearance = textAppearance33;
            // 
            // pointText23
            // 
            this.pointText23.Location = new Prodige.Drawing.Vector(411.075F, 94.62498F);
            this.pointText23.Text = ((string)(StringResources.Get(197950)));
            textAppearance34.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance34.Size = 8F;
            this.pointText23.TextAppearance = textAppearance34;
            // 
            // pointText24
            // 
            this.pointText24.Location = new Prodige.Drawing.Vector(411.075F, 105.625F);
            this.pointText24.Text = ((string)(StringResources.Get(197930)));
            textAppearance35.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance35.Size = 8F;
            this.pointText24.TextAppearance = textAppearance35;
            // 
            // pointText25
            // 
            this.pointText25.Location = new Prodige.Drawing.Vector(411.075F, 116.625F);
            this.pointText25.Text = ((string)(StringResources.Get(485796)));
            textAppearance36.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance36.Size = 8F;
            this.pointText25.TextAppearance = textAppearance36;
            // 
            // pointText26
            // 
            this.pointText26.Location = new Prodige.Drawing.Vector(411.075F, 127.625F);
            this.pointText26.Text = ((string)(StringResources.Get(485814)));
            textAppearance37.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance37.Size = 8F;
            this.pointText26.TextAppearance = textAppearance37;
            // 
            // pointText27
            // 
            this.pointText27.Location = new Prodige.Drawing.Vector(411.075F, 138.625F);
            this.pointText27.Text = ((string)(StringResources.Get(485832)));
            textAppearance38.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance38.Size = 8F;
            this.pointText27.TextAppearance = textAppearance38;
            // 
            // polyline57
            // 
            this.polyline57.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline57.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(501.825F, 98.99998F),
            new Prodige.Drawing.Vector(533.325F, 98.99998F)});
            // 
            // polyline58
            // 
            this.polyline58.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline58.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(499.075F, 217F),
            new Prodige.Drawing.Vector(521.325F, 217F)});
            // 
            // polyline59
            // 
            this.polyline59.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline59.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(500.7F, 287F),
            new Prodige.Drawing.Vector(521.575F, 287F)});
            // 
            // rectangle14
            // 
            this.rectangle14.Location = new Prodige.Drawing.Vector(384.075F, 208.25F);
            this.rectangle14.Size = new Prodige.Drawing.FSize(114F, 15.5F);
            this.rectangle14.Text = ((string)(StringResources.Get(485842)));
            textAppearance39.Size = 8F;
            this.rectangle14.TextAppearance = textAppearance39;
            // 
            // rectangle15
            // 
            this.rectangle15.Location = new Prodige.Drawing.Vector(384.075F, 278.25F);
            this.rectangle15.Size = new Prodige.Drawing.FSize(116F, 15.5F);
            this.rectangle15.Text = ((string)(StringResources.Get(485880)));
            textAppearance40.Size = 8F;
            this.rectangle15.TextAppearance = textAppearance40;
            // 
            // pointText28
            // 
            this.pointText28.Location = new Prodige.Drawing.Vector(445.075F, 65.62498F);
            this.pointText28.Text = ((string)(StringResources.Get(485918)));
            textAppearance41.Size = 8F;
            this.pointText28.TextAppearance = textAppearance41;
            // 
            // polyline60
            // 
            this.polyline60.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline60.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(350.825F, 163.625F),
            new Prodige.Drawing.Vector(383.575F, 163.625F)});
            this.polyline60.Rotation = 90F;
            this.polyline60.Scaling = new Prodige.Drawing.Scaling(2.358778F, 1F);
            // 
            // polyline61
            // 
            this.polyline61.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline61.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(367.2F, 125.25F),
            new Prodige.Drawing.Vector(385.825F, 125.25F)});
            // 
            // polyline62
            // 
            this.polyline62.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline62.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 237.6786F),
            new Prodige.Drawing.Vector(362.2F, 237.6786F)});
            this.polyline62.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473128)));
            // 
            // polyline63
            // 
            this.polyline63.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline63.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 244.6785F),
            new Prodige.Drawing.Vector(362.2F, 244.6785F)});
            // 
            // pointText29
            // 
            this.pointText29.Location = new Prodige.Drawing.Vector(48F, 354.75F);
            this.pointText29.Text = ((string)(StringResources.Get(409792)));
            textAppearance42.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText29.TextAppearance = textAppearance42;
            // 
            // polyline72
            // 
            this.polyline72.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline72.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(67.32499F, 355F),
            new Prodige.Drawing.Vector(183.325F, 355F)});
            // 
            // rectangle17
            // 
            this.rectangle17.Location = new Prodige.Drawing.Vector(183.325F, 343.25F);
            this.rectangle17.Size = new Prodige.Drawing.FSize(165F, 46F);
            this.rectangle17.Text = ((string)(StringResources.Get(485956)));
            textAppearance43.Size = 8F;
            this.rectangle17.TextAppearance = textAppearance43;
            // 
            // pointText30
            // 
            this.pointText30.Location = new Prodige.Drawing.Vector(48F, 375.75F);
            this.pointText30.Text = ((string)(StringResources.Get(409804)));
            textAppearance44.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText30.TextAppearance = textAppearance44;
            // 
            // polyline73
            // 
            this.polyline73.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline73.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(67.32499F, 376F),
            new Prodige.Drawing.Vector(183.325F, 376F)});
            // 
            // polyline74
            // 
            this.polyline74.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline74.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(208.7F, 395.8438F),
            new Prodige.Drawing.Vector(229.45F, 395.8438F)});
            this.polyline74.Rotation = 90F;
            this.polyline74.Scaling = new Prodige.Drawing.Scaling(0.6957831F, 1F);
            // 
            // pointText31
            // 
            this.pointText31.Location = new Prodige.Drawing.Vector(219.075F, 410.625F);
            this.pointText31.Text = ((string)(StringResources.Get(486072)));
            textAppearance45.Size = 8F;
            this.pointText31.TextAppearance = textAppearance45;
            // 
            // polyline75
            // 
            this.polyline75.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline75.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(298.7F, 395.8438F),
            new Prodige.Drawing.Vector(319.45F, 395.8438F)});
            this.polyline75.Rotation = 90F;
            this.polyline75.Scaling = new Prodige.Drawing.Scaling(0.6957831F, 1F);
            // 
            // pointText32
            // 
            this.pointText32.Location = new Prodige.Drawing.Vector(309.075F, 410.625F);
            this.pointText32.Text = ((string)(StringResources.Get(486088)));
            textAppearance46.Size = 8F;
            this.pointText32.TextAppearance = textAppearance46;
            // 
            // polyline76
            // 
            this.polyline76.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline76.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 355F),
            new Prodige.Drawing.Vector(397.325F, 355F)});
            // 
            // polyline77
            // 
            this.polyline77.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline77.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 376F),
            new Prodige.Drawing.Vector(473.325F, 376F)});
            // 
            // polyline78
            // 
            this.polyline78.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline78.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(354.575F, 344.5F),
            new Prodige.Drawing.Vector(440.075F, 344.5F)});
            this.polyline78.Rotation = 90F;
            this.polyline78.Scaling = new Prodige.Drawing.Scaling(0.2397657F, 1F);
            // 
            // polyline79
            // 
            this.polyline79.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline79.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(430.575F, 355.25F),
            new Prodige.Drawing.Vector(516.075F, 355.25F)});
            this.polyline79.Rotation = 90F;
            this.polyline79.Scaling = new Prodige.Drawing.Scaling(0.491228F, 1F);
            // 
            // polyline64
            // 
            this.polyline64.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline64.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 257.6786F),
            new Prodige.Drawing.Vector(362.2F, 257.6786F)});
            // 
            // polyline65
            // 
            this.polyline65.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline65.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 264.6785F),
            new Prodige.Drawing.Vector(362.2F, 264.6785F)});
            this.polyline65.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473128)));
            // 
            // polyline66
            // 
            this.polyline66.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline66.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 277.6786F),
            new Prodige.Drawing.Vector(362.2F, 277.6786F)});
            this.polyline66.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473128)));
            // 
            // polyline67
            // 
            this.polyline67.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline67.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 284.6785F),
            new Prodige.Drawing.Vector(362.2F, 284.6785F)});
            this.polyline67.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473128)));
            // 
            // polyline68
            // 
            this.polyline68.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline68.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 297.6786F),
            new Prodige.Drawing.Vector(362.2F, 297.6786F)});
            // 
            // polyline69
            // 
            this.polyline69.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline69.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 304.6785F),
            new Prodige.Drawing.Vector(362.2F, 304.6785F)});
            // 
            // polyline70
            // 
            this.polyline70.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline70.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 317.6786F),
            new Prodige.Drawing.Vector(362.2F, 317.6786F)});
            // 
            // polyline71
            // 
            this.polyline71.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline71.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(348.325F, 324.6785F),
            new Prodige.Drawing.Vector(362.2F, 324.6785F)});
            // 
            // pointText33
            // 
            this.pointText33.Location = new Prodige.Drawing.Vector(542F, 314F);
            this.pointText33.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText33.Text = ((string)(StringResources.Get(486104)));
            textAppearance47.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText33.TextAppearance = textAppearance47;
            // 
            // polyline81
            // 
            this.polyline81.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline81.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 314F),
            new Prodige.Drawing.Vector(664F, 314F)});
            this.polyline81.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline80
            // 
            this.polyline80.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline80.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 314F),
            new Prodige.Drawing.Vector(580F, 314F)});
            this.polyline80.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // pointText34
            // 
            this.pointText34.Location = new Prodige.Drawing.Vector(542F, 326F);
            this.pointText34.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText34.Text = ((string)(StringResources.Get(486114)));
            textAppearance48.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText34.TextAppearance = textAppearance48;
            // 
            // polyline82
            // 
            this.polyline82.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline82.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 326F),
            new Prodige.Drawing.Vector(664F, 326F)});
            this.polyline82.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline83
            // 
            this.polyline83.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline83.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 326F),
            new Prodige.Drawing.Vector(580F, 326F)});
            this.polyline83.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // pointText35
            // 
            this.pointText35.Location = new Prodige.Drawing.Vector(542F, 338F);
            this.pointText35.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText35.Text = ((string)(StringResources.Get(486124)));
            textAppearance49.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText35.TextAppearance = textAppearance49;
            // 
            // polyline84
            // 
            this.polyline84.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline84.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 338F),
            new Prodige.Drawing.Vector(664F, 338F)});
            this.polyline84.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline85
            // 
            this.polyline85.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline85.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 338F),
            new Prodige.Drawing.Vector(580F, 338F)});
            this.polyline85.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473128)));
            // 
            // pointText36
            // 
            this.pointText36.Location = new Prodige.Drawing.Vector(542F, 350F);
            this.pointText36.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText36.Text = ((string)(StringResources.Get(486134)));
            textAppearance50.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText36.TextAppearance = textAppearance50;
            // 
            // polyline86
            // 
            this.polyline86.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline86.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 350F),
            new Prodige.Drawing.Vector(664F, 350F)});
            this.polyline86.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline87
            // 
            this.polyline87.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline87.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 350F),
            new Prodige.Drawing.Vector(580F, 350F)});
            this.polyline87.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473128)));
            // 
            // pointText37
            // 
            this.pointText37.Location = new Prodige.Drawing.Vector(542F, 362F);
            this.pointText37.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText37.Text = ((string)(StringResources.Get(486144)));
            textAppearance51.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText37.TextAppearance = textAppearance51;
            // 
            // polyline88
            // 
            this.polyline88.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline88.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 362F),
            new Prodige.Drawing.Vector(664F, 362F)});
            this.polyline88.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline89
            // 
            this.polyline89.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline89.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 362F),
            new Prodige.Drawing.Vector(580F, 362F)});
            this.polyline89.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // pointText38
            // 
            this.pointText38.Location = new Prodige.Drawing.Vector(542F, 374F);
            this.pointText38.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText38.Text = ((string)(StringResources.Get(486154)));
            textAppearance52.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText38.TextAppearance = textAppearance52;
            // 
            // polyline90
            // 
            this.polyline90.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline90.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 374F),
            new Prodige.Drawing.Vector(664F, 374F)});
            this.polyline90.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline91
            // 
            this.polyline91.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline91.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 374F),
            new Prodige.Drawing.Vector(580F, 374F)});
            this.polyline91.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // pointText39
            // 
            this.pointText39.Location = new Prodige.Drawing.Vector(542F, 390F);
            this.pointText39.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText39.Text = ((string)(StringResources.Get(486164)));
            textAppearance53.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText39.TextAppearance = textAppearance53;
            // 
            // polyline92
            // 
            this.polyline92.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline92.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 390F),
            new Prodige.Drawing.Vector(664F, 390F)});
            this.polyline92.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline93
            // 
            this.polyline93.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline93.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 390F),
            new Prodige.Drawing.Vector(580F, 390F)});
            this.polyline93.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473128)));
            // 
            // pointText40
            // 
            this.pointText40.Location = new Prodige.Drawing.Vector(542F, 402F);
            this.pointText40.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText40.Text = ((string)(StringResources.Get(486174)));
            textAppearance54.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText40.TextAppearance = textAppearance54;
            // 
            // polyline94
            // 
            this.polyline94.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline94.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 402F),
            new Prodige.Drawing.Vector(664F, 402F)});
            this.polyline94.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline95
            // 
            this.polyline95.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline95.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 402F),
            new Prodige.Drawing.Vector(580F, 402F)});
            this.polyline95.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473128)));
            // 
            // pointText41
            // 
            this.pointText41.Location = new Prodige.Drawing.Vector(542F, 414F);
            this.pointText41.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText41.Text = ((string)(StringResources.Get(486184)));
            textAppearance55.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText41.TextAppearance = textAppearance55;
            // 
            // polyline96
            // 
            this.polyline96.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline96.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 414F),
            new Prodige.Drawing.Vector(664F, 414F)});
            this.polyline96.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline97
            // 
            this.polyline97.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline97.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 414F),
            new Prodige.Drawing.Vector(580F, 414F)});
            this.polyline97.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // pointText42
            // 
            this.pointText42.Location = new Prodige.Drawing.Vector(542F, 426F);
            this.pointText42.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText42.Text = ((string)(StringResources.Get(486194)));
            textAppearance56.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText42.TextAppearance = textAppearance56;
            // 
            // polyline98
            // 
            this.polyline98.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline98.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 426F),
            new Prodige.Drawing.Vector(664F, 426F)});
            this.polyline98.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline99
            // 
            this.polyline99.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline99.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 426F),
            new Prodige.Drawing.Vector(580F, 426F)});
            this.polyline99.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473128)));
            // 
            // pointText43
            // 
            this.pointText43.Location = new Prodige.Drawing.Vector(542F, 438F);
            this.pointText43.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText43.Text = ((string)(StringResources.Get(486204)));
            textAppearance57.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText43.TextAppearance = textAppearance57;
            // 
            // polyline100
            // 
            this.polyline100.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline100.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 438F),
            new Prodige.Drawing.Vector(664F, 438F)});
            this.polyline100.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline101
            // 
            this.polyline101.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline101.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 438F),
            new Prodige.Drawing.Vector(580F, 438F)});
            this.polyline101.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // pointText44
            // 
            this.pointText44.Location = new Prodige.Drawing.Vector(542F, 450F);
            this.pointText44.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText44.Text = ((string)(StringResources.Get(486214)));
            textAppearance58.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText44.TextAppearance = textAppearance58;
            // 
            // polyline102
            // 
            this.polyline102.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline102.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 450F),
            new Prodige.Drawing.Vector(664F, 450F)});
            this.polyline102.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline103
            // 
            this.polyline103.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline103.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 450F),
            new Prodige.Drawing.Vector(580F, 450F)});
            this.polyline103.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // pointText45
            // 
            this.pointText45.Location = new Prodige.Drawing.Vector(542F, 470F);
            this.pointText45.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText45.Text = ((string)(StringResources.Get(409792)));
            textAppearance59.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText45.TextAppearance = textAppearance59;
            // 
            // polyline104
            // 
            this.polyline104.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline104.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 470F),
            new Prodige.Drawing.Vector(664F, 470F)});
            this.polyline104.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline105
            // 
            this.polyline105.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline105.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 470F),
            new Prodige.Drawing.Vector(580F, 470F)});
            this.polyline105.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // pointText46
            // 
            this.pointText46.Location = new Prodige.Drawing.Vector(542F, 482F);
            this.pointText46.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText46.Text = ((string)(StringResources.Get(409804)));
            textAppearance60.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText46.TextAppearance = textAppearance60;
            // 
            // polyline106
            // 
            this.polyline106.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline106.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 482F),
            new Prodige.Drawing.Vector(664F, 482F)});
            this.polyline106.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // polyline107
            // 
            this.polyline107.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline107.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 482F),
            new Prodige.Drawing.Vector(580F, 482F)});
            this.polyline107.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416178)));
            // 
            // pointText47
            // 
            this.pointText47.Location = new Prodige.Drawing.Vector(542F, 500F);
            this.pointText47.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText47.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473072)));
            this.pointText47.Text = ((string)(StringResources.Get(409778)));
            textAppearance61.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText47.TextAppearance = textAppearance61;
            // 
            // polyline108
            // 
            this.polyline108.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline108.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 500F),
            new Prodige.Drawing.Vector(664F, 500F)});
            this.polyline108.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473072)));
            // 
            // polyline109
            // 
            this.polyline109.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline109.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 500F),
            new Prodige.Drawing.Vector(580F, 500F)});
            this.polyline109.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473072)));
            // 
            // pointText48
            // 
            this.pointText48.Location = new Prodige.Drawing.Vector(542F, 512F);
            this.pointText48.Scaling = new Prodige.Drawing.Scaling(0.6F, 0.6F);
            this.pointText48.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473072)));
            this.pointText48.Text = ((string)(StringResources.Get(409888)));
            textAppearance62.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText48.TextAppearance = textAppearance62;
            // 
            // polyline110
            // 
            this.polyline110.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline110.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(598F, 512F),
            new Prodige.Drawing.Vector(664F, 512F)});
            this.polyline110.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473072)));
            // 
            // polyline111
            // 
            this.polyline111.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline111.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(544F, 512F),
            new Prodige.Drawing.Vector(580F, 512F)});
            this.polyline111.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473072)));
            // 
            // pointText49
            // 
            this.pointText49.Location = new Prodige.Drawing.Vector(898.675F, 413.75F);
            this.pointText49.Text = ((string)(StringResources.Get(409764)));
            textAppearance63.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText49.TextAppearance = textAppearance63;
            // 
            // rectangle18
            // 
            this.rectangle18.Location = new Prodige.Drawing.Vector(770.675F, 401.75F);
            this.rectangle18.Size = new Prodige.Drawing.FSize(54.5F, 26.625F);
            this.rectangle18.Text = ((string)(StringResources.Get(473092)));
            textAppearance64.Size = 6F;
            this.rectangle18.TextAppearance = textAppearance64;
            // 
            // resistor1
            // 
            this.resistor1.Location = new Prodige.Drawing.Vector(216.325F, 75.50937F);
            this.resistor1.Size = new Prodige.Drawing.FSize(24.5F, 7.481132F);
            this.resistor1.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473128)));
            // 
            // pad1
            // 
            this.pad1.Location = new Prodige.Drawing.Vector(56.32499F, 73.24998F);
            this.pad1.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416146)));
            // 
            // wireNode1
            // 
            this.wireNode1.Location = new Prodige.Drawing.Vector(161.825F, 75.74998F);
            // 
            // schottky_diode1
            // 
            this.schottky_diode1.Location = new Prodige.Drawing.Vector(71.43705F, 186.9496F);
            this.schottky_diode1.Rotation = 270F;
            this.schottky_diode1.Scaling = new Prodige.Drawing.Scaling(0.8071429F, 0.807143F);
            this.schottky_diode1.Size = new Prodige.Drawing.FSize(70F, 20.10066F);
            // 
            // schottky_diode2
            // 
            this.schottky_diode2.Location = new Prodige.Drawing.Vector(103.5621F, 186.9496F);
            this.schottky_diode2.Rotation = 270F;
            this.schottky_diode2.Scaling = new Prodige.Drawing.Scaling(0.8071429F, 0.807143F);
            this.schottky_diode2.Size = new Prodige.Drawing.FSize(70F, 20.10066F);
            // 
            // schottky_diode3
            // 
            this.schottky_diode3.Location = new Prodige.Drawing.Vector(131.4371F, 186.9496F);
            this.schottky_diode3.Rotation = 270F;
            this.schottky_diode3.Scaling = new Prodige.Drawing.Scaling(0.8071429F, 0.807143F);
            this.schottky_diode3.Size = new Prodige.Drawing.FSize(70F, 20.10066F);
            // 
            // pad2
            // 
            this.pad2.Location = new Prodige.Drawing.Vector(56.32499F, 235.25F);
            this.pad2.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416146)));
            // 
            // pad3
            // 
            this.pad3.Location = new Prodige.Drawing.Vector(56.32499F, 255.25F);
            this.pad3.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416146)));
            // 
            // pad4
            // 
            this.pad4.Location = new Prodige.Drawing.Vector(56.32499F, 275.25F);
            this.pad4.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416146)));
            // 
            // pad5
            // 
            this.pad5.Location = new Prodige.Drawing.Vector(56.32499F, 295.25F);
            // 
            // pad6
            // 
            this.pad6.Location = new Prodige.Drawing.Vector(56.32499F, 315.25F);
            // 
            // wireNode5
            // 
            this.wireNode5.Location = new Prodige.Drawing.Vector(162.825F, 145.5F);
            // 
            // wireNode6
            // 
            this.wireNode6.Location = new Prodige.Drawing.Vector(134.825F, 145.5F);
            // 
            // schottky_diode4
            // 
            this.schottky_diode4.Location = new Prodige.Drawing.Vector(130.325F, 98.44968F);
            this.schottky_diode4.Rotation = 90F;
            this.schottky_diode4.Scaling = new Prodige.Drawing.Scaling(0.8071429F, 0.807143F);
            this.schottky_diode4.Size = new Prodige.Drawing.FSize(70F, 20.10066F);
            // 
            // pad7
            // 
            this.pad7.Location = new Prodige.Drawing.Vector(56.32499F, 117.75F);
            // 
            // wireNode7
            // 
            this.wireNode7.Location = new Prodige.Drawing.Vector(91.82499F, 119.75F);
            // 
            // comparator1
            // 
            this.comparator1.Location = new Prodige.Drawing.Vector(287.825F, 73.99998F);
            this.comparator1.Size = new Prodige.Drawing.FSize(47F, 26.1111F);
            this.comparator1.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(485426)));
            // 
            // resistor2
            // 
            this.resistor2.Location = new Prodige.Drawing.Vector(237.0751F, 89.86267F);
            this.resistor2.Rotation = 90F;
            this.resistor2.Scaling = new Prodige.Drawing.Scaling(0.866343F, 0.8663463F);
            this.resistor2.Size = new Prodige.Drawing.FSize(24.5F, 7.481132F);
            // 
            // resistor3
            // 
            this.resistor3.Location = new Prodige.Drawing.Vector(255.0751F, 89.86267F);
            this.resistor3.Rotation = 90F;
            this.resistor3.Scaling = new Prodige.Drawing.Scaling(0.866343F, 0.8663463F);
            this.resistor3.Size = new Prodige.Drawing.FSize(24.5F, 7.481132F);
            // 
            // wireNode8
            // 
            this.wireNode8.Location = new Prodige.Drawing.Vector(246.825F, 75.74998F);
            // 
            // wireNode9
            // 
            this.wireNode9.Location = new Prodige.Drawing.Vector(264.825F, 75.74998F);
            // 
            // wireNode10
            // 
            this.wireNode10.Location = new Prodige.Drawing.Vector(246.2F, 143.75F);
            // 
            // resistor4
            // 
            this.resistor4.Location = new Prodige.Drawing.Vector(277.825F, 143.7594F);
            this.resistor4.Size = new Prodige.Drawing.FSize(24.5F, 7.481132F);
            // 
            // comparator2
            // 
            this.comparator2.Location = new Prodige.Drawing.Vector(288.075F, 189.25F);
            this.comparator2.Size = new Prodige.Drawing.FSize(47F, 26.1111F);
            this.comparator2.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416146)));
            // 
            // resistor5
            // 
            this.resistor5.Location = new Prodige.Drawing.Vector(255.0844F, 192.2565F);
            this.resistor5.Rotation = 270F;
            this.resistor5.Scaling = new Prodige.Drawing.Scaling(0.866343F, 0.8663428F);
            this.resistor5.Size = new Prodige.Drawing.FSize(24.5F, 7.481132F);
            // 
            // resistor6
            // 
            this.resistor6.Location = new Prodige.Drawing.Vector(237.0844F, 192.2565F);
            this.resistor6.Rotation = 270F;
            this.resistor6.Scaling = new Prodige.Drawing.Scaling(0.866343F, 0.8663428F);
            this.resistor6.Size = new Prodige.Drawing.FSize(24.5F, 7.481132F);
            // 
            // wireNode11
            // 
            this.wireNode11.Location = new Prodige.Drawing.Vector(263.8344F, 206.75F);
            this.wireNode11.Rotation = 180F;
            // 
            // wireNode12
            // 
            this.wireNode12.Location = new Prodige.Drawing.Vector(245.8344F, 206.75F);
            this.wireNode12.Rotation = 180F;
            // 
            // signal_gnd2
            // 
            this.signal_gnd2.Location = new Prodige.Drawing.Vector(202.575F, 147.25F);
            this.signal_gnd2.Size = new Prodige.Drawing.FSize(13.24106F, 16.625F);
            // 
            // resistor7
            // 
            this.resistor7.Location = new Prodige.Drawing.Vector(207.5844F, 206.5065F);
            this.resistor7.Scaling = new Prodige.Drawing.Scaling(0.866343F, 0.8663428F);
            this.resistor7.Size = new Prodige.Drawing.FSize(24.5F, 7.481132F);
            // 
            // wireNode13
            // 
            this.wireNode13.Location = new Prodige.Drawing.Vector(188.7F, 75.74998F);
            // 
            // gate_or1
            // 
            this.gate_or1.InputsVisible = true;
            this.gate_or1.Location = new Prodige.Drawing.Vector(462.575F, 89.12498F);
            // 
            // gate_xnor1
            // 
            this.gate_xnor1.Location = new Prodige.Drawing.Vector(608.575F, 90.12498F);
            // 
            // gate_and1
            // 
            this.gate_and1.Location = new Prodige.Drawing.Vector(660.325F, 133.375F);
            // 
            // gate_xnor2
            // 
            this.gate_xnor2.Location = new Prodige.Drawing.Vector(556.825F, 28.62498F);
            this.gate_xnor2.Rotation = 180F;
            // 
            // wireNode14
            // 
            this.wireNode14.Location = new Prodige.Drawing.Vector(595.95F, 102.5F);
            // 
            // schottky_diode5
            // 
            this.schottky_diode5.Location = new Prodige.Drawing.Vector(700.3249F, 79.44968F);
            this.schottky_diode5.Rotation = 90F;
            this.schottky_diode5.Scaling = new Prodige.Drawing.Scaling(0.8071429F, 0.807143F);
            this.schottky_diode5.Size = new Prodige.Drawing.FSize(70F, 20.10066F);
            // 
            // wireNode15
            // 
            this.wireNode15.Location = new Prodige.Drawing.Vector(779.1999F, 113.5F);
            // 
            // pad8
            // 
            this.pad8.Location = new Prodige.Drawing.Vector(830.575F, 112F);
            // 
            // signal_gnd1
            // 
            this.signal_gnd1.Location = new Prodige.Drawing.Vector(776.575F, 163.25F);
            this.signal_gnd1.Size = new Prodige.Drawing.FSize(13.24106F, 16.625F);
            // 
            // pad9
            // 
            this.pad9.Location = new Prodige.Drawing.Vector(830.575F, 212F);
            // 
            // pad10
            // 
            this.pad10.Location = new Prodige.Drawing.Vector(830.575F, 282F);
            // 
            // pad11
            // 
            this.pad11.Location = new Prodige.Drawing.Vector(56.32499F, 349.25F);
            // 
            // pad12
            // 
            this.pad12.Location = new Prodige.Drawing.Vector(56.32499F, 370.25F);
            // 
            // triangle1
            // 
            this.triangle1.Location = new Prodige.Drawing.Vector(342.325F, 234.25F);
            this.triangle1.Size = new Prodige.Drawing.FSize(6F, 6.857148F);
            this.triangle1.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(485426)));
            // 
            // triangle2
            // 
            this.triangle2.Location = new Prodige.Drawing.Vector(342.325F, 241.2499F);
            this.triangle2.Size = new Prodige.Drawing.FSize(6F, 6.857148F);
            this.triangle2.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416146)));
            // 
            // triangle3
            // 
            this.triangle3.Location = new Prodige.Drawing.Vector(342.325F, 254.25F);
            this.triangle3.Size = new Prodige.Drawing.FSize(6F, 6.857148F);
            this.triangle3.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416146)));
            // 
            // triangle4
            // 
            this.triangle4.Location = new Prodige.Drawing.Vector(342.325F, 261.2499F);
            this.triangle4.Size = new Prodige.Drawing.FSize(6F, 6.857148F);
            this.triangle4.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(485426)));
            // 
            // triangle5
            // 
            this.triangle5.Location = new Prodige.Drawing.Vector(342.325F, 274.25F);
            this.triangle5.Size = new Prodige.Drawing.FSize(6F, 6.857148F);
            this.triangle5.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(485426)));
            // 
            // triangle6
            // 
            this.triangle6.Location = new Prodige.Drawing.Vector(342.325F, 281.2499F);
            this.triangle6.Size = new Prodige.Drawing.FSize(6F, 6.857148F);
            this.triangle6.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(485426)));
            // 
            // triangle7
            // 
            this.triangle7.Location = new Prodige.Drawing.Vector(342.325F, 294.25F);
            this.triangle7.Size = new Prodige.Drawing.FSize(6F, 6.857148F);
            this.triangle7.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416146)));
            // 
            // triangle8
            // 
            this.triangle8.Location = new Prodige.Drawing.Vector(342.325F, 301.2499F);
            this.triangle8.Size = new Prodige.Drawing.FSize(6F, 6.857148F);
            this.triangle8.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416146)));
            // 
            // triangle9
            // 
            this.triangle9.Location = new Prodige.Drawing.Vector(342.325F, 314.25F);
            this.triangle9.Size = new Prodige.Drawing.FSize(6F, 6.857148F);
            this.triangle9.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416146)));
            // 
            // triangle10
            // 
            this.triangle10.Location = new Prodige.Drawing.Vector(342.325F, 321.2499F);
            this.triangle10.Size = new Prodige.Drawing.FSize(6F, 6.857148F);
            this.triangle10.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(416146)));
            // 
            // warning1
            // 
            linearGradientFill1.EndOpacity = 176F / 255F;
            linearGradientFill1.StartOpacity = 91F / 255F;
            this.warning1.Fill = linearGradientFill1;
            this.warning1.Location = new Prodige.Drawing.Vector(49.82498F, 267.25F);
            this.warning1.Opacity = 0.5F;
            this.warning1.Size = new Prodige.Drawing.FSize(24F, 20.96848F);
            // 
            // warning2
            // 
            linearGradientFill2.EndOpacity = 176F / 255F;
            linearGradientFill2.StartOpacity = 91F / 255F;
            this.warning2.Fill = linearGradientFill2;
            this.warning2.Location = new Prodige.Drawing.Vector(49.82498F, 246.25F);
            this.warning2.Opacity = 0.5F;
            this.warning2.Size = new Prodige.Drawing.FSize(24F, 20.96848F);
            // 
            // warning3
            // 
            linearGradientFill3.EndOpacity = 176F / 255F;
            linearGradientFill3.StartOpacity = 91F / 255F;
            this.warning3.Fill = linearGradientFill3;
            this.warning3.Location = new Prodige.Drawing.Vector(49.82498F, 227.25F);
            this.warning3.Opacity = 0.5F;
            this.warning3.Size = new Prodige.Drawing.FSize(24F, 20.96848F);
            // 
            // warning4
            // 
            linearGradientFill4.EndOpacity = 176F / 255F;
            linearGradientFill4.StartOpacity = 91F / 255F;
            this.warning4.Fill = linearGradientFill4;
            this.warning4.Location = new Prodige.Drawing.Vector(49.82498F, 64.26574F);
            this.warning4.Opacity = 0.5F;
            this.warning4.Size = new Prodige.Drawing.FSize(24F, 20.96848F);
            // 
            // wireNode2
            // 
            this.wireNode2.Location = new Prodige.Drawing.Vector(162.9371F, 237.5F);
            // 
            // wireNode3
            // 
            this.wireNode3.Location = new Prodige.Drawing.Vector(134.8753F, 257.5F);
            // 
            // wireNode4
            // 
            this.wireNode4.Location = new Prodige.Drawing.Vector(102.9371F, 277.5F);
            // 
            // switch1
            // 
            this.switch1.Closed = false;
            this.switch1.IsInteractive = true;
            this.switch1.Location = new Prodige.Drawing.Vector(430.075F, 274.6611F);
            this.switch1.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch2
            // 
            this.switch2.Closed = false;
            this.switch2.IsInteractive = true;
            this.switch2.Location = new Prodige.Drawing.Vector(430.075F, 286.6611F);
            this.switch2.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch3
            // 
            this.switch3.Closed = false;
            this.switch3.IsInteractive = true;
            this.switch3.Location = new Prodige.Drawing.Vector(430.075F, 298.6611F);
            this.switch3.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch4
            // 
            this.switch4.Closed = false;
            this.switch4.IsInteractive = true;
            this.switch4.Location = new Prodige.Drawing.Vector(430.075F, 310.6611F);
            this.switch4.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch5
            // 
            this.switch5.Closed = false;
            this.switch5.IsInteractive = true;
            this.switch5.Location = new Prodige.Drawing.Vector(430.075F, 322.6611F);
            this.switch5.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch6
            // 
            this.switch6.Closed = false;
            this.switch6.IsInteractive = true;
            this.switch6.Location = new Prodige.Drawing.Vector(430.075F, 334.6611F);
            this.switch6.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch7
            // 
            this.switch7.Closed = false;
            this.switch7.IsInteractive = true;
            this.switch7.Location = new Prodige.Drawing.Vector(430.075F, 350.6611F);
            this.switch7.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch8
            // 
            this.switch8.Closed = false;
            this.switch8.IsInteractive = true;
            this.switch8.Location = new Prodige.Drawing.Vector(430.075F, 362.6611F);
            this.switch8.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch9
            // 
            this.switch9.Closed = false;
            this.switch9.IsInteractive = true;
            this.switch9.Location = new Prodige.Drawing.Vector(430.075F, 374.6611F);
            this.switch9.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch10
            // 
            this.switch10.Closed = false;
            this.switch10.IsInteractive = true;
            this.switch10.Location = new Prodige.Drawing.Vector(430.075F, 386.6611F);
            this.switch10.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch11
            // 
            this.switch11.Closed = false;
            this.switch11.IsInteractive = true;
            this.switch11.Location = new Prodige.Drawing.Vector(430.075F, 398.6611F);
            this.switch11.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch12
            // 
            this.switch12.Closed = false;
            this.switch12.IsInteractive = true;
            this.switch12.Location = new Prodige.Drawing.Vector(430.075F, 410.6611F);
            this.switch12.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch13
            // 
            this.switch13.Closed = false;
            this.switch13.IsInteractive = true;
            this.switch13.Location = new Prodige.Drawing.Vector(430.075F, 430.6611F);
            this.switch13.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch14
            // 
            this.switch14.Closed = false;
            this.switch14.IsInteractive = true;
            this.switch14.Location = new Prodige.Drawing.Vector(430.075F, 442.6611F);
            this.switch14.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            // 
            // switch15
            // 
            this.switch15.Closed = false;
            this.switch15.IsInteractive = true;
            this.switch15.Location = new Prodige.Drawing.Vector(430.075F, 460.6611F);
            this.switch15.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            this.switch15.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473072)));
            // 
            // switch16
            // 
            this.switch16.Closed = false;
            this.switch16.IsInteractive = true;
            this.switch16.Location = new Prodige.Drawing.Vector(430.075F, 472.6611F);
            this.switch16.Scaling = new Prodige.Drawing.Scaling(0.1F, 0.1F);
            this.switch16.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(473072)));
            // 
            // gate_or2
            // 
            this.gate_or2.InputsVisible = false;
            this.gate_or2.Location = new Prodige.Drawing.Vector(622F, 304F);
            this.gate_or2.Size = new Prodige.Drawing.FSize(150F, 217.75F);
            // 
            // buttonTest1
            // 
            this.buttonTest1.ButtonText = ((string)(StringResources.Get(486224)));
            this.buttonTest1.Location = new Prodige.Drawing.Vector(6F, 4F);
            this.buttonTest1.NormalOpacity = 1F;
            // 
            // buttonTest2
            // 
            this.buttonTest2.ButtonText = ((string)(StringResources.Get(486264)));
            this.buttonTest2.Location = new Prodige.Drawing.Vector(6F, 4F);
            this.buttonTest2.NormalOpacity = 1F;
            // 
            // buttonTest3
            // 
            this.buttonTest3.ButtonText = ((string)(StringResources.Get(486288)));
            this.buttonTest3.Location = new Prodige.Drawing.Vector(6F, 4F);
            this.buttonTest3.NormalOpacity = 1F;
            // 
            // buttonTest4
            // 
            this.buttonTest4.ButtonText = ((string)(StringResources.Get(486316)));
            this.buttonTest4.Location = new Prodige.Drawing.Vector(6F, 4F);
            this.buttonTest4.NormalOpacity = 1F;
            // 
            // gpioConfig1
            // 
            this.gpioConfig1.Location = new Prodige.Drawing.Vector(86F, 447F);
            this.gpioConfig1.Title = ((string)(StringResources.Get(472944)));
            // 
            // rectangle19
            // 
            this.rectangle19.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle19.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle19.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))));
            this.rectangle19.Location = new Prodige.Drawing.Vector(343.0215F, 530F);
            this.rectangle19.Size = new Prodige.Drawing.FSize(118.9785F, 83F);
            textAppearance65.Size = 6F;
            this.rectangle19.TextAppearance = textAppearance65;
            // 
            // polyline112
            // 
            this.polyline112.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline112.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(459F, 533F),
            new Prodige.Drawing.Vector(416F, 461F)});
            this.polyline112.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(486346)));
            // 
            // rectangle20
            // 
            this.rectangle20.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle20.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle20.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))));
            this.rectangle20.Location = new Prodige.Drawing.Vector(345F, 430F);
            this.rectangle20.Scaling = new Prodige.Drawing.Scaling(0.3186812F, 0.5846154F);
            this.rectangle20.Shearing = 0.5451126F;
            this.rectangle20.Size = new Prodige.Drawing.FSize(143F, 130F);
            // 
            // rectangle21
            // 
            this.rectangle21.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle21.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle21.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))));
            this.rectangle21.Location = new Prodige.Drawing.Vector(341.0107F, 610F);
            this.rectangle21.Scaling = new Prodige.Drawing.Scaling(0.5891719F, 0.9518072F);
            this.rectangle21.Shearing = -0.6190034F;
            this.rectangle21.Size = new Prodige.Drawing.FSize(118.9785F, 83F);
            this.rectangle21.Style = ((Prodige.Drawing.Styles.StyleRef)(StringResources.Get(486370)));
            textAppearance66.Size = 6F;
            this.rectangle21.TextAppearance = textAppearance66;
            // 
            // rectangle22
            // 
            this.rectangle22.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle22.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle22.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192))))));
            this.rectangle22.Location = new Prodige.Drawing.Vector(347.9999F, 584F);
            this.rectangle22.Scaling = new Prodige.Drawing.Scaling(0.3186812F, 0.5846154F);
            this.rectangle22.Shearing = -0.544F;
            this.rectangle22.Size = new Prodige.Drawing.FSize(143F, 130F);
            // 
            // rectangle23
            // 
            this.rectangle23.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle23.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle23.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Gray);
            this.rectangle23.Location = new Prodige.Drawing.Vector(343.0215F, 530F);
            this.rectangle23.Size = new Prodige.Drawing.FSize(118.9785F, 83F);
            textAppearance67.Size = 6F;
            this.rectangle23.TextAppearance = textAppearance67;
            // 
            // obderen2933DashboardPicture1
            // 
            this.obderen2933DashboardPicture1.EnableGradientDisplay = true;
            this.obderen2933DashboardPicture1.Location = new Prodige.Drawing.Vector(861F, 437F);
            this.obderen2933DashboardPicture1.Size = new Prodige.Drawing.FSize(328F, 262F);
            // 
            // Obderen2933ScratchPad
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
                this.rectangle23,
                this.rectangle22,
                this.rectangle21,
                this.rectangle20,
                this.rectangle19,
                this.rectangle13,
                this.rectangle16,
                this.rectangle12,
                this.rectangle7,
                this.resistor1,
                this.pad1,
                this.pointText1,
                this.wireNode1,
                this.polyline1,
                this.schottky_diode1,
                this.schottky_diode2,
                this.schottky_diode3,
                this.pad2,
                this.pointText2,
                this.polyline2,
                this.pad3,
                this.pointText3,
                this.polyline3,
                this.polyline4,
                this.pad4,
                this.pointText4,
                this.polyline5,
                this.polyline6,
                this.polyline7,
                this.pad5,
                this.pointText5,
                this.polyline8,
                this.rectangle1,
                this.polyline9,
                this.polyline10,
                this.polyline11,
                this.rectangle2,
                this.rectangle3,
                this.rectangle4,
                this.pad6,
                this.pointText6,
                this.polyline12,
                this.rectangle5,
                this.rectangle6,
                this.wireNode5,
                this.polyline13,
                this.polyline14,
                this.polyline15,
                this.wireNode6,
                this.polyline16,
                this.polyline17,
                this.polyline18,
                this.schottky_diode4,
                this.polyline19,
                this.pad7,
                this.pointText7,
                this.polyline20,
                this.wireNode7,
                this.polyline21,
                this.comparator1,
                this.pointText8,
                this.polyline22,
                this.resistor2,
                this.polyline23,
                this.resistor3,
                this.ellipse1,
                this.ellipse2,
                this.ellipse3,
                this.ellipse4,
                this.polyline24,
                this.wireNode8,
                this.wireNode9,
                this.polyline25,
                this.polyline26,
                this.pointText9,
                this.wireNode10,
                this.resistor4,
                this.rectangle8,
                this.polyline27,
                this.polyline28,
                this.comparator2,
                this.polyline29,
                this.resistor5,
                this.resistor6,
                this.ellipse5,
                this.ellipse6,
                this.ellipse7,
                this.ellipse8,
                this.wireNode11,
                this.wireNode12,
                this.polyline31,
                this.polyline30,
                this.polyline32,
                this.polyline33,
                this.pointText10,
                this.polyline34,
                this.pointText11,
                this.pointText12,
                this.signal_gnd2,
                this.polyline35,
                this.resistor7,
                this.polyline36,
                this.polyline37,
                this.wireNode13,
                this.polyline38,
                this.polyline39,
                this.pointText13,
                this.gate_or1,
                this.rectangle9,
                this.pointText14,
                this.rectangle10,
                this.rectangle11,
                this.gate_xnor1,
                this.gate_and1,
                this.gate_xnor2,
                this.polyline40,
                this.polyline41,
                this.wireNode14,
                this.polyline42,
                this.polyline43,
                this.pointText15,
                this.pointText16,
                this.polyline44,
                this.polyline45,
                this.schottky_diode5,
                this.polyline46,
                this.wireNode15,
                this.ellipse10,
                this.ellipse9,
                this.polyline47,
                this.polyline48,
                this.polyline49,
                this.polyline50,
                this.pointText17,
                this.polyline51,
                this.polyline52,
                this.pointText18,
                this.polyline53,
                this.pad8,
                this.pointText19,
                this.signal_gnd1,
                this.polyline54,
                this.polyline55,
                this.pad9,
                this.pointText20,
                this.polyline56,
                this.pad10,
                this.pointText21,
                this.pointText22,
                this.pointText23,
                this.pointText24,
                this.pointText25,
                this.pointText26,
                this.pointText27,
                this.polyline57,
                this.polyline58,
                this.polyline59,
                this.rectangle14,
                this.rectangle15,
                this.pointText28,
                this.polyline60,
                this.polyline61,
                this.polyline62,
                this.polyline63,
                this.pad11,
                this.pointText29,
                this.polyline72,
                this.rectangle17,
                this.pad12,
                this.pointText30,
                this.polyline73,
                this.polyline74,
                this.pointText31,
                this.polyline75,
                this.pointText32,
                this.polyline76,
                this.polyline77,
                this.polyline78,
                this.polyline79,
                this.triangle1,
                this.triangle2,
                this.polyline64,
                this.polyline65,
                this.triangle3,
                this.triangle4,
                this.polyline66,
                this.polyline67,
                this.triangle5,
                this.triangle6,
                this.polyline68,
                this.polyline69,
                this.triangle7,
                this.triangle8,
                this.polyline70,
                this.polyline71,
                this.triangle9,
                this.triangle10,
                this.warning1,
                this.warning2,
                this.warning3,
                this.warning4,
                this.wireNode2,
                this.wireNode3,
                this.wireNode4,
                this.pointText33,
                this.polyline81,
                this.switch1,
                this.polyline80,
                this.CMP_Switch,
                this.cmps1,
                this.pointText34,
                this.polyline82,
                this.switch2,
                this.polyline83,
                this.pointText35,
                this.polyline84,
                this.switch3,
                this.polyline85,
                this.pointText36,
                this.polyline86,
                this.switch4,
                this.polyline87,
                this.pointText37,
                this.polyline88,
                this.switch5,
                this.polyline89,
                this.pointText38,
                this.polyline90,
                this.switch6,
                this.polyline91,
                this.pointText39,
                this.polyline92,
                this.switch7,
                this.polyline93,
                this.pointText40,
                this.polyline94,
                this.switch8,
                this.polyline95,
                this.pointText41,
                this.polyline96,
                this.switch9,
                this.polyline97,
                this.pointText42,
                this.polyline98,
                this.switch10,
                this.polyline99,
                this.pointText43,
                this.polyline100,
                this.switch11,
                this.polyline101,
                this.pointText44,
                this.polyline102,
                this.switch12,
                this.polyline103,
                this.pointText45,
                this.polyline104,
                this.switch13,
                this.polyline105,
                this.pointText46,
                this.polyline106,
                this.switch14,
                this.polyline107,
                this.pointText47,
                this.polyline108,
                this.switch15,
                this.polyline109,
                this.pointText48,
                this.polyline110,
                this.switch16,
                this.polyline111,
                this.pointText49,
                this.gate_or2,
                this.rectangle18,
                this.buttonTest1,
                this.buttonTest2,
                this.buttonTest3,
                this.buttonTest4,
                this.gpioConfig1,
                this.polyline112,
                this.obderen2933DashboardPicture1});
            linearGradientFill5.Angle = 360F;
            linearGradientFill5.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            linearGradientFill5.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            hatchFill1.BackgroundColor = System.Drawing.Color.Blue;
            hatchFill1.HatchStyle = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
            stroke5.Width = 2F;
            linearGradientFill6.Angle = 360F;
            linearGradientFill6.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(255)))), ((int)(((byte)(83)))));
            linearGradientFill6.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            hatchFill2.BackgroundColor = System.Drawing.Color.Blue;
            hatchFill2.HatchStyle = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
            hatchFill3.BackgroundColor = System.Drawing.Color.Blue;
            hatchFill3.HatchStyle = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
            stroke6.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.Styles.Add(new Prodige.Drawing.Styles.Style(((string)(StringResources.Get(416118))), null, linearGradientFill5, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(((string)(StringResources.Get(473128))), stroke5, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(((string)(StringResources.Get(416146))), null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))))), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(((string)(StringResources.Get(416178)))));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(((string)(StringResources.Get(416094))), null, linearGradientFill6, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(((string)(StringResources.Get(485426))), new Prodige.Drawing.Styles.Stroke(hatchFill2), hatchFill3, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(((string)(StringResources.Get(473072))), new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Silver), null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(((string)(StringResources.Get(486346))), stroke6, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(((string)(StringResources.Get(486370))), new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(67 / 255f)), new Prodige.Drawing.Styles.SolidFill(48 / 255f), null, null));
            ((System.ComponentModel.ISupportInitialize)(this.resistor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schottky_diode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schottky_diode2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schottky_diode3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schottky_diode4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signal_gnd2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resistor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_or1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_xnor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_and1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_xnor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schottky_diode5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signal_gnd1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pad12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triangle10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warning1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warning2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warning3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warning4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wireNode4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.switch16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gate_or2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTest1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTest2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTest3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTest4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpioConfig1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obderen2933DashboardPicture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
