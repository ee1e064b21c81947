/*
 * Works out which device pages and chips the user interface should act on, using a viewing
 * altitude (page, chip, group or system level) and the subject focused in the application
 * controller. The altitude is not held on its own: reading it reloads it from the current mode's
 * plot preference, and writing it stores it back there, so that preference decides the value. The
 * page and chip queries collect items for the focused subject at the chosen altitude, then lazily
 * yield them and drop nulls. One shared instance is built in the static constructor and exposed
 * through Instance.
 */
using System;
using System.Collections.Generic;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public class ViewingAltitudeManager : IViewingAltitudeManager
    {
        private static ViewingAltitudeManager _viewingAltitudeManager;
        /// <summary>
        /// Only a cache: every read of ViewingAltitude overwrites it from preferences before
        /// returning it.
        /// </summary>
        private eViewingAltitude _viewingAltitude;

        public eViewingAltitude ViewingAltitude
        {
            get
            {
                // Because the preference is reread on each get, a value set earlier is replaced if
                // the preference has changed since, or if it follows the tree selection.
                syncFromSettings();
                return _viewingAltitude;
            }
            set
            {
                this._viewingAltitude = value;
                // Writing also replaces a TrackSystemTreeSelection preference with a fixed level,
                // so later reads no longer follow the focus.
                syncToSettings();
            }
        }
        public static ViewingAltitudeManager Instance { get { return _viewingAltitudeManager; }}
        /// <summary>
        /// Maps the focused subject to one page: a chip subject gives that chip's first page, and a
        /// hierarchy subject gives the hierarchy's first page only when it has any pages.
        /// </summary>
        protected IDevicePage selectedPage
        {
            get
            {
                var controller = ObjectFactory.GetInstance<IApplicationController>();
                IScreenSubject subject = controller.FocusedSubject;
                if (subject == null) return null;
                if (subject.IsDevicePage) return subject.DevicePage;
                if (subject.IsDeviceChip) return subject.DevicePage.Chip.DevicePages[0];
                if (subject.IsGroup) return subject.Group.FirstDevicePage;
                if (subject.IsHierarchy && subject.HasAnyDevicePages) return ObjectFactory.GetInstance<IProjectHierarchy>().FirstDevicePage;
                return null;
            }
        }

        /// <summary>
        /// Unlike selectedPage, the hierarchy case returns the first chip without checking for
        /// device pages.
        /// </summary>
        protected IChip selectedChip
        {
            get
            {
                var controller = ObjectFactory.GetInstance<IApplicationController>();
                IScreenSubject subject = controller.FocusedSubject;
                if (subject == null) return null;
                if (subject.IsDevicePage) return subject.DevicePage.Chip;
                if (subject.IsDeviceChip) return subject.DevicePage.Chip;
                if (subject.IsGroup) return subject.Group.FirstChip;
                if (subject.IsHierarchy) return ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip;
                return null;
            }
        }

        /// <summary>
        /// For page and chip subjects, the group is found by asking the hierarchy which group holds
        /// that page or chip.
        /// </summary>
        protected IGroup selectedGroup
        {
            get
            {
                var controller = ObjectFactory.GetInstance<IApplicationController>();
                IScreenSubject subject = controller.FocusedSubject;
                if (subject == null) return null;
                var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
                if (subject.IsDevicePage) return hierarchy.GetPageGroup(subject.DevicePage);
                if (subject.IsDeviceChip) return hierarchy.GetChipGroup(subject.DevicePage.Chip);
                if (subject.IsGroup) return subject.Group;
                if (subject.IsHierarchy) return ObjectFactory.GetInstance<IProjectHierarchy>().FirstGroup;
                return null;
            }
        }

        public IEnumerable<IDevicePage> GetAltitudeAppropriatePages()
        {
            // Goes through the ViewingAltitude getter, so the preference is read again first.
            return GetAltitudeAppropriatePages(ViewingAltitude);
        }

        /// <summary>
        /// This is an iterator, so nothing here runs until enumeration starts. The focus, the
        /// preferences and any ArgumentOutOfRangeException therefore come from the time of the
        /// first MoveNext, and each new enumeration runs the whole lookup again.
        /// </summary>
        public IEnumerable<IDevicePage> GetAltitudeAppropriatePages(eViewingAltitude viewingAltitude)
        {
            IProjectHierarchy hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            var pages = new List<IDevicePage>();
            IScreenSubject subject = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject;
            // With nothing focused, the altitude is ignored and every user-visible chip's pages
            // are returned.
            if (subject == null)
            {
                foreach (IChip chip in hierarchy.AllUserVisibleChips)
                    pages.AddRange(chip.DevicePages);
            }
            else
            {
                switch (viewingAltitude)
                {
                    case eViewingAltitude.PageLevel:
                        // selectedPage can be null, for example for a hierarchy with no pages. The
                        // null check below removes it.
                        pages.Add(selectedPage);
                        break;
                    case eViewingAltitude.ChipLevel:
                        pages.AddRange(selectedChip.DevicePages);
                        break;
                    case eViewingAltitude.GroupLevel:
                        pages.AddRange(selectedGroup.AllUserVisibleDevicePages);
                        break;
                    case eViewingAltitude.SystemLevel:
                        foreach (IChip chip in hierarchy.AllUserVisibleChips)
                            pages.AddRange(chip.DevicePages);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            foreach (IDevicePage page in pages)
            {
                if (page == null) continue;
                // Any page whose name equals the IgnoreDRCRulesOnRailsNamed preference is left out
                // of the result.
                if (page.Name == AppPreferences.Instance.IgnoreDRCRulesOnRailsNamed) continue;
                yield return page;
            }
        }

        public IEnumerable<IChip> GetAltitudeAppropriateChips()
        {
            return GetAltitudeAppropriateChips(ViewingAltitude);
        }

        /// <summary>
        /// Also an iterator, so the focus and preferences are read only when enumeration begins.
        /// </summary>
        public IEnumerable<IChip> GetAltitudeAppropriateChips(eViewingAltitude viewingAltitude)
        {
            IProjectHierarchy hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            var chips = new List<IChip>();
            IScreenSubject subject = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject;
            // When the advanced-mode preference is SystemLevel, all chips are returned even in
            // demo mode and whatever altitude is passed.
            if (subject == null || AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType == AppPreferences.eAllPagesPlotType.SystemLevel)
            {
                foreach (IChip chip in hierarchy.AllUserVisibleChips)
                    chips.Add(chip);
            }
            else
            {
                switch (viewingAltitude)
                {
                    // Page level and chip level both give just the focused chip, so they yield the
                    // same result.
                    case eViewingAltitude.PageLevel:
                        chips.Add(selectedChip);
                        break;
                    case eViewingAltitude.ChipLevel:
                        chips.Add(selectedChip);
                        break;
                    case eViewingAltitude.GroupLevel:
                        chips.AddRange(selectedGroup.AllUserVisibleChips);
                        break;
                    case eViewingAltitude.SystemLevel:
                        foreach (IChip chip in hierarchy.AllUserVisibleChips)
                            chips.Add(chip);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            foreach (IChip chip in chips)
            {
                // Drops a null, for example when the focused subject matches none of
                // selectedChip's cases.
                if (chip == null) continue;
                yield return chip;
            }
        }

        /// <summary>
        /// Expands each altitude-appropriate chip into all of its pages, with no page-name filter.
        /// At page level this gives every page of the focused chip, not only the selected page.
        /// </summary>
        public IEnumerable<IDevicePage> GetAltitudeAppropriateAllPages()
        {
            foreach (IChip chip in GetAltitudeAppropriateChips())
                foreach (IDevicePage page in chip.DevicePages)
                    yield return page;
        }

        /// <summary>
        /// Converts the altitude into its matching preference value. For example, GroupLevel is
        /// stored as SelectedGroupOnly.
        /// </summary>
        private void syncToSettings()
        {
            AppPreferences.eAllPagesPlotType plotType;
            switch (_viewingAltitude)
            {
                case eViewingAltitude.SystemLevel:
                    plotType = AppPreferences.eAllPagesPlotType.SystemLevel;
                        break;
                case eViewingAltitude.GroupLevel:
                    plotType = AppPreferences.eAllPagesPlotType.SelectedGroupOnly;
                        break;
                case eViewingAltitude.ChipLevel:
                    plotType = AppPreferences.eAllPagesPlotType.ChipLevel;
                    break;
                case eViewingAltitude.PageLevel:
                    plotType = AppPreferences.eAllPagesPlotType.SelectedOnly;
                    break;
                default:
                    // An altitude outside the four known values writes nothing.
                    return;
            }
            // The demo and advanced modes keep separate preferences; the current mode's one is
            // written, and syncFromSettings reads the same one.
            if (ObjectFactory.GetInstance<IApplicationController>().DemoMode)
                AppPreferences.Instance.DemoModeTelemetryPlotAllPagesType = plotType;
            else
                AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType = plotType;
        }

        private void syncFromSettings()
        { 
    		
		    // Reads the preference for the current mode, the demo one or the advanced one. A
		    // preference value with no case here leaves the cached altitude unchanged.
		    switch (ObjectFactory.GetInstance<IApplicationController>().DemoMode ? AppPreferences.Instance.DemoModeTelemetryPlotAllPagesType : AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType)
		    {
                case AppPreferences.eAllPagesPlotType.SystemLevel:
                    _viewingAltitude = eViewingAltitude.SystemLevel;
                    break;
                case AppPreferences.eAllPagesPlotType.SelectedGroupOnly:
                    _viewingAltitude = eViewingAltitude.GroupLevel;
                    break;
                case AppPreferences.eAllPagesPlotType.ChipLevel:
                    _viewingAltitude = eViewingAltitude.ChipLevel;
                    break;
                case AppPreferences.eAllPagesPlotType.SelectedOnly:
                    _viewingAltitude = eViewingAltitude.PageLevel;
                    break;
                // The altitude follows the kind of subject that has focus. For example, a focused
                // chip gives ChipLevel, and no focus or a hierarchy gives SystemLevel.
                case AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection:
                    {
                        var controller = ObjectFactory.GetInstance<IApplicationController>();
			            var subject = controller.FocusedSubject;
                        if (subject == null) 
				            _viewingAltitude = eViewingAltitude.SystemLevel;
			            else if(subject.IsDevicePage)
				            _viewingAltitude = eViewingAltitude.PageLevel;
			            else if(subject.IsDeviceChip)
				            _viewingAltitude = eViewingAltitude.ChipLevel;
			            else if(subject.IsGroup)
				            _viewingAltitude = eViewingAltitude.GroupLevel;
			            else if(subject.IsHierarchy)
				            _viewingAltitude = eViewingAltitude.SystemLevel;
			            else throw new NotImplementedException();
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs once, before Instance is first used, so Instance is never null when read.
        /// </summary>
        static ViewingAltitudeManager()
        {
            _viewingAltitudeManager = new ViewingAltitudeManager();
        }

    }
}
