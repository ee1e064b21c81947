namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The PWM phase layout of one PHASE setting of the OBDEREN3888, as CltMfrPhaseObderen3888DataValue
    /// builds and caches it.
    /// </summary>
    public class ChannelPhaseConfig
    {
        private readonly PwmPhaseInfo[] _pwmPhaseInfo;

        public ChannelPhaseConfig(PwmPhaseInfo[] pwmPhaseInfo)
        {
            _pwmPhaseInfo = pwmPhaseInfo;
        }

        public PwmPhaseInfo[] GetPwmPhaseInfo()
        {
            return _pwmPhaseInfo;
        }
    }
}
