/*
 * Expands one design rule over several PMBus commands. Each container builds, in its constructor,
 * one per-command check for every entry of the command array, and all of them share the same
 * comparison, severity and message text. One container compares each command's value with a fixed
 * float constant, and the other compares it with another command. The constructors are protected,
 * so the public static factories are the way in. String overloads wrap fixed text into delegates,
 * and the constructor wraps every delegate again so that the command's name fills placeholder {0}
 * of the produced text.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static PRINOMEX.Domain.DesignRuleCheckBase;

namespace PRINOMEX.Domain
{
    /// <summary>
    /// Base for groups of checks: a subclass exposes the checks it built as one flat list.
    /// </summary>
    public abstract class DesignRuleContainer
    {
        public abstract List<DesignRuleCheckBase> Rules { get; }
    }

    public class MultiCommandSingleValueComparison:DesignRuleContainer
    {
        readonly List<DesignRuleCheckBase> _rules;

        /// <summary>
        /// Builds one SingleCommandComparison per command, in array order, with the severity chosen
        /// by ruleType. A ruleType other than Error, Warning or PerformanceWarning adds nothing, so
        /// Rules can end up shorter than cmds. An empty array gives an empty list.
        /// </summary>
        protected MultiCommandSingleValueComparison(eDesignRuleType ruleType, CltPmbusCommand[] cmds, FloatComparisonBase comparison, float constant, MessageDelegate summary, MessageDelegate message)
        {
            _rules = new List<DesignRuleCheckBase>();
            // Each lambda captures the foreach variable, which C# makes fresh per iteration, so
            // every check formats with its own command's name. For example, summary text "{0} is
            // too high" and a command named X make that check report "X is too high".
            foreach (var cmd in cmds)
            {
                // The produced text goes through string.Format, so literal braces in it must be
                // doubled, and a placeholder beyond {0} throws FormatException when the message is
                // built.
                if (ruleType == eDesignRuleType.Error)
                    _rules.Add(SingleCommandComparison.CreateError(cmd, comparison, constant, (x) => { return string.Format(summary(x), cmd.Name); }, (x) => { return string.Format(message(x), cmd.Name); }));
                else if (ruleType == eDesignRuleType.Warning)
                    _rules.Add(SingleCommandComparison.CreateWarning(cmd, comparison, constant, (x) => { return string.Format(summary(x), cmd.Name); }, (x) => { return string.Format(message(x), cmd.Name); }));
                else if (ruleType == eDesignRuleType.PerformanceWarning)
                    _rules.Add(SingleCommandComparison.CreatePerformanceWarning(cmd, comparison, constant, (x) => { return string.Format(summary(x), cmd.Name); }, (x) => { return string.Format(message(x), cmd.Name); }));
                
            }

        }

        /// <summary>
        /// Returns the list built by the constructor itself, not a copy, so whatever a caller adds
        /// or removes stays in this container.
        /// </summary>
        public override List<DesignRuleCheckBase> Rules
        {
            get { return _rules; }
        }

        #region Build Commands

        /// <summary>
        /// Severity shortcuts: each fixes the eDesignRuleType and forwards to the Create overload
        /// taking the same kind of text.
        /// </summary>
        public static MultiCommandSingleValueComparison CreateWarnings(CltPmbusCommand[] cmds, FloatComparisonBase comparison, float constant, string summary, string message)
        {
            return Create(eDesignRuleType.Warning, cmds, comparison, constant, summary, message);
        }
        public static MultiCommandSingleValueComparison CreateErrors(CltPmbusCommand[] cmds, FloatComparisonBase comparison, float constant, string summary, string message)
        {
            return Create(eDesignRuleType.Error, cmds, comparison, constant, summary, message);
        }

        public static MultiCommandSingleValueComparison CreatePerformanceWarnings(CltPmbusCommand[] cmds, FloatComparisonBase comparison, float constant, string summary, string message)
        {
            return Create(eDesignRuleType.PerformanceWarning, cmds, comparison, constant, summary, message);
        }

        public static MultiCommandSingleValueComparison CreateWarnings(CltPmbusCommand[] cmds, FloatComparisonBase comparison, float constant, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.Warning, cmds, comparison, constant, summary, message);
        }
        public static MultiCommandSingleValueComparison CreateErrors(CltPmbusCommand[] cmds, FloatComparisonBase comparison, float constant, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.Error, cmds, comparison, constant, summary, message);
        }

        public static MultiCommandSingleValueComparison CreatePerformanceWarnings(CltPmbusCommand[] cmds, FloatComparisonBase comparison, float constant, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.PerformanceWarning, cmds, comparison, constant, summary, message);
        }
        /// <summary>
        /// Wraps the fixed summary and message in delegates that return the same text whatever
        /// argument they get; the constructor still formats that text with each command's name.
        /// </summary>
        public static MultiCommandSingleValueComparison Create(eDesignRuleType type, CltPmbusCommand[] cmds, FloatComparisonBase comparison, float constant, string summary, string message)
        {
            return new MultiCommandSingleValueComparison(type, cmds, comparison, constant, (x) => { return summary; }, (x) => { return message; });
        }

        /// <summary>
        /// Passes the caller's delegates straight through, so the text can depend on the argument
        /// the check supplies before {0} is filled.
        /// </summary>
        public static MultiCommandSingleValueComparison Create(eDesignRuleType type, CltPmbusCommand[] cmds, FloatComparisonBase comparison, float constant, MessageDelegate summary, MessageDelegate message)
        {

            return new MultiCommandSingleValueComparison(type, cmds, comparison, constant, summary, message);
        }

        #endregion

    }

    /// <summary>
    /// Same per-command expansion as the class above, but each command is compared with the single
    /// command given as command rather than with a constant.
    /// </summary>
    public class MultiCommandSingleCommandComparison : DesignRuleContainer
    {
        readonly List<DesignRuleCheckBase> _rules;

        /// <summary>
        /// Creates one CommandFloatComparison per entry of cmds, passing that entry first and the
        /// shared command second, along with the comparison. Severity choice, name formatting and
        /// the empty or unknown-type cases behave as in the constant version.
        /// </summary>
        protected MultiCommandSingleCommandComparison(eDesignRuleType ruleType, CltPmbusCommand[] cmds, FloatComparisonBase comparison, CltPmbusCommand command, MessageDelegate summary, MessageDelegate message)
        {
            _rules = new List<DesignRuleCheckBase>();
            foreach (var cmd in cmds)
            {
                if (ruleType == eDesignRuleType.Error)
                    _rules.Add(CommandFloatComparison.CreateError(cmd, command, comparison, (x) => { return string.Format(summary(x), cmd.Name); }, (x) => { return string.Format(message(x), cmd.Name); }));
                else if (ruleType == eDesignRuleType.Warning)
                    _rules.Add(CommandFloatComparison.CreateWarning(cmd, command, comparison, (x) => { return string.Format(summary(x), cmd.Name); }, (x) => { return string.Format(message(x), cmd.Name); }));
                else if (ruleType == eDesignRuleType.PerformanceWarning)
                    _rules.Add(CommandFloatComparison.CreatePerformanceWarning(cmd, command, comparison, (x) => { return string.Format(summary(x), cmd.Name); }, (x) => { return string.Format(message(x), cmd.Name); }));

            }

        }

        /// <summary>
        /// Hands out the internal list directly, as the constant version does.
        /// </summary>
        public override List<DesignRuleCheckBase> Rules
        {
            get { return _rules; }
        }

        #region Build Commands

        /// <summary>
        /// Shortcuts that fix the severity; each one ends in one of the two Create overloads below.
        /// </summary>
        public static MultiCommandSingleCommandComparison CreateWarnings(CltPmbusCommand[] cmds, FloatComparisonBase comparison, CltPmbusCommand command, string summary, string message)
        {
            return Create(eDesignRuleType.Warning, cmds, comparison, command, summary, message);
        }
        public static MultiCommandSingleCommandComparison CreateErrors(CltPmbusCommand[] cmds, FloatComparisonBase comparison, CltPmbusCommand command, string summary, string message)
        {
            return Create(eDesignRuleType.Error, cmds, comparison, command, summary, message);
        }

        public static MultiCommandSingleCommandComparison CreatePerformanceWarnings(CltPmbusCommand[] cmds, FloatComparisonBase comparison, CltPmbusCommand command, string summary, string message)
        {
            return Create(eDesignRuleType.PerformanceWarning, cmds, comparison, command, summary, message);
        }

        public static MultiCommandSingleCommandComparison CreateWarnings(CltPmbusCommand[] cmds, FloatComparisonBase comparison, CltPmbusCommand command, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.Warning, cmds, comparison, command, summary, message);
        }
        public static MultiCommandSingleCommandComparison CreateErrors(CltPmbusCommand[] cmds, FloatComparisonBase comparison, CltPmbusCommand command, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.Error, cmds, comparison, command, summary, message);
        }

        public static MultiCommandSingleCommandComparison CreatePerformanceWarnings(CltPmbusCommand[] cmds, FloatComparisonBase comparison, CltPmbusCommand command, MessageDelegate summary, MessageDelegate message)
        {
            return Create(eDesignRuleType.PerformanceWarning, cmds, comparison, command, summary, message);
        }
        /// <summary>
        /// Fixed text becomes argument-ignoring delegates before construction, and the constructor
        /// then adds the command name through {0}.
        /// </summary>
        public static MultiCommandSingleCommandComparison Create(eDesignRuleType type, CltPmbusCommand[] cmds, FloatComparisonBase comparison, CltPmbusCommand command, string summary, string message)
        {
            return new MultiCommandSingleCommandComparison(type, cmds, comparison, command, (x) => { return summary; }, (x) => { return message; });
        }

        public static MultiCommandSingleCommandComparison Create(eDesignRuleType type, CltPmbusCommand[] cmds, FloatComparisonBase comparison, CltPmbusCommand command, MessageDelegate summary, MessageDelegate message)
        {

            return new MultiCommandSingleCommandComparison(type, cmds, comparison, command, summary, message);
        }

        #endregion
    }
}
