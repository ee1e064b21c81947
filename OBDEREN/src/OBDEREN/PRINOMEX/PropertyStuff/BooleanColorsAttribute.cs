/*
 * Attribute that gives the status colors for a boolean's true and false states. The colors come
 * either from a pair passed directly or from an entry in PmbusConstants.ColorDefs.Lookup. The enum
 * constructor sets a flag, and both getters then read the lookup table instead of the stored pair.
 */
using OBDEREN.PRINOMEX;
using System;
using System.Linq;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class BooleanColorsAttribute : Attribute 
    {
        /// <summary>
        /// Decides whether the getters read the lookup table or the stored pair. It is false unless
        /// the single-argument constructor ran.
        /// </summary>
        bool _isEnumLookup = false;
        PmbusConstants.ColorDefs.eColorDef _lookupEnum;

        PmbusConstants.ColorDefs.eStatusColor _trueColor;
        PmbusConstants.ColorDefs.eStatusColor _falseColor;

        public BooleanColorsAttribute (PmbusConstants.ColorDefs.eStatusColor trueColor, PmbusConstants.ColorDefs.eStatusColor falseColor)
        {
            _trueColor = trueColor;
            _falseColor = falseColor;
        }

        /// <summary>
        /// With this constructor _trueColor and _falseColor stay at their enum defaults and are
        /// never read.
        /// </summary>
        public BooleanColorsAttribute(PmbusConstants.ColorDefs.eColorDef colorEnum)
        {
            _lookupEnum = colorEnum;
            _isEnumLookup = true;
        }

        public PmbusConstants.ColorDefs.eStatusColor TrueColor 
        {  
            get 
            {
                if (_isEnumLookup == true)
                {
                    // The table is read on every access rather than copied at construction, so a
                    // later change to the entry shows up here.
                    return PmbusConstants.ColorDefs.Lookup[_lookupEnum].TrueColor;
                }
                else
                {
                    return _trueColor;
                }
                
            }
        }
        public PmbusConstants.ColorDefs.eStatusColor FalseColor 
        {
            get 
            {
                if (_isEnumLookup == true)
                {
                    return PmbusConstants.ColorDefs.Lookup[_lookupEnum].FalseColor;
                }
                else
                {
                    return _falseColor;
                }
            }
        }
    }
}
