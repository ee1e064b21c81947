/*
 * Contract to show an opt-in/out prompt and report privacy version.
 */
namespace ObservabilityLib.ClientImplement
{
    public interface IConsentRequester
    {
        int ShowOptInOut();
        int CurrentPrivacyVersion { get; }
    }
}
