/*
 * Enumerations for design rules: a rule's severity, an equal-or-not test, and five comparison
 * relations ordered from greater to less.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain
{
    public enum eDesignRuleType {
        Warning,
        Error,
        PerformanceWarning
    }

    public enum eEquality
    {
        Equal,
        NotEqual
    }
    public enum eRelationship
    {
        GreaterThan,
        GreaterThanOrEqual,
        EqualTo,
        LessThanOrEqual,
        LessThan
    }
}
