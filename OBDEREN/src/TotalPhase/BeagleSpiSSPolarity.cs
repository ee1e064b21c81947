/*
 * SPI slave-select polarity: active low is 0, active high 1.
 */
namespace TotalPhase {
  public enum BeagleSpiSSPolarity {
    BG_SPI_SS_ACTIVE_LOW,
    BG_SPI_SS_ACTIVE_HIGH,
  }
}
