/*
 * Descriptions and colour choices for boolean values. BooleanDescriptionsAttribute stores a text
 * for true and a text for false. BoolColorDef stores a pair of status colours. Each BooleanColors*
 * class passes one fixed ColorDefs.eColorDef preset to BooleanColorsAttribute.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using static OBDEREN.PRINOMEX.PmbusConstants;
    using System;

    /// <summary>
    /// Stores the text for the true state and the text for the false state, in that constructor
    /// order.
    /// </summary>
    public class BooleanDescriptionsAttribute : Attribute
    {
        private string mTrueDescription;
        private string mFalseDescription;

        public BooleanDescriptionsAttribute(string trueDescription, string falseDescription)
        {
            this.mTrueDescription = trueDescription;
            this.mFalseDescription = falseDescription;
        }

        public string TrueDescription =>
            this.mTrueDescription;

        public string FalseDescription =>
            this.mFalseDescription;
    }

    /// <summary>
    /// A fixed pair of status colours with no setters. The constructor takes the false colour
    /// first, so swapping the arguments swaps the states.
    /// </summary>
    public class BoolColorDef
    {
        private ColorDefs.eStatusColor _falseColor;
        private ColorDefs.eStatusColor _trueColor;

        public BoolColorDef(ColorDefs.eStatusColor falseColor, ColorDefs.eStatusColor trueColor)
        {
            this._falseColor = falseColor;
            this._trueColor = trueColor;
        }

        public ColorDefs.eStatusColor FalseColor =>
            this._falseColor;

        public ColorDefs.eStatusColor TrueColor =>
            this._trueColor;
    }

    /// <summary>
    /// Each BooleanColors* subclass has a parameterless constructor that fixes a preset, so it is
    /// applied with no arguments. Because these names lack the Attribute suffix, they must be
    /// written out in full in brackets.
    /// </summary>
    public class BooleanColorsSignalPadBit : BooleanColorsAttribute
    {
        public BooleanColorsSignalPadBit() : base(ColorDefs.eColorDef.BitSignalPadColors)
        {
        }
    }

    public class BooleanColorsBadWhenLo : BooleanColorsAttribute
    {
        public BooleanColorsBadWhenLo() : base(ColorDefs.eColorDef.BitBadWhenLoColors)
        {
        }
    }

    public class BooleanColorsWarnWhenLo : BooleanColorsAttribute
    {
        public BooleanColorsWarnWhenLo() : base(ColorDefs.eColorDef.BitWarnWhenLoColors)
        {
        }
    }

    public class BooleanColorsWarnWhenHi : BooleanColorsAttribute
    {
        public BooleanColorsWarnWhenHi() : base(ColorDefs.eColorDef.BitWarnWhenHiColors)
        {
        }
    }

    public class BooleanColorsBadWhenHi : BooleanColorsAttribute
    {
        public BooleanColorsBadWhenHi() : base(ColorDefs.eColorDef.BitBadWhenHiColors)
        {
        }
    }

    public class BooleanColorsNiceWhenHi : BooleanColorsAttribute
    {
        public BooleanColorsNiceWhenHi() : base(ColorDefs.eColorDef.BitNiceWhenHiColors)
        {
        }
    }
}
