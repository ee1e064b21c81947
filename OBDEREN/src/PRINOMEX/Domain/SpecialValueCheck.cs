/*
 * Declares the base for rules that check one command for a special value, and the DRCResult that a
 * rule hands back when a page fails. A result stores the bag it came from and two delegates.
 * Summary and Message call those delegates with that bag on every read, so the text can depend on
 * the page. Setting either property swaps in a delegate that returns the fixed string.
 */
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    /// <summary>
    /// Only forwards both constructor forms to SingleCommandRuleBase.
    /// </summary>
    public abstract class SpecialValueCheck : SingleCommandRuleBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpecialValueCheck(eDesignRuleType ruleType, CltPmbusCommand cmd, string summary, string message)
            : base(ruleType, cmd, summary, message)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpecialValueCheck(eDesignRuleType ruleType, CltPmbusCommand cmd, MessageDelegate summary,
                                 MessageDelegate message) : base(ruleType, cmd, summary, message)
        {
        }
    }

    public class DRCResult
    {
        protected eDesignRuleType _designRuleType;

        private DesignRuleCheckBase.MessageDelegate _getSummary;
        private PagePropertyBag _bag;
        private DesignRuleCheckBase.MessageDelegate _getMessage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRCResult(PagePropertyBag bag, eDesignRuleType designRuleType, string summary, string message)
        {
            _bag = bag;
            _designRuleType = designRuleType;
            // The lambdas capture the strings and ignore the bag, so this form behaves like the
            // delegate constructor with constant text.
            _getMessage = x => message;
            _getSummary = x => summary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRCResult(PagePropertyBag bag, eDesignRuleType designRuleType, DesignRuleCheckBase.MessageDelegate getSummary, DesignRuleCheckBase.MessageDelegate getMessage)
        {
            _bag = bag;
            _designRuleType = designRuleType;
            _getMessage = getMessage;
            _getSummary = getSummary;
        }

        public string Summary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The delegate runs on every read against the stored bag and nothing is cached.
                // The text can therefore differ between reads if the bag's contents change.
                return _getSummary(_bag);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _getSummary = x => value; }
        }

        public eDesignRuleType DesignRuleType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _designRuleType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _designRuleType = value; }
        }

        public string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _getMessage(_bag);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _getMessage = x => value; }
        }
    }
}
