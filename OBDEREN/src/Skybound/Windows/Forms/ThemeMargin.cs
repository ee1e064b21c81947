/*
 * Theme margin identifiers numbered consecutively from 3601: sizing, content, caption.
 */
namespace Skybound.Windows.Forms {
  internal enum ThemeMargin {
    Sizing = 3601, // 0x00000E11
    Content = 3602, // 0x00000E12
    Caption = 3603, // 0x00000E13
  }
}
