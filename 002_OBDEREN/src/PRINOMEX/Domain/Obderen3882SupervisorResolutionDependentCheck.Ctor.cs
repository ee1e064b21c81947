using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public partial class Obderen2978SupervisorResolutionDependentCheck
    {
        /// <summary>
        /// The constructor CreateLoResRule and CreateHiResRule call: the wrapper takes the wrapped
        /// rule's type, and isLoResRule picks the resolution at which the wrapped rule runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Obderen2978SupervisorResolutionDependentCheck(DesignRuleCheckBase baseRule, bool isLoResRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _isLoResRule = isLoResRule;
        }
    }

    public partial class Obderen2974SupervisorResolutionDependentCheck
    {
        /// <summary>
        /// The constructor CreateLoResRule and CreateHiResRule call: the wrapper takes the wrapped
        /// rule's type, and isLoResRule picks the resolution at which the wrapped rule runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Obderen2974SupervisorResolutionDependentCheck(DesignRuleCheckBase baseRule, bool isLoResRule)
            : base(baseRule.Type, baseRule)
        {
            _baseRule = baseRule;
            _isLoResRule = isLoResRule;
        }
    }
}
