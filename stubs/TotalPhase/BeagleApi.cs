// Stand-in for the calls of Total Phase's Beagle protocol analyzer binding (TotalPhase.BeagleApi, which hands on
// to the Beagle USB driver beagle.dll). The binding's enums are in the first commit (OBDEREN/src/TotalPhase/,
// built here beside this file); its API class is not, and there is no Beagle driver here. So it behaves like the
// driver with no analyzer plugged in: no device is found, an open fails, and calls on a handle that was never
// opened return an error code.
namespace TotalPhase
{
  public static class BeagleApi
  {
    private const int NoHandle = (int)BeagleStatus.BG_INVALID_HANDLE;

    public static int bg_find_devices_ext(int numDevices, ushort[] devices, int numIds, uint[] uniqueIds)
    {
      return 0;
    }

    public static int bg_open(int port)
    {
      return (int)BeagleStatus.BG_UNABLE_TO_OPEN;
    }

    public static int bg_close(int beagle)
    {
      return NoHandle;
    }

    public static string bg_status_string(int status)
    {
      return ((BeagleStatus)status).ToString();
    }

    /// <summary>Timing entries for a packet of the given size: one per bit, with the I2C acknowledge bit.</summary>
    public static int bg_bit_timing_size(BeagleProtocol protocol, int numDataBytes)
    {
      return numDataBytes * (protocol == BeagleProtocol.BG_PROTOCOL_I2C ? 9 : 8);
    }

    public static int bg_samplerate(int beagle, int samplerateKhz)
    {
      return NoHandle;
    }

    public static int bg_timeout(int beagle, uint timeoutMs)
    {
      return NoHandle;
    }

    public static int bg_latency(int beagle, uint latencyMs)
    {
      return NoHandle;
    }

    public static int bg_host_ifce_speed(int beagle)
    {
      return NoHandle;
    }

    public static int bg_host_buffer_size(int beagle, int numBytes)
    {
      return NoHandle;
    }

    public static int bg_host_buffer_free(int beagle)
    {
      return NoHandle;
    }

    public static int bg_host_buffer_used(int beagle)
    {
      return NoHandle;
    }

    public static int bg_i2c_pullup(int beagle, byte pullupFlag)
    {
      return NoHandle;
    }

    public static int bg_target_power(int beagle, byte powerFlag)
    {
      return NoHandle;
    }

    public static int bg_spi_configure(int beagle, BeagleSpiSSPolarity ssPolarity, BeagleSpiSckSamplingEdge sckSamplingEdge, BeagleSpiBitorder bitorder)
    {
      return NoHandle;
    }

    public static int bg_enable(int beagle, BeagleProtocol protocol)
    {
      return NoHandle;
    }

    public static int bg_disable(int beagle)
    {
      return NoHandle;
    }

    public static int bg_i2c_read_bit_timing(int beagle, ref uint status, ref ulong timeSop, ref ulong timeDuration,
      ref uint timeDataOffset, int maxBytes, ushort[] data, int maxTiming, uint[] bitTiming)
    {
      return NoHandle;
    }

    public static int bg_spi_read_bit_timing(int beagle, ref uint status, ref ulong timeSop, ref ulong timeDuration,
      ref uint timeDataOffset, int mosiMaxBytes, byte[] dataMosi, int misoMaxBytes, byte[] dataMiso, int maxTiming, uint[] bitTiming)
    {
      return NoHandle;
    }
  }
}
