/*
 * Abstract base for design rules that judge a multiphase rail as a whole. The multiphase config is
 * taken from IProjectConfigState once, at construction. IsGood maps the page under test to its
 * rail, stores the page in currentBag and then calls the subclass's IsRailGood. Subclasses may
 * therefore read currentBag while that call runs.
 */
namespace PRINOMEX.Domain
{
    using Linear.Common;
    using OBDEREN.PRINOMEX.Domain;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using OBDEREN.PRINOMEX.PropertyStuff;

    public abstract class MultiphaseRailDesignRuleBase : DesignRuleCheckBase
    {
		#region member variables -------------------------------------------------------------------------

		private IMultiphaseConfigState _multiphaseConfigState;
        private PagePropertyBag _currentBag;

		#endregion

        // Constructors ===============================================================================
        #region Constructors -----------------------------------------------------------------------------

        /// <summary>
        /// Construction for this class.  Calling method should only handle exceptions of type
        /// DesignRuleCheckException.
        /// </summary>
        public MultiphaseRailDesignRuleBase(eDesignRuleType ruleType)
            : base(ruleType)
        {
            // Captured once. A null config makes every IsGood call pass until the
            // MultiphaseConfigState property sets a config.
            _multiphaseConfigState = ObjectFactory.GetInstance<IProjectConfigState>().MultiphaseConfigState;
            currentBag = null;

        }

        #endregion

        // Properties =================================================================================
        #region Properties -------------------------------------------------------------------------------
        public override bool PagedRule { get { return true; } }
        public IMultiphaseConfigState MultiphaseConfigState
        {
            get { return _multiphaseConfigState; }
            set { _multiphaseConfigState = value; }
        }
        /// <summary>
        /// Holds the bag last passed to IsGood. It is null until the first IsGood call reaches a
        /// rail.
        /// </summary>
        protected PagePropertyBag currentBag
        {
            get { return _currentBag; }
            set { _currentBag = value; }
        }

        #endregion

        #region Methods ----------------------------------------------------------------------------------

        /// <summary>
        /// Each rule implements this and returns false, filling result, when the rail breaks the
        /// rule.
        /// </summary>
        public abstract bool IsRailGood(IMultiphaseConfigState multiphaseConfig, MultiphaseRailGroup rail, ref DRCResult result);


        public override bool IsGood(PagePropertyBag bag, ref DRCResult result)
        {
            // There might not be a multiphase config, and no need to run this rule if that's the case
            if (_multiphaseConfigState == null)
            {
                return true;
            }

            // Only do this ONCE per rail, so only have chan 0 do the work.
            MultiphaseRailGroup railGroup = _multiphaseConfigState.GetRailForChan(bag.PageRef);

            // A page with no rail passes without calling IsRailGood. Every page that does map to a
            // rail triggers its own IsRailGood call.
            if (railGroup == null)
            {
                return true;
            }

            // Must come before IsRailGood, because rules such as the GM check read currentBag
            // inside it.
            currentBag = bag;

            return IsRailGood(_multiphaseConfigState, railGroup, ref result);
        }

        #endregion

    }
}
