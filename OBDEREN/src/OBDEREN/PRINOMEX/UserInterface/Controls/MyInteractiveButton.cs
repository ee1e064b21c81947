/*
 * Changes the button's opacity as its state changes: the over and down states set the over
 * opacity, and the normal state sets the normal opacity. setOpacity hands the value to every
 * element yielded by opacityElements. By default that sequence yields only the button itself, so
 * the value reaches the Opacity setter, which applies it to each drawing element in Elements.
 * Subclasses can yield other elements so that they fade along with it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class MyInteractiveButton : Button, IOpaqueElement
    {
        /// <summary>
        /// Applied in the normal state; the constructor starts it at 0.2.
        /// </summary>
        private float _normalOpacity;
        /// <summary>
        /// Applied in the over and down states; the constructor starts it at 1.0.
        /// </summary>
        private float _overOpacity;
        public float NormalOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _normalOpacity;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _normalOpacity = value;
            }
        }

        public float OverOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _overOpacity;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _overOpacity = value;
            }
        }
        /// <summary>
        /// Fades every element of the button.
        /// </summary>
        public float Opacity
        {
            // Write-only: with no getter, the current opacity is not read back here.
            set
            {
                foreach (Prodige.Drawing.Element element in Elements)
                    Adapter.OpacityUtil.SetOpacity(element, value);
            }
        }

        /// <summary>
        /// subclasser override to specify elements that we'll hide/show when the mouse is over this element.
        /// </summary>
        protected virtual IEnumerable<IOpaqueElement> opacityElements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Yields only this button, so setOpacity reaches the button's own Elements through
                // its Opacity setter.
                yield return this;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnButtonNormal()
        {
            setOpacity(_normalOpacity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnButtonDown()
        {
            base.OnButtonDown();
            // Pressing uses the same value as hovering, so with the defaults a pressed button
            // stays at 1.0.
            setOpacity(_overOpacity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnButtonOver()
        {
            base.OnButtonOver();
            setOpacity(_overOpacity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setOpacity(float opacity)
        {
            // Each element's Opacity setter does the actual fading.
            foreach (var element in opacityElements)
                element.Opacity = opacity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyInteractiveButton() : base()
        {
            _normalOpacity = 0.2f;
            _overOpacity = 1.0f;
        }

    }
}
