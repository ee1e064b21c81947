/*
 * Ties a message-producing rule to one PM-Bus command and derives from that command whether the
 * rule is paged: a command marked Global makes the rule non-paged. Fixed strings are wrapped in
 * delegates that ignore the bag, so both constructors reach the same base constructor with
 * delegate-built text.
 */
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public abstract class SingleCommandRuleBase : MessageRuleBase
    {
        private CltPmbusCommand _cmd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SingleCommandRuleBase(eDesignRuleType ruleType, CltPmbusCommand cmd, string summary, string message)
            : base(ruleType, (PagePropertyBag x) => { return summary; }, (PagePropertyBag x) => { return message; })
        {
            _cmd = cmd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SingleCommandRuleBase(eDesignRuleType ruleType, CltPmbusCommand cmd, MessageDelegate summary, MessageDelegate message) : base(ruleType, summary, message)
        {
            _cmd = cmd;
        }

        public override bool PagedRule
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return !_cmd.Global; }
        }
    }
}
