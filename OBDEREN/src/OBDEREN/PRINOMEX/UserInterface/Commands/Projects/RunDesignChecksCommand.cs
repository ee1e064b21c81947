/*
 * Runs the design rule checks through the application controller and reports the outcome in a
 * message box. Execute first builds a suffix naming the DRC classes the preferences say to ignore.
 * It then shows a success notice when there are no violations, or a warning listing the truncated
 * violation set, with an extra note when that list was cut short. IsValid enables the command only
 * when the subject's hierarchy has children.
 */
using System.Text;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using PRINOMEX.PropertyStuff;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Commands.Projects
{
    public class RunDesignChecksCommand : CommandBase, IValidatedCommand
    {
        #region Fields (2) 

        private readonly IApplicationController _controller;
        /// <summary>
        /// Its Hierarchy is what IsValid checks.
        /// </summary>
        private OBDEREN.PRINOMEX.Domain.TaggedLeaf _subject;

        #endregion Fields 

        #region Constructors (1) 

        public RunDesignChecksCommand(OBDEREN.PRINOMEX.Domain.IProjectHierarchy project, OBDEREN.PRINOMEX.Domain.TaggedLeaf subject, IApplicationController controller)
        {
            _controller = controller;
            _subject = subject;
        }

        #endregion Constructors 

        #region Methods (3) 

        // Public Methods (2) 

        /// <summary>
        /// Tests enabled status for this command.
        /// </summary>
        /// <value>True if enabled, false otherwise.</value>
        public bool IsValid
        {
            get
            {
                // A hierarchy with zero children disables the command, for example an empty
                // project.
                return _subject.Hierarchy.Children.Length > 0;
            }
        }

        /// <summary>
        /// Add a new chip.
        /// </summary>
        public void addNewChip()
        {
            _controller.AddNewChip();
        }

        public override void Execute()
        {
            // Each enabled ignore preference appends its message, and a period follows only if one
            // was added, so with both preferences off the suffix stays empty.
            string ignoring = string.Empty;
            if (AppPreferences.Instance.IgnoreWarningClassDRCs)
            {
                ignoring += string.Format(UserMessages.DRCsIgnoringWarning);
            }
            if (AppPreferences.Instance.IgnorePerformanceClassDRCs )
            {
                ignoring += string.Format(UserMessages.DRCsIgnoringPerformance);
            }
            if (!string.IsNullOrEmpty(ignoring))
            {
                ignoring += ".";
            }

            // The controller is resolved from ObjectFactory here, not taken from _controller.
            var drcMessage = ObjectFactory.GetInstance<IApplicationController>().RunDesignRuleChecks();
            if (drcMessage.NumTotalViolations == 0)
            {
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateSuccessNotice(UserMessages.DesignRuleChecks, string.Format(UserMessages.DRCsNoViolations, ignoring)));
            }
            else
            {
                var sb = new StringBuilder();
                // On an empty builder, inserting at 0 is the same as appending; the header carries
                // the ignoring suffix and the total count.
                sb.Insert(0, string.Format(UserMessages.DRCsViolationsOccurred, ignoring, drcMessage.NumTotalViolations));
               
                // Unequal counts mean the list was cut short; for example, if 12 violations were
                // found but 8 kept, both numbers go into this note.
                if (drcMessage.NumTotalViolations != drcMessage.NumTruncatedViolations)
                {
                    sb.AppendFormat(UserMessages.DRCsTooManyViolationsRestriceted5, drcMessage.NumTotalViolations, drcMessage.NumTruncatedViolations);
                }
                // Adds one formatted line per kept violation: its reference name, rule type and
                // summary.
                foreach (var violation in drcMessage.TruncatedList)
                {
                    sb.AppendFormat(UserMessages.DrcFormatLine,
                                    violation.ReferenceName,
                                    violation.Result.DesignRuleType.ToString(),
                                    violation.Result.Summary
                        );
                }
                // Any violation yields a warning instead of the success notice.
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateWarning(UserMessages.DesignRuleChecks,  sb.ToString()));
            }
        }

        #endregion Methods 

        #region Properties (2) 

        public override string Text
        {
            get
            {
                // With no arguments, string.Format only resolves escaped braces, so the label is
                // RunDRCLong as written.
                return string.Format(UserMessages.RunDRCLong);
            }
        }

        public override Pictures Picture
        {
            get { return Pictures.CheckDRCs; }
        }

        #endregion Properties 
    }
}
