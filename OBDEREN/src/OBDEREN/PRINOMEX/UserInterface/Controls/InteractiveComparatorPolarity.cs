/*
 * A drop-down button drawn from shapes: a rounded body with shadow and shine, a comparator symbol
 * with three lines, and a hidden arrow group, triangle and polarity drop-down. Hovering or
 * pressing shows the arrow indicator, and returning to normal hides it. Dropping down shows or
 * hides the polarity drop-down and captures the mouse, while a click that affects other shapes
 * closes an open drop-down. Setting opacity fades the body and drop-down shapes together.
 */
using OBDEREN.PRINOMEX.UserInterface.Adapter;
using Prodige.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
using Prodige.Drawing.Styles;
using System.Drawing.Drawing2D;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class InteractiveComparatorPolarity : MyDropDownButton, IOpaqueElement
    {
        #region variables
        private Rectangle body;
        private Rectangle displayShadow;
        private Rectangle displayShine;
        private Group displayGroup;
        private comparator comparator4;
        private Polyline polyline24;
        private Polyline polyline25;
        private Polyline polyline26;
        private Rectangle dropdownBody;
        private Rectangle dropdownShadow;
        private Rectangle dropdownShine;
        private Group groupDropdownArrow;
        private Triangle dropdownTriangle;
        ComparatorPolarityDropdown comparatorPolarityDropdown1;
        #endregion

        public InteractiveComparatorPolarity()
        {
	        InitializeComponent();
        }

        /// <summary>
        /// Write-only; the comparator symbol and the three polylines are not faded, only the
        /// rectangles and the triangle.
        /// </summary>
        public float Opacity
        {
            set
            {
                OpacityUtil.SetOpacity(displayShadow, value);
                OpacityUtil.SetOpacity(displayShine, value);
                OpacityUtil.SetOpacity(body, value);
                OpacityUtil.SetOpacity(dropdownTriangle, value);
                OpacityUtil.SetOpacity(dropdownBody, value);
                OpacityUtil.SetOpacity(dropdownShadow, value);
                OpacityUtil.SetOpacity(dropdownShine, value);
            }
        }

        protected override IEnumerable<IOpaqueElement> opacityElements
        {
            get
            {
                // The control offers itself as its only opaque element, so any fade reaches the
                // shapes through the Opacity setter above.
                yield return this;
                yield break;
            }
        }

        #region overrides

        /// <summary>
        /// A click on this control goes to the base button; a click on other shapes only closes an
        /// open drop-down and is otherwise ignored.
        /// </summary>
        public override void OnClick(InputEventArgs args)
        {
            // if I have been clicked on
            if (args.AffectedElements.Contains(this))
            {
                base.OnClick(args);
                return;
            }
            // if another shape is affected and we are dropped, close the drop
            else if (isDroppedDown)
            {
                this.dropDown(false);
            }
        }

        protected override void OnButtonDown()
        {
            base.OnButtonDown();
            showDropdownIndicator(true);
        }

        protected override void OnButtonNormal()
        {
            base.OnButtonNormal();
            showDropdownIndicator(false);
        }

        protected override void OnButtonOver()
        {
            base.OnButtonOver();
            showDropdownIndicator(true);
        }

        protected override void dropDown(bool b)
        {
            base.dropDown(b);

            this.comparatorPolarityDropdown1.Visible = b;

            // The mouse is captured on both opening and closing.
            this.CaptureMouse();
        }
        #endregion

        private void showDropdownIndicator(bool b)
        {
            // Returns without change if either indicator shape has not been created yet.
            if(this.dropdownTriangle == null ||
                this.groupDropdownArrow == null)
            {
                return;
            }

            // Triangle and arrow group are always shown or hidden together.
            this.dropdownTriangle.Visible = b;
            this.groupDropdownArrow.Visible = b;
        }

        private void InteractiveComparatorPolarity_Click(object sender, InputEventArgs e)
        {

        }
    }
}
