namespace Skybound.Windows.Forms {
  /// <summary>
  /// Fixed metric identifiers. Each member's value, not its name, is what gets passed on.
  /// </summary>
  internal enum ThemeMetric {
    BorderSize = 2403, // 0x00000963
    ProgressChunkSize = 2411, // 0x0000096B
    ProgressSpaceSize = 2412, // 0x0000096C
    TextBorderSize = 2414, // 0x0000096E
    AlphaThreshold = 2415, // 0x0000096F
    Width = 2416, // 0x00000970
    Height = 2417, // 0x00000971
  }
}
