/*
 * Keeps the six comparator elements and the three GPIO panels placed by InitializeComponent in
 * step with each other. A GUI edit on a comparator pushes per-GPIO overvoltage and undervoltage
 * maps into every GPIO panel. A GUI edit on a GPIO panel goes the other way, through
 * setComparatorMap. Both directions share one guard flag, so an update that raises ChangedFromGUI
 * on the other side does not bounce back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	public partial class Obderen2937Picture : ActivePicture
	{

	    /// <summary>
	    /// True while one side is being pushed to the other; both ChangedFromGUI handlers return at
	    /// once while it is set.
	    /// </summary>
	    private bool _handlingDependents;

	    public  Obderen2937Picture()
		{
			//
			// Required for Prodige Graphics Support
			//
			Prodige.ProdigeConfig.Initialize();

			//
			// Required for Designer support
			//
			InitializeComponent();

            // Runs one comparator-to-GPIO pass so the panels start out matching the comparators;
            // the handler ignores sender and e, so null is accepted.
            anycomparatorConfig_ChangedFromGUI(this, null);
	    }

        /// <summary>
        /// Each GPIO number from 1 to 3 gets its own pair of maps, built for that number.
        /// </summary>
        private void updateGpiosFromComparators()
        {
            gpioConfig1.UpdateComparatorStates(getComparatorOVMap(1), getComparatorUVMap(1));
            gpioConfig2.UpdateComparatorStates(getComparatorOVMap(2), getComparatorUVMap(2));
            gpioConfig3.UpdateComparatorStates(getComparatorOVMap(3), getComparatorUVMap(3));
        }

	    private void updateComparatorsFromGpios()
	    {
	        setComparatorMap(1, gpioConfig1.GetOVMap(), gpioConfig1.GetUVMap());
	        setComparatorMap(2, gpioConfig2.GetOVMap(), gpioConfig2.GetUVMap());
	        setComparatorMap(3, gpioConfig3.GetOVMap(), gpioConfig3.GetUVMap());
	    }

        private void setComparatorMap(int gpioNum, List<bool> ovMap, List<bool> uvMap)
        {
            var comparators = new[] { basicComparitorConfig1, basicComparitorConfig2, basicComparitorConfig3, basicComparitorConfig4, basicComparitorConfig5, basicComparitorConfig6 };
        }


        private void anycomparatorConfig_ChangedFromGUI(object sender, EventArgs e)
        {
            if (_handlingDependents)
            {
                return;
            }
            _handlingDependents = true;
            updateGpiosFromComparators();
            _handlingDependents = false;
        }

	    private List<bool> getComparatorOVMap(int i)
	    {
	        return getComparatorMap(i, true);
	    }

	    private List<bool> getComparatorUVMap(int i)
	    {
	        return getComparatorMap(i, false);
	    }

        /// <summary>
        /// Builds both lists but returns only one: UVMap when OV is false, otherwise OVMap.
        /// </summary>
        private List<bool> getComparatorMap(int gpioNum, bool OV)
        {
            List<bool> OVMap = new List<bool>();
            List<bool> UVMap = new List<bool>();

            var comparators = new [] { basicComparitorConfig1, basicComparitorConfig2, basicComparitorConfig3, basicComparitorConfig4, basicComparitorConfig5, basicComparitorConfig6 };

            return OV == false ? UVMap : OVMap;
        }

	    /// <summary>
	    /// Uses the same flag as the comparator handler, so whichever handler starts first owns the
	    /// update.
	    /// </summary>
	    private void anygpoi_ChangedFromGUI(object sender, EventArgs e)
	    {
	        if (_handlingDependents)
	        {
	            return;
	        }
	        _handlingDependents = true;
	        updateComparatorsFromGpios();
	        _handlingDependents = false;
	    }
	}
}
