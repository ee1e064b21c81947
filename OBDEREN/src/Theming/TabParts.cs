/*
 * Holds the tab-control parts as shared ThemePart values, each built once from the private ClassID
 * base plus offsets 1 to 10, alongside plain Int32 codes for an item's states.
 */
using System;

namespace Theming
{
    internal class TabParts
    {
        private const Int32 ClassID = 4352;

        /// <summary>
        /// Offsets 1 to 4 give Item in plain, left-edge, right-edge and both-edge forms; offsets 5
        /// to 8 repeat that order for TopTabItem.
        /// </summary>
        public static readonly ThemePart Item = new ThemePart(ClassID + 1); // 4353

        public static readonly ThemePart ItemLeftEdge = new ThemePart(ClassID + 2); // 4354

        public static readonly ThemePart ItemRightEdge = new ThemePart(ClassID + 3); // 4355

        public static readonly ThemePart ItemBothEdge = new ThemePart(ClassID + 4); // 4356

        public static readonly ThemePart TopTabItem = new ThemePart(ClassID + 5); // 4357

        public static readonly ThemePart TopTabItemLeftEdge = new ThemePart(ClassID + 6); // 4358

        public static readonly ThemePart TopTabItemRightEdge = new ThemePart(ClassID + 7); // 4359

        public static readonly ThemePart TopTabItemBothEdge = new ThemePart(ClassID + 8); // 4360

        public static readonly ThemePart Pane = new ThemePart(ClassID + 9); // 4361

        public static readonly ThemePart Body = new ThemePart(ClassID + 10); // 4362

        /// <summary>
        /// State codes are plain integers rather than ThemePart values and run from 1 to 5, with no
        /// zero code defined here.
        /// </summary>
        public const Int32 ItemNormal = 1;

        public const Int32 ItemHot = 2;

        public const Int32 ItemSelected = 3;

        public const Int32 ItemDisabled = 4;

        public const Int32 ItemFocused = 5;
    }
}
