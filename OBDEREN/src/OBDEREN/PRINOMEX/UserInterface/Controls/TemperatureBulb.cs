using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
     public partial class TemperatureBulb : Picture
     {
          /// <summary>
          /// Minimum scale value.
          /// </summary>
          private float _minValue;
          /// <summary>
          /// Maximum scale value.
          /// </summary>
          private float _maxValue;
          /// <summary>
          /// Holds currently used value of property Value
          /// </summary>
          private float _value;
          /// <summary>
          /// Holds colormap used to draw gauge
          /// </summary>
          private ColorMap _colormap = new ColorMap();

          /// <summary>
          /// Starts as Lime to match the designer colour of the bulb, so Color is right before any
          /// value arrives.
          /// </summary>
          private Color _activeBulbColor = Color.Lime;

          /// <summary>
          /// Band colored in red colors.
          /// </summary>
          private ColoredBand _overFault = new ColoredBand(1.2f, float.MaxValue, Color.Red);

          /// <summary>
          /// Band colored in gold colors.
          /// </summary>
          private ColoredBand _overWarn = new ColoredBand(1.1f, 1.2f, Color.Gold);

          /// <summary>
          /// Band colored in green colors.
          /// </summary>
          private ColoredBand _goodRange = new ColoredBand(0.9f, 1.1f, Color.Green);

          /// <summary>
          /// Band colored in blue colors.
          /// </summary>
          private ColoredBand _underWarn = new ColoredBand(0.8f, 0.9f, Color.Blue);

          /// <summary>
          /// Band colored in purple colors.
          /// </summary>
          private ColoredBand _underFault = new ColoredBand(float.MinValue, 0.8f, Color.Purple);

          /// <summary>
          /// Null until assigned; while null, Value updates store the number but never recolour.
          /// </summary>
          private OBDEREN.PRINOMEX.UserInterface.Controls.Gauge.Limits _limits;

          public TemperatureBulb()
          {
               InitializeComponent();
          }

          [
                   TypeConverter(typeof(ExpandableObjectConverter))
          ]
          public ColoredBand OverWarn
          {
               get { return _overWarn; }
               set { _overWarn = value; }
          }


          [
              TypeConverter(typeof(ExpandableObjectConverter))
          ]
          public ColoredBand OverFault
          {
               get { return _overFault; }
               set { _overFault = value; }
          }

          [
              TypeConverter(typeof(ExpandableObjectConverter))
          ]
          public ColoredBand GoodRange
          {
               get { return _goodRange; }
               set { _goodRange = value; }
          }

          [
           TypeConverter(typeof(ExpandableObjectConverter))
          ]
          public ColoredBand UnderWarn
          {
               get { return _underWarn; }
               set { _underWarn = value; }
          }

          [
           TypeConverter(typeof(ExpandableObjectConverter))
          ]
          public ColoredBand UnderFault
          {
               get { return _underFault; }
               set { _underFault = value; }
          }

          /// <summary>
          /// Hidden from designer serialization, so limits must be assigned in code at run time.
          /// </summary>
          [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
          public OBDEREN.PRINOMEX.UserInterface.Controls.Gauge.Limits Limits
          {
               get { return this._limits; }
               set { this._limits = value; }
          }

          /// <summary>
          /// Current value represented by control.
          /// </summary >
          public float Value
          {
               get { return _value; }
               // The colour is recomputed on every set, even when the value is unchanged.
               set
               {
                    _value = value;
                    updateColor();
               }
          }

          /// <summary>
          /// Read-only; it changes only through Value or Limits being in place when Value is set.
          /// </summary>
          public System.Drawing.Color Color
          {
               get { return _activeBulbColor; }
          }

          /// <summary>
          /// Does nothing until Limits is set, so values assigned before that leave the bulb at its
          /// last colour (Lime at start-up) and are not replayed when Limits arrives.
          /// </summary>
          private void updateColor()
          {
               if (_limits == null)
                    return;

               // ColorMap picks the colour from the value and the limits; the five ColoredBand
               // properties are not read here, so editing them does not change the drawn colour.
               Color _bulbColor = _colormap.GetColor(_value, _limits);

               // Cached so the Color property reports what the drawing shows without recomputing
               // the map.
               _activeBulbColor = _bulbColor;

               // Set the Colors in the Drawing
               var lineGradient = lineTempLevel.Fill as LinearGradientFill;
               lineGradient.StartColor = _bulbColor;
               var arcLineGradient = arc1.Fill as PathGradientFill;
               arcLineGradient.EndColor = _bulbColor;
          }
     }

     /// <summary>
     /// Expandable so each band's ends and colour can be edited in place in the property grid.
     /// </summary>
     [DefaultProperty("BandColor"), TypeConverter(typeof(ExpandableObjectConverter))]
     public class ColoredBand
     {
          /// <summary>
          /// Holds currently used value of property LowEndInclusive
          /// </summary>
          private float _lowEndInclusive;
          /// <summary>
          /// Holds currently used value of property HighEndInclusive
          /// </summary>
          private float _highEndInclusive = 1;
          /// <summary>
          /// Holds currently used value of property BandColor
          /// </summary>
          private Color _bandColor = Color.White;

          /// <summary>
          /// Create ColoredBand with default settings
          /// </summary>
          public ColoredBand()
          {
          }

          /// <summary>
          /// Create ColoredBand from given settings.
          /// </summary>
          /// <param name="lowEndInclusive">Low end of band. It is an inclusive edge.</param >
          /// <param name="highEndInclusive">High end of band. It is an inclusive edge.</param >
          /// <param name="bandColor">Band color.</param >
          public ColoredBand(float lowEndInclusive, float highEndInclusive, Color bandColor)
          {
               _lowEndInclusive = lowEndInclusive;
               _highEndInclusive = highEndInclusive;
               _bandColor = bandColor;
          }

          /// <summary>
          /// Represents low end of band.
          /// </summary>
          [DefaultValue(0f)]
          public float LowEndInclusive
          {
               get { return _lowEndInclusive; }
               set { _lowEndInclusive = value; }
          }

          /// <summary>
          /// Gets or sets high end of band. It is an inclusive edge. 
          /// </summary>
          /// <value>High end of band. </value>
          [DefaultValue(1f)]
          public float HighEndInclusive
          {
               get { return _highEndInclusive; }
               set { _highEndInclusive = value; }
          }

          /// <summary>
          /// Gets or sets the color of band.
          /// </summary>
          /// <value> Band color. </value>
          public Color BandColor
          {
               get { return _bandColor; }
               set { _bandColor = value; }
          }
     }
}
