/*
 * Holds two wizard settings, InvertOffSequence and SystemName, which default to false and an empty
 * string and are filled from the V3 wizard section of a project configuration.
 */
using Linear.Common.ProjectConfig.V3;

namespace OBDEREN.PRINOMEX.Domain
{
    public class WizardConfigurationConfigState : IWizardConfigurationConfigState
    {
        private bool _bInvertOffSequence;

        private string _strSystemName;

        public WizardConfigurationConfigState()
        {
            InvertOffSequence = false;
            SystemName = string.Empty;
        }

        public bool InvertOffSequence
        {
            get
            {
                return _bInvertOffSequence;
            }
            private set
            {
                _bInvertOffSequence = value;
            }
        }

        public string SystemName
        {
            get
            {
                return _strSystemName;
            }
            private set
            {
                _strSystemName = value;
            }
        }

        /// <summary>
        /// The setters are private, so this method is the only way to change the values after
        /// construction; a null config or a null WizardConfigurationV3 section throws
        /// NullReferenceException.
        /// </summary>
        public void CopyFromV3Config(ProjectConfig config)
        {
            InvertOffSequence = config.WizardConfigurationV3.InvertOffSequence;
            SystemName = config.WizardConfigurationV3.SystemName;
        }
    }
}
