/*
 * Provides a static keyboard API over VirtualKeyCode values in which every query returns true and
 * every simulation method returns without acting, so callers always get the same answer and no
 * input is produced.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using WindowsInput.Native;

namespace WindowsInput {
    public static class InputSimulator {
        #region Public Methods

        /// <summary>
        /// NoInlining on each method keeps the JIT from folding these bodies into callers, so every
        /// call stays a real call into this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsKeyDownAsync(VirtualKeyCode keyCode) {
            // Returns true for any keyCode, whether or not the key is actually held.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsKeyDown(VirtualKeyCode keyCode) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsTogglingKeyInEffect(VirtualKeyCode keyCode) {
            // Reports true for every key, including keys that have no toggle state.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimulateKeyDown(VirtualKeyCode keyCode) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimulateKeyUp(VirtualKeyCode keyCode) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimulateKeyPress(VirtualKeyCode keyCode) {
        }

        /// <summary>
        /// Accepts any string, including null or empty, and sends nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimulateTextEntry(string text) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimulateModifiedKeyStroke(VirtualKeyCode modifierKeyCode, VirtualKeyCode keyCode) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimulateModifiedKeyStroke(IEnumerable<VirtualKeyCode> modifierKeyCodes, VirtualKeyCode keyCode) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimulateModifiedKeyStroke(VirtualKeyCode modifierKey, IEnumerable<VirtualKeyCode> keyCodes) {
        }

        /// <summary>
        /// Neither sequence is enumerated, so null or empty collections cause no error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimulateModifiedKeyStroke(IEnumerable<VirtualKeyCode> modifierKeyCodes, IEnumerable<VirtualKeyCode> keyCodes) {
        }

        #endregion Public Methods
    }
}
