/*
 * SPI bit order choices: MSB is 0, LSB is 1.
 */
namespace TotalPhase {
  public enum BeagleSpiBitorder {
    BG_SPI_BITORDER_MSB,
    BG_SPI_BITORDER_LSB,
  }
}
