/*
 * Maps each rule of a sequence, in order, through a caller-supplied creator into a new list, so a
 * whole set of rules can be wrapped in one call.
 */
using System.Collections.Generic;

namespace PRINOMEX.Domain
{
    public class ContainerHelper
    {
        public delegate DesignRuleCheckBase BaseRuleCreator(DesignRuleCheckBase baseRule);

        public static List<DesignRuleCheckBase> CreateRules(IEnumerable<DesignRuleCheckBase> baseRules, BaseRuleCreator creator)
        {
            List<DesignRuleCheckBase> rules = new List<DesignRuleCheckBase>();
            foreach (DesignRuleCheckBase baseRule in baseRules)
            {
                rules.Add(creator(baseRule));
            }
            return rules;
        }
    }
}
