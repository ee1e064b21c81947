/*
 * Holds the toolbar parts as shared ThemePart values, built once from the private ClassID base
 * plus offsets 1 to 6, with plain Int32 state codes beside them.
 */
using System;

namespace Theming
{
    internal class ToolBarParts
    {
        private const Int32 ClassID = 5120;

        public static readonly ThemePart Button = new ThemePart(ClassID + 1); // 5121

        public static readonly ThemePart DropDownButton = new ThemePart(ClassID + 2); // 5122

        public static readonly ThemePart SplitButton = new ThemePart(ClassID + 3); // 5123

        public static readonly ThemePart SplitButtonDropDown = new ThemePart(ClassID + 4); // 5124

        public static readonly ThemePart Separator = new ThemePart(ClassID + 5); // 5125

        public static readonly ThemePart SeparatorVert = new ThemePart(ClassID + 6); // 5126

        /// <summary>
        /// State codes run from 1 to 6 and are not tied to any one part here; HotChecked has its
        /// own code, 6, instead of being built from Hot and Checked.
        /// </summary>
        public const Int32 Normal = 1;

        public const Int32 Hot = 2;

        public const Int32 Pressed = 3;

        public const Int32 Disabled = 4;

        public const Int32 Checked = 5;

        public const Int32 HotChecked = 6;
    }
}
