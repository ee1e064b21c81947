/*
 * Draws a dashboard picture of a two-page power chip and fills it from the chip's PMBus register
 * values. UpdateChipStatus reads the chip bag and each page bag from the page property registry.
 * It decodes the manufacturer pads word and gathers each page's output readings, limits and
 * faults. It then passes the results to SetPadsValues, SetEnergy, SetVoens and SetFaults, which
 * write them onto the designer-built LEDs, readouts, energy meter and fault summary. buildObjects
 * stores the gradient fills that InitializeComponent creates into static fields once, so that
 * updateGradients can switch between gradient and solid fills; a click on the picture shows or
 * hides the energy meter.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
  using System;
  using System.Drawing;
  using System.Collections.Generic;
  using System.ComponentModel;
  using Prodige.Drawing;
  using Prodige.Drawing.Styles;
  using Domain.Protocols;
  using Domain.Protocols.PmBus;
  using PropertyStuff;
  using NPlot;
  
  public class ChipDashboardPictureObderen2972 : Picture, ChipDashboard.IChipDashboardPicture
  {
    #region members
    
    /// <summary>
    /// Each shape has a gradient and a solid pair of fills, filled in by buildObjects. The gradient
    /// entries are the very fill objects the designer assigned, and the solid ones are new
    /// SolidFills derived from them.
    /// </summary>
    private static Fill rect2GradientFill;
    private static Fill rect2SolidFill;
    private static Fill rect1GradientFill;
    private static Fill rect1SolidFill;
    private static Fill logoGradientFill;
    private static Fill logoSolidFill;
    /// <summary>
    /// Set only at the end of buildObjects, so a cast failure there leaves it false and the next
    /// call tries again.
    /// </summary>
    private static bool _objectsBuilt = false;
    private static VoutConverter _voutConvert = new VoutConverter();
    
    /// <summary>
    /// Until EnableGradientDisplay is first set, the shapes keep the gradient fills assigned in
    /// InitializeComponent, whatever this flag holds.
    /// </summary>
    private bool _enableGradientDisplay = false;
    /// <summary>
    /// These four arrays stay null until the first SetVoens call fills them with the designer
    /// controls.
    /// </summary>
    private LEDAndLabel[] _voens;
    private ScaleOnHoverVI[] _viDisplays;
    private PointText[] _pgLabels;
    private VirtualLED[] _pgLeds;
    private bool _energyMeterMode = false;
    
    #endregion
    /// <summary>
    /// ViT is an immutable snapshot of voltage, current and temperature, used here for the input
    /// readings.
    /// </summary>
    public class ViT
    {
      private float _v;
      private float _i;
      private float _t;
      
      public ViT(float v, float i, float t)
      {
        _v = v;
        _i = i;
        _t = t;
      }
      
      public float V { get { return _v; } }
      public float I { get { return _i; } }
      public float T { get { return _t; } }
    }

    public ChipDashboardPictureObderen2972()
    {
      //
      // This call is required by the Windows.Forms Designer.
      //
      InitializeComponent();
    }
    
    /// <summary>
    /// Setting this value swaps fills straight away, and the fills are built on first use.
    /// </summary>
    public bool EnableGradientDisplay
    {
      get { return this._enableGradientDisplay; }

      set
      {
        this._enableGradientDisplay = value;
        // Runs on every set, even with an unchanged value; after the first call buildObjects
        // returns at once, so only the three fill assignments repeat.
        this.updateGradients(); 
      }
    }       
    
    public int SelectedChannel
    {
      // This picture has no channel selection and always reports channel 0.
      get { return 0; }
    }
    
    public void SetFaults(ChipFaultList chipFaults)
    {
      // faultSummaryIndicator1 is created hidden in InitializeComponent, so the list is stored
      // even though nothing may be drawn.
      this.faultSummaryIndicator1.SetFaults(chipFaults);
    }

    public void SetEnergy(double energyMj, double powerWatts)
    {
      // The meter's Joules value is the input divided by 1000, so 2500 shows as 2.5.
      this.picture11.Joules = energyMj/1000;
      this.picture11.Watts = powerWatts;
    }

    public void SetVoens(bool[] voens, string[] names, float[] voltages, float[] currents, float[] temperatures, Voens.ColorGrad[] colors, ViT inputInfo, bool[] pgValues)
    {
      // The designer controls are bound to arrays on the first call only. Index i maps channel i
      // to the LED, the readout and the power-good pair with the same number.
      if (this._voens == null)
      {
        this._voens = new LEDAndLabel[] {this.ledVoen0, this.ledVoen1};
        this._viDisplays = new ScaleOnHoverVI[] {this.lblVI0, lblVI1};
        this._pgLabels = new PointText[] {this.lblPgoState, lblPg1State};
        this._pgLeds = new VirtualLED[] {vledPg0, vledPg1};
      }
      // The four value arrays must be at least as long as voens, and voens may have at most two
      // entries, because only two displays exist.
      for (int i = 0; i < voens.Length; i++)
      {
        this._voens[i].IsLedActive = voens[i];
        this._viDisplays[i].Voltage = voltages[i];
        this._viDisplays[i].Current = currents[i];
        this._viDisplays[i].Temp = temperatures[i];
      }
      // pgValues may have at most two entries.
      for (int i2 = 0; i2 < pgValues.Length; i2++)
      {
        this._pgLabels[i2].Text = pgValues[i2] ? "PG_" : "FLT_";
        this._pgLeds[i2].ActiveColor = (pgValues[i2]) ? Color.Blue : Color.Red;
        // The LED always stays lit, and its colour alone shows the state: blue for power good, red
        // for fault.
        this._pgLeds[i2].IsLedActive = true;
      }

      // The input readings go to their own readout, scaleOnHoverVI1, which is outside the
      // per-channel arrays.
      this.scaleOnHoverVI1.Voltage = inputInfo.V;
      this.scaleOnHoverVI1.Current = inputInfo.I;
      this.scaleOnHoverVI1.Temp = inputInfo.T;
    }
    
    public void SetPadsValues(bool alertBActive, bool powerGood, bool faultb00Active, bool faultb01Active, bool control0Active, bool control1Active, bool control2Active, bool control3Active)
    {
      // Each flag maps straight onto one LED's IsLedActive. Callers pass signals already turned
      // into "lit means active", as UpdateChipStatus does for the inverted pads.
      this.ledAlertB.IsLedActive = alertBActive;
      this.ledFaultB00.IsLedActive = faultb00Active;
      this.ledFaultB01.IsLedActive = faultb01Active;
      this.ledPowerGood.IsLedActive = powerGood;
      this.ledControl0.IsLedActive = control0Active;
      this.ledControl1.IsLedActive = control1Active;
    }
    
    #region Events and methods that forward those events

    public event EventHandler ChannelSelected;
    
    private void voens1_ChannelSelected(object sender, EventArgs e)
    {
      // Re-raises with this picture as sender and empty arguments; when nothing is subscribed,
      // nothing happens.
      if (ChannelSelected != null)
        ChannelSelected(this, new EventArgs());
    }

    public event EventHandler ChipSelected;
    
    /// <summary>
    /// Wired to rectangle1.Click in InitializeComponent, so only clicks on that inner rectangle
    /// raise ChipSelected.
    /// </summary>
    private void rectangle1_Click(object sender, InputEventArgs e)
    {
      if (ChipSelected != null)
        ChipSelected(this, new EventArgs());
    }
    
    #endregion  
    
    public override void OnClick(InputEventArgs args)
    {
      // The base handler runs before the mode flips and the meter's visibility changes.
      base.OnClick (args);
      // Each click flips the mode, so two clicks bring the energy meter back to its earlier
      // visibility.
      this._energyMeterMode = !this._energyMeterMode;
      
      this.updateDisplay();
    }
    
    public void UpdateChipStatus(ChipDashboard.ColorMap colorMap, IChip chip)
    {
      // One registry supplies both the chip-level bag and the per-page bags, so all values on the
      // dashboard come from the same source.
      global::PRINOMEX.PropertyStuff.IPagePropertyRegistry pr = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
      PagePropertyBag ppBag = pr.GetChipBag(chip);
      
      // The pads status is decoded from the whole 16-bit word of the MFR_PADS register's current
      // value.
      Obderen2972MfrStatusPads pads = Obderen2972MfrStatusPads.Create(
        ppBag.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN2972.Name).CurrentValue.WordValue.EntireWord);
      
      // alert_drive, faultb0 and faultb1 are negated, so their LEDs light when the pad bit is
      // clear; for example, alert_drive false makes ledAlertB active.
      this.SetPadsValues(
        !pads.alert_drive, 
        pads.pwrgd_drive, 
        !pads.faultb0,
        !pads.faultb1,
        pads.control0,
        pads.control1,
        pads.pg1,
        pads.pg0);
      
      // Chip-level faults and warnings are added before the page-level ones, which are added
      // inside the loop.
      ChipFaultList cfl = new ChipFaultList(chip);
      cfl.AddChipLevelFaultsBitArray(ppBag.AllChipLevelFaults);
      cfl.AddChipLevelWarnings(ppBag.AllChipLevelWarnings);

      // All seven arrays share the page count as their length, so the same index refers to the
      // same page in each.
      bool[] enables = new bool[chip.DevicePages.Length];
      string[] names = new string[chip.DevicePages.Length];
      float[] voltages = new float[chip.DevicePages.Length];
      float[] currents = new float[chip.DevicePages.Length];
      float[] temperatures = new float[chip.DevicePages.Length];
      bool[] pgv = new bool[chip.DevicePages.Length];
      Voens.ColorGrad[] colors = new Voens.ColorGrad[chip.DevicePages.Length];
      
      int cnt = 0;
      // This step needs at least two device pages, because pgv is sized from chip.DevicePages.
      pgv[0] = pads.pg0;
      pgv[1] = pads.pg1;
      
      // cnt follows the position in DevicePages, so channel i on the dashboard is page i.
      foreach (IDevicePage page in chip.DevicePages)
      {
        // Each page's readings, limits, enable state and faults come from that page's own bag,
        // keyed by PageRef.
        PagePropertyBag proBag = pr.GetPageBag(page.PageRef);
        enables[cnt] = proBag.IsOutputEnabled();
        names[cnt] = page.Name;
        FieldValuePair fvp;
        fvp = proBag.GetFieldValue(CltPmbusCommand.READ_VOUT.Name);
        voltages[cnt] = fvp.FloatVal;
        currents[cnt] = proBag.GetFieldValue(CltPmbusCommand.READ_IOUT.Name).FloatVal;
        temperatures[cnt] = proBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_PAGED.Name).FloatVal;
        int voutExp = fvp.WorkingModes.VoutExponentValue;
        float voltMax = 0f;
        // The limits go in ascending order: max, UV fault, UV warn, command, OV warn, OV fault.
        // colorMap.GetColorGrad reads them by position, so the order must stay as it is.
        float[] extraps = new float[6];
        extraps[0] = voltMax; // max
        extraps[1] = proBag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Name).FloatVal;
        extraps[2] = proBag.GetFieldValue(CltPmbusCommand.VOUT_UV_WARN_LIMIT.Name).FloatVal;
        extraps[3] = proBag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal;
        extraps[4] = proBag.GetFieldValue(CltPmbusCommand.VOUT_OV_WARN_LIMIT.Name).FloatVal;
        extraps[5] = proBag.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Name).FloatVal;
        colors[cnt] = colorMap.GetColorGrad(voltages[cnt], extraps);
        
        eChannelFaults allFaults = proBag.AllPageLevelFaults;
        eChannelFaults allWarns = proBag.AllPageLevelWarnings;
        // The page faults and warnings are appended after the chip-level ones already in cfl.
        cfl.AddPageFaultsAndWarnings(page, allFaults, allWarns);
        ++cnt;
      }
      PagePropertyBag chipBag = pr.GetChipBag(chip);
      // READ_VIN is looked up by its command code, while the other fields are looked up by name.
      float vin = chipBag.GetFieldValue(CltPmbusCommand.READ_VIN.Command).FloatVal;
      float vinTemp = chipBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_2.Name).FloatVal;
      float iin = chipBag.GetFieldValue(CltPmbusCommand.READ_IIN.Name).FloatVal;

      FieldValuePair einFvp = chipBag.GetFieldValue(CltPmbusCommand.MFR_EIN.Name);
      // CltMfrEinConverter turns the MFR_EIN field into millijoules, and SetEnergy then divides by
      // 1000 for the meter.
      double energyMj = CltMfrEinConverter.GetEnergyMJ(einFvp);

      double powerWatts = chipBag.GetFieldValue(CltPmbusCommand.MFR_EIN_WATTS.Name).CurrentValue.EinWattsValue;

      // The energy meter is updated even while it is hidden, so it shows current values when a
      // click makes it visible.
      this.SetEnergy(energyMj, powerWatts);
      // The constructor takes its arguments in V, I, T order, so vin, iin and vinTemp must be
      // passed in that sequence.
      ViT viSum = new ViT(vin, iin, vinTemp);
      this.SetVoens(enables, names, voltages, currents, temperatures, colors, viSum, pgv);
      // The fault list is handed over only after the loop, once it holds both chip-level and
      // page-level entries.
      this.SetFaults(cfl);
    }

    private void updateGradients()
    {
      // Must run first, because on the first call the static fill fields are still null.
      this.buildObjects();
      this.rectangle2.Fill = this._enableGradientDisplay ? rect2GradientFill : rect2SolidFill;
      this.rectangle1.Fill = this._enableGradientDisplay ? rect1GradientFill : rect1SolidFill;
      this.linear_logo1.LogoFill = this._enableGradientDisplay ? logoGradientFill : logoSolidFill;
    }
    
    private void buildObjects()
    {
      // The fills are static and shared by all instances, so they are built only once per process.
      if (_objectsBuilt)
        return;
      
      // Casting the designer fills requires buildObjects to run after InitializeComponent while
      // rectangle2, rectangle1 and linear_logo1 still hold their designer fills. The static guard
      // means only the first instance's fills are captured, and every later instance reuses them.
      PathGradientFill pg1 = (PathGradientFill) rectangle2.Fill;
      rect2GradientFill = pg1;
      // The solid fill keeps only the gradient's StartColor, so the StartOpacity setting is not
      // carried over.
      rect2SolidFill = new SolidFill(pg1.StartColor);
      
      LinearGradientFill lg = (LinearGradientFill) rectangle1.Fill;
      rect1GradientFill = lg;
      rect1SolidFill = new SolidFill(lg.StartColor);
      
      pg1 = (PathGradientFill) this.linear_logo1.LogoFill;
      logoGradientFill = pg1;
      // The logo's solid fill takes the gradient's EndColor, while the two rectangles take their
      // StartColor.
      logoSolidFill = new SolidFill(pg1.EndColor);
      
      _objectsBuilt = true;
    }
    
    /// <summary>
    /// Called only from OnClick, so the meter's visibility changes only when the picture is
    /// clicked.
    /// </summary>
    private void updateDisplay()
    {
      // The meter is hidden by default, because _energyMeterMode starts false.
      this.picture11.Visible = this._energyMeterMode;
    }    

    #region Component Designer generated code

    private Prodige.Drawing.Rectangle rectangle2;
    private Prodige.Drawing.Rectangle rectangle1;
    private Symbols.Linear_logo linear_logo1;
    private LEDAndLabel ledControl0;
    private LEDAndLabel ledControl1;
    private LEDAndLabel ledAlertB;
    private LEDAndLabel ledPowerGood;
    private LEDAndLabel ledFaultB01;
    private LEDAndLabel ledFaultB00;
    private Polyline polyline4;
    private Polyline polyline5;
    private Polyline polyline6;
    private PointText pointText1;
    private FaultSummaryIndicator faultSummaryIndicator1;
    /// <summary>
    /// lblVI0 and lblVI1 are the per-channel readouts at index 0 and 1 of _viDisplays.
    /// </summary>
    private ScaleOnHoverVI lblVI0;
    private ScaleOnHoverVI lblVI1;
    private LEDAndLabel ledVoen0;
    private LEDAndLabel ledVoen1;
    private Prodige.Drawing.Rectangle rectangle3;
    private PointText pointText11;
    private Symbols.Linear_logo linear_logo2;
    private Group group3;
    private ScaleOnHoverVI scaleOnHoverVI1;
    private Polyline polyline3;
    private Polyline polyline7;
    private Polyline polyline8;
    /// <summary>
    /// SetEnergy writes this meter's Joules and Watts, and updateDisplay ties its Visible to
    /// _energyMeterMode. The Joules value set here lasts only until the first SetEnergy call.
    /// </summary>
    private electricity_meter.Picture1 picture11;
    /// <summary>
    /// vledPg0 and vledPg1 start with an empty ActiveColor and unlit; SetVoens gives them a colour
    /// and lights them.
    /// </summary>
    private VirtualLED vledPg0;
    private PointText pointText2;
    private PointText pointText3;
    private VirtualLED vledPg1;
    /// <summary>
    /// lblPgoState and lblPg1State start as "PG_", and SetVoens switches each one between "PG_" and
    /// "FLT_".
    /// </summary>
    private PointText lblPgoState;
    private Polyline polyline1;
    private Polyline polyline2;
    private Polyline polyline9;
    private PointText lblPg1State;

    /// <summary>
    /// Creates every drawn element, sets its geometry and appearance between the BeginInit and
    /// EndInit calls, and adds it to Elements. rectangle2 and linear_logo1.LogoFill get path
    /// gradients here, and rectangle1 gets a linear gradient; buildObjects casts to exactly these
    /// types, so changing them here makes that cast throw.
    /// </summary>
    private void InitializeComponent()
    {
      PathGradientFill pathGradientFill1 = new PathGradientFill(GradientType.Path);
      LinearGradientFill linearGradientFill1 = new LinearGradientFill();
      TextAppearance textAppearance1 = new TextAppearance();
      LinearGradientFill linearGradientFill2 = new LinearGradientFill();
      TextAppearance textAppearance2 = new TextAppearance(Color.FromArgb(109, 255, 255, 255));
      PathGradientFill pathGradientFill2 = new PathGradientFill(GradientType.Path);
      PathGradientFill pathGradientFill3 = new PathGradientFill(GradientType.Path);
      Stroke stroke1 = new Stroke(Color.FromArgb(116, 220, 220, 220));
      PathGradientFill pathGradientFill4 = new PathGradientFill(GradientType.Path);
      PathGradientFill pathGradientFill5 = new PathGradientFill(GradientType.Path);
      Stroke stroke2 = new Stroke(Color.FromArgb(116, 220, 220, 220));
      TextAppearance textAppearance3 = new TextAppearance();
      TextAppearance textAppearance4 = new TextAppearance();
      this.rectangle2 = new Prodige.Drawing.Rectangle();
      this.rectangle1 = new Prodige.Drawing.Rectangle();
      this.polyline4 = new Polyline();
      this.polyline5 = new Polyline();
      this.polyline6 = new Polyline();
      this.pointText1 = new PointText();
      this.rectangle3 = new Prodige.Drawing.Rectangle();
      this.pointText11 = new PointText();
      this.group3 = new Group();
      this.linear_logo2 = new Symbols.Linear_logo();
      this.polyline3 = new Polyline();
      this.polyline7 = new Polyline();
      this.polyline8 = new Polyline();
      this.linear_logo1 = new Symbols.Linear_logo();
      this.ledControl0 = new LEDAndLabel();
      this.ledControl1 = new LEDAndLabel();
      this.ledAlertB = new LEDAndLabel();
      this.ledPowerGood = new LEDAndLabel();
      this.ledFaultB01 = new LEDAndLabel();
      this.ledFaultB00 = new LEDAndLabel();
      this.faultSummaryIndicator1 = new FaultSummaryIndicator();
      this.lblVI1 = new ScaleOnHoverVI();
      this.ledVoen0 = new LEDAndLabel();
      this.ledVoen1 = new LEDAndLabel();
      this.lblVI0 = new ScaleOnHoverVI();
      this.scaleOnHoverVI1 = new ScaleOnHoverVI();
      this.picture11 = new electricity_meter.Picture1();
      this.vledPg0 = new VirtualLED();
      this.pointText2 = new PointText();
      this.pointText3 = new PointText();
      this.vledPg1 = new VirtualLED();
      this.lblPgoState = new PointText();
      this.polyline1 = new Polyline();
      this.polyline2 = new Polyline();
      this.polyline9 = new Polyline();
      this.lblPg1State = new PointText();
      ((ISupportInitialize)(this.linear_logo2)).BeginInit();
      ((ISupportInitialize)(this.linear_logo1)).BeginInit();
      ((ISupportInitialize)(this.ledControl0)).BeginInit();
      ((ISupportInitialize)(this.ledControl1)).BeginInit();
      ((ISupportInitialize)(this.ledAlertB)).BeginInit();
      ((ISupportInitialize)(this.ledPowerGood)).BeginInit();
      ((ISupportInitialize)(this.ledFaultB01)).BeginInit();
      ((ISupportInitialize)(this.ledFaultB00)).BeginInit();
      ((ISupportInitialize)(this.faultSummaryIndicator1)).BeginInit();
      ((ISupportInitialize)(this.lblVI1)).BeginInit();
      ((ISupportInitialize)(this.ledVoen0)).BeginInit();
      ((ISupportInitialize)(this.ledVoen1)).BeginInit();
      ((ISupportInitialize)(this.lblVI0)).BeginInit();
      ((ISupportInitialize)(this.scaleOnHoverVI1)).BeginInit();
      ((ISupportInitialize)(this.picture11)).BeginInit();
      ((ISupportInitialize)(this.vledPg0)).BeginInit();
      ((ISupportInitialize)(this.vledPg1)).BeginInit();
      ((ISupportInitialize)(this)).BeginInit();
      // 
      // rectangle2
      // 
      this.rectangle2.CornerRadii = new Radii(10f);
      pathGradientFill1.BlendFocus = 0f;
      pathGradientFill1.BlendFocusScale = 1f;
      pathGradientFill1.EndColor = Color.FromArgb(139, 128, 0, 0);
      pathGradientFill1.EndOpacity = 0.5450981f;
      pathGradientFill1.FocusPoint = new Vector(0.100706f, 0.2929936f);
      pathGradientFill1.PathType = PathType.Ellipse;
      pathGradientFill1.StartColor = Color.FromArgb(249, 231, 207, 207);
      pathGradientFill1.StartOpacity = 0.9764706f;
      this.rectangle2.Fill = pathGradientFill1;
      this.rectangle2.Location = new Vector(3f, -17f);
      this.rectangle2.Size = new FSize(446f, 284f);
      // 
      // rectangle1
      // 
      linearGradientFill1.EndColor = Color.Gainsboro;
      linearGradientFill1.StartColor = Color.DarkGray;
      this.rectangle1.Fill = linearGradientFill1;
      this.rectangle1.Location = new Vector(87.9879f, 56.86139f);
      this.rectangle1.Size = new FSize(210.2984f, 201.1386f);
      this.rectangle1.Click += new InputEventHandler(this.rectangle1_Click);
      // 
      // polyline4
      // 
      this.polyline4.DrawAction = ShapeDrawAction.Edge;
      this.polyline4.Points.AddRange(new Vector[] {
            new Vector(90.89113f, 52.43069f),
            new Vector(122.8911f, 52.43069f)});
      this.polyline4.Rotation = 90f;
      this.polyline4.Scaling = new Scaling(0.2769184f, 1f);
      // 
      // polyline5
      // 
      this.polyline5.DrawAction = ShapeDrawAction.Edge;
      this.polyline5.Points.AddRange(new Vector[] {
            new Vector(118.0645f, 52.43069f),
            new Vector(150.0645f, 52.43069f)});
      this.polyline5.Rotation = 90f;
      this.polyline5.Scaling = new Scaling(0.2769185f, 1f);
      // 
      // polyline6
      // 
      this.polyline6.DrawAction = ShapeDrawAction.Edge;
      this.polyline6.Points.AddRange(new Vector[] {
            new Vector(138.1492f, 52.43069f),
            new Vector(170.1492f, 52.43069f)});
      this.polyline6.Rotation = 90f;
      this.polyline6.Scaling = new Scaling(0.2769184f, 1f);
      // 
      // pointText1
      // 
      this.pointText1.Location = new Vector(252f, 72.297f);
      this.pointText1.Text = "";
      textAppearance1.FontStyle = FontStyle.Bold;
      this.pointText1.TextAppearance = textAppearance1;
      // 
      // rectangle3
      // 
      linearGradientFill2.Angle = 0f;
      linearGradientFill2.BlendFactors.AddRange(new BlendFactor[] {
            new BlendFactor(0f, 0f),
            new BlendFactor(0.687f, 0.924f),
            new BlendFactor(0.786f, 1f),
            new BlendFactor(1f, 1f)});
      linearGradientFill2.EndColor = Color.FromArgb(0, 64, 64, 64);
      linearGradientFill2.EndOpacity = 0f;
      linearGradientFill2.StartColor = Color.FromArgb(207, 0, 0, 0);
      linearGradientFill2.StartOpacity = 0.8117647f;
      this.rectangle3.Fill = linearGradientFill2;
      this.rectangle3.Location = new Vector(89f, 214f);
      this.rectangle3.Size = new FSize(208f, 45.875f);
      this.rectangle3.Stroke = new Stroke(new SolidFill(0f));
      this.rectangle3.Visible = false;
      // 
      // pointText11
      // 
      this.pointText11.Location = new Vector(255.2039f, 235.5f);
      this.pointText11.Scaling = new Scaling(0.9285715f, 0.9285715f);
      this.pointText11.Text = "";
      textAppearance2.FillVisible = true;
      textAppearance2.FontStyle = FontStyle.Bold;
      textAppearance2.Stroke = new Stroke(new SolidFill(0.2431373f));
      textAppearance2.StrokeVisible = true;
      this.pointText11.TextAppearance = textAppearance2;
      // 
      // group3
      // 
      this.group3.Elements.AddRange(new Element[] {
            this.pointText11,
            this.linear_logo2});
      // 
      // linear_logo2
      // 
      pathGradientFill2.EndColor = Color.White;
      pathGradientFill2.FocusPoint = new Vector(0.4153439f, 0.178344f);
      pathGradientFill2.PathType = PathType.Ellipse;
      pathGradientFill2.StartColor = Color.Black;
      this.linear_logo2.Fill = pathGradientFill2;
      this.linear_logo2.Location = new Vector(214f, 216f);
      pathGradientFill3.EndColor = Color.FromArgb(68, 255, 255, 255);
      pathGradientFill3.EndOpacity = 0.2666667f;
      pathGradientFill3.FocusPoint = new Vector(0.4153439f, 0.178344f);
      pathGradientFill3.PathType = PathType.Ellipse;
      pathGradientFill3.StartColor = Color.FromArgb(68, 0, 0, 0);
      pathGradientFill3.StartOpacity = 0.2666667f;
      this.linear_logo2.LogoFill = pathGradientFill3;
      this.linear_logo2.Size = new FSize(82.40776f, 39f);
      stroke1.Width = 1f;
      this.linear_logo2.Stroke = stroke1;
      // 
      // polyline3
      // 
      this.polyline3.DrawAction = ShapeDrawAction.Edge;
      this.polyline3.Points.AddRange(new Vector[] {
            new Vector(89f, 81f),
            new Vector(48f, 81f),
            new Vector(45f, 81f),
            new Vector(45f, 41f)});
      // 
      // polyline7
      // 
      this.polyline7.DrawAction = ShapeDrawAction.Edge;
      this.polyline7.Points.AddRange(new Vector[] {
            new Vector(79f, 167.7723f),
            new Vector(86.80646f, 167.7723f)});
      // 
      // polyline8
      // 
      this.polyline8.DrawAction = ShapeDrawAction.Edge;
      this.polyline8.Points.AddRange(new Vector[] {
            new Vector(79f, 189.0693f),
            new Vector(86.80646f, 189.0693f)});
      // 
      // linear_logo1
      // 
      pathGradientFill4.EndColor = Color.White;
      pathGradientFill4.FocusPoint = new Vector(0.4153439f, 0.178344f);
      pathGradientFill4.PathType = PathType.Ellipse;
      pathGradientFill4.StartColor = Color.Black;
      this.linear_logo1.Fill = pathGradientFill4;
      this.linear_logo1.Location = new Vector(104.3903f, 120f);
      pathGradientFill5.EndColor = Color.FromArgb(68, 255, 255, 255);
      pathGradientFill5.EndOpacity = 0.2666667f;
      pathGradientFill5.FocusPoint = new Vector(0.4153439f, 0.178344f);
      pathGradientFill5.PathType = PathType.Ellipse;
      pathGradientFill5.StartColor = Color.FromArgb(68, 0, 0, 0);
      pathGradientFill5.StartOpacity = 0.2666667f;
      this.linear_logo1.LogoFill = pathGradientFill5;
      this.linear_logo1.Size = new FSize(177.4936f, 84f);
      stroke2.Width = 1f;
      this.linear_logo1.Stroke = stroke2;
      this.linear_logo1.Visible = false;
      // 
      // ledControl0
      // 
      this.ledControl0.ActiveColor = Color.Lime;
      this.ledControl0.ActiveText = null;
      this.ledControl0.BackgroundRectColor = Color.Gray;
      this.ledControl0.ChangeBackgroundColors = false;
      this.ledControl0.ExpandWhenAround = false;
      this.ledControl0.InactiveText = null;
      this.ledControl0.IsLedActive = false;
      this.ledControl0.Label = "";
      this.ledControl0.Location = new Vector(87.9879f, 159.4901f);
      this.ledControl0.ShowLed = true;
      this.ledControl0.Size = new FSize(154.0121f, 16.12613f);
      this.ledControl0.UseBackgroundRect = false;
      // 
      // ledControl1
      // 
      this.ledControl1.ActiveColor = Color.Lime;
      this.ledControl1.ActiveText = null;
      this.ledControl1.BackgroundRectColor = Color.Gray;
      this.ledControl1.ChangeBackgroundColors = false;
      this.ledControl1.ExpandWhenAround = false;
      this.ledControl1.InactiveText = null;
      this.ledControl1.IsLedActive = false;
      this.ledControl1.Label = "";
      this.ledControl1.Location = new Vector(87.9879f, 180.7871f);
      this.ledControl1.ShowLed = true;
      this.ledControl1.Size = new FSize(154.0121f, 16.12613f);
      this.ledControl1.UseBackgroundRect = false;
      // 
      // ledAlertB
      // 
      this.ledAlertB.ActiveColor = Color.Red;
      this.ledAlertB.ActiveText = null;
      this.ledAlertB.BackgroundRectColor = Color.Gray;
      this.ledAlertB.ChangeBackgroundColors = false;
      this.ledAlertB.ExpandWhenAround = false;
      this.ledAlertB.InactiveText = null;
      this.ledAlertB.IsLedActive = true;
      this.ledAlertB.Label = "";
      this.ledAlertB.Location = new Vector(99.64708f, 156.7201f);
      this.ledAlertB.Rotation = 90f;
      this.ledAlertB.Scaling = new Scaling(12.82215f, 1.944144f);
      this.ledAlertB.ShowLed = true;
      this.ledAlertB.Size = new FSize(16.12987f, 13.74026f);
      this.ledAlertB.UseBackgroundRect = false;
      // 
      // ledPowerGood
      // 
      this.ledPowerGood.ActiveColor = Color.Lime;
      this.ledPowerGood.ActiveText = null;
      this.ledPowerGood.BackgroundRectColor = Color.Gray;
      this.ledPowerGood.ChangeBackgroundColors = false;
      this.ledPowerGood.ExpandWhenAround = false;
      this.ledPowerGood.InactiveText = null;
      this.ledPowerGood.IsLedActive = false;
      this.ledPowerGood.Label = "";
      this.ledPowerGood.Location = new Vector(96.39936f, 154.007f);
      this.ledPowerGood.Rotation = 90f;
      this.ledPowerGood.Scaling = new Scaling(1.106883f, 1.106884f);
      this.ledPowerGood.ShowLed = true;
      this.ledPowerGood.Size = new FSize(190.2013f, 20.77908f);
      this.ledPowerGood.UseBackgroundRect = false;
      // 
      // ledFaultB01
      // 
      this.ledFaultB01.ActiveColor = Color.Red;
      this.ledFaultB01.ActiveText = null;
      this.ledFaultB01.BackgroundRectColor = Color.Gray;
      this.ledFaultB01.ChangeBackgroundColors = false;
      this.ledFaultB01.ExpandWhenAround = false;
      this.ledFaultB01.InactiveText = null;
      this.ledFaultB01.IsLedActive = false;
      this.ledFaultB01.Label = "";
      this.ledFaultB01.Location = new Vector(146.8515f, 115.7201f);
      this.ledFaultB01.Rotation = 90f;
      this.ledFaultB01.Scaling = new Scaling(7.738417f, 1.181452f);
      this.ledFaultB01.ShowLed = true;
      this.ledFaultB01.Size = new FSize(16.12987f, 13.74026f);
      this.ledFaultB01.UseBackgroundRect = false;
      // 
      // ledFaultB00
      // 
      this.ledFaultB00.ActiveColor = Color.Red;
      this.ledFaultB00.ActiveText = null;
      this.ledFaultB00.BackgroundRectColor = Color.Gray;
      this.ledFaultB00.ChangeBackgroundColors = false;
      this.ledFaultB00.ExpandWhenAround = false;
      this.ledFaultB00.InactiveText = null;
      this.ledFaultB00.IsLedActive = false;
      this.ledFaultB00.Label = "";
      this.ledFaultB00.Location = new Vector(126.5366f, 115.7201f);
      this.ledFaultB00.Rotation = 90f;
      this.ledFaultB00.Scaling = new Scaling(7.738415f, 1.181452f);
      this.ledFaultB00.ShowLed = true;
      this.ledFaultB00.Size = new FSize(16.12987f, 13.74026f);
      this.ledFaultB00.UseBackgroundRect = false;
      // 
      // faultSummaryIndicator1
      // 
      this.faultSummaryIndicator1.Location = new Vector(24f, 220f);
      this.faultSummaryIndicator1.Visible = false;
      // 
      // lblVI1
      // 
      this.lblVI1.CenterText = false;
      this.lblVI1.ExpandWhenAround = true;
      this.lblVI1.Label = "";
      this.lblVI1.Location = new Vector(284f, 96f);
      this.lblVI1.ScalingFactor = 1.4f;
      this.lblVI1.ShowI = true;
      this.lblVI1.ShowT = true;
      this.lblVI1.ShowV = true;
      this.lblVI1.Size = new FSize(159.9143f, 87f);
      this.lblVI1.VoltageUnitName = "";
      // 
      // ledVoen0
      // 
      this.ledVoen0.ActiveColor = Color.Lime;
      this.ledVoen0.ActiveText = null;
      this.ledVoen0.BackgroundRectColor = Color.Gray;
      this.ledVoen0.ChangeBackgroundColors = false;
      this.ledVoen0.ExpandWhenAround = false;
      this.ledVoen0.InactiveText = null;
      this.ledVoen0.IsLedActive = false;
      this.ledVoen0.Label = "";
      this.ledVoen0.Location = new Vector(228f, 84.99998f);
      this.ledVoen0.ShowLed = true;
      this.ledVoen0.Size = new FSize(154.0121f, 16.12613f);
      this.ledVoen0.UseBackgroundRect = false;
      // 
      // ledVoen1
      // 
      this.ledVoen1.ActiveColor = Color.Lime;
      this.ledVoen1.ActiveText = null;
      this.ledVoen1.BackgroundRectColor = Color.Gray;
      this.ledVoen1.ChangeBackgroundColors = false;
      this.ledVoen1.ExpandWhenAround = false;
      this.ledVoen1.InactiveText = null;
      this.ledVoen1.IsLedActive = false;
      this.ledVoen1.Label = "";
      this.ledVoen1.Location = new Vector(228f, 122f);
      this.ledVoen1.ShowLed = true;
      this.ledVoen1.Size = new FSize(154.0121f, 16.12613f);
      this.ledVoen1.UseBackgroundRect = false;
      // 
      // lblVI0
      // 
      this.lblVI0.CenterText = false;
      this.lblVI0.ExpandWhenAround = true;
      this.lblVI0.Label = "";
      this.lblVI0.Location = new Vector(285f, 59f);
      this.lblVI0.ScalingFactor = 1.4f;
      this.lblVI0.ShowI = true;
      this.lblVI0.ShowT = true;
      this.lblVI0.ShowV = true;
      this.lblVI0.Size = new FSize(159.9143f, 87f);
      this.lblVI0.VoltageUnitName = "";
      // 
      // scaleOnHoverVI1
      // 
      this.scaleOnHoverVI1.CenterText = false;
      this.scaleOnHoverVI1.ExpandWhenAround = true;
      this.scaleOnHoverVI1.Label = "";
      this.scaleOnHoverVI1.Location = new Vector(16f, -1f);
      this.scaleOnHoverVI1.ScalingFactor = 1.3f;
      this.scaleOnHoverVI1.ShowI = true;
      this.scaleOnHoverVI1.ShowT = true;
      this.scaleOnHoverVI1.ShowV = true;
      this.scaleOnHoverVI1.Size = new FSize(152.5619f, 83f);
      this.scaleOnHoverVI1.VoltageUnitName = "";
      // 
      // picture11
      // 
      this.picture11.ExpandWhenAround = true;
      this.picture11.Joules = 6884.568123362556;
      this.picture11.Location = new Vector(140.7931f, 191.1221f);
      this.picture11.ScalingFactor = 3f;
      this.picture11.Size = new FSize(90.20691f, 79.87787f);
      this.picture11.TransformationReference = new TransformationReference(TransformationReferenceType.Custom, 0.5f, 0.9f);
      this.picture11.Watts = 0d;
      // 
      // vledPg0
      // 
      this.vledPg0.ActiveColor = Color.Empty;
      this.vledPg0.IsLedActive = false;
      this.vledPg0.Location = new Vector(281f, 183f);
      this.vledPg0.Size = new FSize(15f, 17f);
      // 
      // pointText2
      // 
      this.pointText2.Location = new Vector(264f, 192.297f);
      this.pointText2.Scaling = new Scaling(0.8f, 0.8f);
      this.pointText2.Text = "";
      textAppearance3.FontStyle = FontStyle.Bold;
      this.pointText2.TextAppearance = textAppearance3;
      // 
      // pointText3
      // 
      this.pointText3.Location = new Vector(264f, 212.297f);
      this.pointText3.Scaling = new Scaling(0.8f, 0.8f);
      this.pointText3.Text = "";
      textAppearance4.FontStyle = FontStyle.Bold;
      this.pointText3.TextAppearance = textAppearance4;
      // 
      // vledPg1
      // 
      this.vledPg1.ActiveColor = Color.Empty;
      this.vledPg1.IsLedActive = false;
      this.vledPg1.Location = new Vector(281f, 202f);
      this.vledPg1.Size = new FSize(15f, 17f);
      // 
      // lblPgoState
      // 
      this.lblPgoState.Location = new Vector(317f, 192.297f);
      this.lblPgoState.Scaling = new Scaling(0.7f, 0.7f);
      this.lblPgoState.Text = "PG_";
      // 
      // polyline1
      // 
      this.polyline1.DrawAction = ShapeDrawAction.Edge;
      this.polyline1.Points.AddRange(new Vector[] {
            new Vector(79f, 167.7723f),
            new Vector(86.80646f, 167.7723f)});
      // 
      // polyline2
      // 
      this.polyline2.DrawAction = ShapeDrawAction.Edge;
      this.polyline2.Points.AddRange(new Vector[] {
            new Vector(297f, 190.7723f),
            new Vector(304.8065f, 190.7723f)});
      // 
      // polyline9
      // 
      this.polyline9.DrawAction = ShapeDrawAction.Edge;
      this.polyline9.Points.AddRange(new Vector[] {
            new Vector(297f, 210.7723f),
            new Vector(304.8065f, 210.7723f)});
      // 
      // lblPg1State
      // 
      this.lblPg1State.Location = new Vector(317f, 211.297f);
      this.lblPg1State.Scaling = new Scaling(0.7f, 0.7f);
      this.lblPg1State.Text = "PG_";
      // 
      // ChipDashboardPictureObderen2972
      // 
      this.Elements.AddRange(new Element[] {
            this.rectangle2,
            this.rectangle1,
            this.rectangle3,
            this.linear_logo1,
            this.ledControl0,
            this.ledControl1,
            this.ledAlertB,
            this.ledPowerGood,
            this.ledFaultB01,
            this.ledFaultB00,
            this.polyline4,
            this.polyline5,
            this.polyline6,
            this.pointText1,
            this.faultSummaryIndicator1,
            this.lblVI1,
            this.ledVoen0,
            this.ledVoen1,
            this.group3,
            this.polyline3,
            this.scaleOnHoverVI1,
            this.lblPgoState,
            this.polyline7,
            this.polyline8,
            this.picture11,
            this.vledPg0,
            this.pointText2,
            this.pointText3,
            this.vledPg1,
            this.lblVI0,
            this.polyline1,
            this.polyline2,
            this.polyline9,
            this.lblPg1State});
      ((ISupportInitialize)(this.linear_logo2)).EndInit();
      ((ISupportInitialize)(this.linear_logo1)).EndInit();
      ((ISupportInitialize)(this.ledControl0)).EndInit();
      ((ISupportInitialize)(this.ledControl1)).EndInit();
      ((ISupportInitialize)(this.ledAlertB)).EndInit();
      ((ISupportInitialize)(this.ledPowerGood)).EndInit();
      ((ISupportInitialize)(this.ledFaultB01)).EndInit();
      ((ISupportInitialize)(this.ledFaultB00)).EndInit();
      ((ISupportInitialize)(this.faultSummaryIndicator1)).EndInit();
      ((ISupportInitialize)(this.lblVI1)).EndInit();
      ((ISupportInitialize)(this.ledVoen0)).EndInit();
      ((ISupportInitialize)(this.ledVoen1)).EndInit();
      ((ISupportInitialize)(this.lblVI0)).EndInit();
      ((ISupportInitialize)(this.scaleOnHoverVI1)).EndInit();
      ((ISupportInitialize)(this.picture11)).EndInit();
      ((ISupportInitialize)(this.vledPg0)).EndInit();
      ((ISupportInitialize)(this.vledPg1)).EndInit();
      ((ISupportInitialize)(this)).EndInit();
    }

    #endregion
  }

}
