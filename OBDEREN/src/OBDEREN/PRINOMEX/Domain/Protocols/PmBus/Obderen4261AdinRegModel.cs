/*
 * Shows the ADIN reading as a voltage by converting the 16-bit raw value with the ADIN direct-mode
 * coefficients. Unlike the SENSE_E and SOURCE_F models, it uses HexFieldsRegConverter rather than
 * HexFieldsByteRegConverter.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;
  using global::System.ComponentModel;
  using global::System.Runtime.CompilerServices;
  using Linear.Common.Utilities;
  using OBDEREN.PRINOMEX.PropertyStuff;
  using VisualHint.SmartPropertyGrid;


  [TypeConverter(typeof(HexFieldsRegConverter))]
  public class Obderen4261AdinRegModel : RegisterModelBase
  {
      public Obderen4261AdinRegModel(FieldValuePair fvp)
          : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
      {
      }

    #region Public Properties

    /// <summary>
    /// The value is hidden from the grid and recomputed from the pair's current raw value on every
    /// read.
    /// </summary>
    [PropertyDisable]
    [SortedProperty(2)]
    [Browsable(false)]
    public double AdcVoltage => directConvert(_fvp.CurrentValue.RawUShortVal, Coefficients.Obderen4261.ADIN);

    /// <summary>
    /// Formats the converted voltage to three decimals with the pattern ###0.000.
    /// </summary>
    public override string ValueString => string.Format(NumUtil.FormatNum(AdcVoltage, 3, "###0.000", false));
    #endregion Public Properties

    #region Private Methods

    /// <summary>
    /// Splits the coefficient set into m, b, R and the two's-complement flag for the shared
    /// converter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private double directConvert(ushort val, DirectCoefficients coef)
    {
      return CltDirectModeConverter.DirectConvertToFloat(val, coef.M, coef.B, coef.R, coef.TwosComp);
    }
    #endregion Private Methods
  } //Obderen4261AdinRegModel
}
