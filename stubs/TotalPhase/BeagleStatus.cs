// Stand-in for the status codes of Total Phase's Beagle binding (see BeagleApi.cs in this folder).
namespace TotalPhase {
  /// <summary>
  /// Status codes of the Beagle calls: 0 is success, errors are negative. CltBeagle reads -2 as a firmware
  /// loading issue.
  /// </summary>
  public enum BeagleStatus {
    BG_OK = 0,
    BG_UNABLE_TO_OPEN = -1,
    BG_UNABLE_TO_LOAD_FIRMWARE = -2,
    BG_INVALID_HANDLE = -3,
  }
}
