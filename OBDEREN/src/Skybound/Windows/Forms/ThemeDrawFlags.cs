/*
 * Theme drawing flags; each value is a distinct power of two.
 */
namespace Skybound.Windows.Forms {
  internal enum ThemeDrawFlags {
    DrawSolid = 2,
    OmitBorder = 4,
    OmitContent = 8,
    MirrorDC = 32, // 0x00000020
    UseDCOrigin = 64, // 0x00000040
  }
}
