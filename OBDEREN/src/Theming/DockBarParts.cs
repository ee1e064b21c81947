/*
 * Holds the docking-bar parts as shared ThemePart values, each built once from the private ClassID
 * base plus an offset; background parts take offsets 1 to 4 and sizing-bar parts 5 to 8, both in
 * bottom, right, top, left order.
 */
using System;

namespace Theming
{
    internal class DockBarParts
    {
        private const Int32 ClassID = 4864;

        public static readonly ThemePart BackgroundBottom = new ThemePart(ClassID + 1); // 4865

        public static readonly ThemePart BackgroundRight = new ThemePart(ClassID + 2); // 4866

        public static readonly ThemePart BackgroundTop = new ThemePart(ClassID + 3); // 4867

        public static readonly ThemePart BackgroundLeft = new ThemePart(ClassID + 4); // 4868

        public static readonly ThemePart SizingBarBottom = new ThemePart(ClassID + 5); // 4869

        public static readonly ThemePart SizingBarRight = new ThemePart(ClassID + 6); // 4870

        public static readonly ThemePart SizingBarTop = new ThemePart(ClassID + 7); // 4871

        public static readonly ThemePart SizingBarLeft = new ThemePart(ClassID + 8); // 4872

        /// <summary>
        /// Built from ClassID + 1, the same number passed for BackgroundBottom.
        /// </summary>
        public static readonly ThemePart Empty = new ThemePart(ClassID + 1); // 4865
    }
}
