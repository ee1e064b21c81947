namespace Linear.Common.Updater {

  /// <summary>
  /// An interface for the main view (or any view that needs notifications of dependent program shutdown).
  /// </summary>
  public interface IMainAppControl {
    /// <summary>
    /// Separate calls let a caller hide the view without closing it.
    /// </summary>
    void CloseMe();
    void HideMe();
  }
}
