/*
 * Theme size kinds, implicitly numbered 0 to 2: minimum, true, draw.
 */
namespace Skybound.Windows.Forms {
  internal enum ThemeSizeType {
    Minimum,
    True,
    Draw,
  }
}
