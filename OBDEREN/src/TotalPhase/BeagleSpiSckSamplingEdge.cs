/*
 * SPI clock sampling edge choices: rising is 0, falling is 1.
 */
namespace TotalPhase {
  public enum BeagleSpiSckSamplingEdge {
    BG_SPI_SCK_SAMPLING_EDGE_RISING,
    BG_SPI_SCK_SAMPLING_EDGE_FALLING,
  }
}
