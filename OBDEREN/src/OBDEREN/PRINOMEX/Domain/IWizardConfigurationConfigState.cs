/*
 * Exposes wizard settings and copies them in from a V3 project configuration.
 */
using Linear.Common.ProjectConfig.V3;

namespace OBDEREN.PRINOMEX.Domain
{
    public interface IWizardConfigurationConfigState
    {
        bool InvertOffSequence { get; }
        string SystemName { get; }

        void CopyFromV3Config(ProjectConfig config);
    }
}
