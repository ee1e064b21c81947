/*
 * Shows an 8-bit over-temperature limit field as a Celsius string and converts typed text back
 * into the raw code.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
  [TypeConverter(typeof (HexFieldsRegConverter))]
  public class LT4201OT2LimitRegModel : RegisterModelLongFieldsBase {
      public LT4201OT2LimitRegModel(FieldValuePair fvp)
          : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
      {
      }

    #region Field Definitions
    static FieldDefLong[] _FieldDefLongs;

    static FieldDefLong[] calcFields() {
      _FieldDefLongs = new[] { _temperature };
      return _FieldDefLongs;
    }

    static readonly FieldDefLong _temperature = new FieldDefLong(7, 8);
    #endregion Field Definitions
    #region Property Definitions: Fields

    [PropertyHide]
    [SortedProperty(1)]
    public string TEMPERATURE_LIMIT {
      // Computes the raw code times 2, minus 273. For example, raw 200 gives 400 − 273 = 127 °C.
      get {
        var convRes = 2d;
        var convOffset = 273;

        return ((_temperature.GetValue(dataValue) * convRes) - convOffset).ToString("F0") + " °C";
      }
      // Inverts the getter: "127 °C" gives (127 + 273) / 2 = 200. Text with no parsable number
      // leaves the field unchanged.
      set {
        double v;
        if (double.TryParse(getNumericSubstring(value), out v)) {
          var d = (v + 273) / 2;
          var b = _temperature.GetValidBitValue(d);
          _temperature.SetValue(dataValue,b);
        }
      }
    }
    #region Overrides
    /// <summary>
    /// Applies the same conversion as the setter but returns the raw code without touching
    /// dataValue, or returns null when no number parses.
    /// </summary>
    public override ushort? ParseFrom(string strVal) {
      double v;
      if (double.TryParse(getNumericSubstring(strVal), out v)) {
        var b = (v + 273) / 2;
        return (ushort)_temperature.GetValidBitValue(b);
      }
      return null;
    }
    /// <summary>
    /// Appends ULongVal in parentheses after the Celsius text.
    /// </summary>
    public override string ToString() {
      return TEMPERATURE_LIMIT + string.Format(" (0x{0})", ULongVal);
    }
    #endregion Overrides
    #endregion Property Definitions
  }
}
