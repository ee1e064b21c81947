/*
 * Holds the track-bar parts as shared ThemePart values built from the private ClassID base plus
 * offsets 1 to 10, with Int32 state codes named per part.
 */
using System;

namespace Theming
{
    internal class TrackBarParts
    {
        private const Int32 ClassID = 5632;

        /// <summary>
        /// Track and tics come as horizontal and vertical pairs; the thumb has a plain form at
        /// offset 3, then bottom, top, vertical, left and right forms.
        /// </summary>
        public static readonly ThemePart Track = new ThemePart(ClassID + 1); // 5633

        public static readonly ThemePart TrackVert = new ThemePart(ClassID + 2); // 5634

        public static readonly ThemePart Thumb = new ThemePart(ClassID + 3); // 5635

        public static readonly ThemePart ThumbBottom = new ThemePart(ClassID + 4); // 5636

        public static readonly ThemePart ThumbTop = new ThemePart(ClassID + 5); // 5637

        public static readonly ThemePart ThumbVert = new ThemePart(ClassID + 6); // 5638

        public static readonly ThemePart ThumbLeft = new ThemePart(ClassID + 7); // 5639

        public static readonly ThemePart ThumbRight = new ThemePart(ClassID + 8); // 5640

        public static readonly ThemePart Tics = new ThemePart(ClassID + 9); // 5641

        public static readonly ThemePart TicsVert = new ThemePart(ClassID + 10); // 5642

        /// <summary>
        /// Several codes share the value 1, each naming the normal state of a different part, so a
        /// bare 1 does not tell which part it belongs to.
        /// </summary>
        public const Int32 TrackBarNormal = 1;

        public const Int32 TrackNormal = 1;

        public const Int32 ThumbNormal = 1;

        public const Int32 ThumbHot = 2;

        public const Int32 ThumbPressed = 3;

        public const Int32 ThumbFocused = 4;

        public const Int32 ThumbDisabled = 5;

        public const Int32 TicsNormal = 1;

        public const Int32 TicsVertNormal = 1;
    }
}
