/*
 * Shows one 16-bit reading that has no bit fields as a voltage. The raw value is converted on each
 * read with the SOURCE_F direct-mode coefficients, and the display text is formatted from that
 * result.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;
  using global::System.ComponentModel;
  using global::System.Runtime.CompilerServices;
  using Linear.Common.Utilities;
  using OBDEREN.PRINOMEX.PropertyStuff;
  using VisualHint.SmartPropertyGrid;


  [TypeConverter(typeof(HexFieldsByteRegConverter))]
  public class Obderen4260SourceFRegModel : RegisterModelBase
  {
      public Obderen4260SourceFRegModel(FieldValuePair fvp)
          : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
      {
      }

    #region Public Properties

    /// <summary>
    /// This property is hidden from the grid by Browsable(false) and is recomputed from the pair's
    /// current raw value every time it is read.
    /// </summary>
    [PropertyDisable]
    [SortedProperty(2)]
    [Browsable(false)]
    public double AdcVoltage => directConvert(_fvp.CurrentValue.RawUShortVal, Coefficients.Obderen4260.SOURCE_F);

    /// <summary>
    /// The text is the converted voltage to three decimals, using the pattern ###0.000.
    /// </summary>
    public override string ValueString => string.Format(NumUtil.FormatNum(AdcVoltage, 3, "###0.000", false));
    #endregion Public Properties

    #region Private Methods

    /// <summary>
    /// Hands the converter the coefficient set's m, b and R values and its two's-complement flag,
    /// passed as separate arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private double directConvert(ushort val, DirectCoefficients coef)
    {
      return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
    }
    #endregion Private Methods
  } //Obderen4260SourceFRegModel
}
