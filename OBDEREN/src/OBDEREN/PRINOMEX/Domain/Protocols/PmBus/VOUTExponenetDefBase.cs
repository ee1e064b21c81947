namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Type argument of the fault-log structures and channel statuses (ChanStatus77&lt;T&gt;, FaultLogPeaks*):
    /// the VOUT_MODE exponent, scale and offset their Linear16 voltages are decoded with.
    /// </summary>
    public abstract class VOUTExponenetDefBase
    {
        public abstract int VOUT_MODE_EXPONENT { get; }

        public virtual float VOUT_SCALE_FACTOR
        {
            get { return 1f; }
        }

        public virtual float VOUT_OFFSET_VALUE
        {
            get { return 0f; }
        }
    }

    /// <summary>
    /// VOUT_MODE exponent -10 (as HardCodedModes(-10) for the OBDEREN2971 variants).
    /// </summary>
    public class Exponent10 : VOUTExponenetDefBase
    {
        public override int VOUT_MODE_EXPONENT
        {
            get { return -10; }
        }
    }

    /// <summary>
    /// VOUT_MODE exponent -13.
    /// </summary>
    public class Exponent13 : VOUTExponenetDefBase
    {
        public override int VOUT_MODE_EXPONENT
        {
            get { return -13; }
        }
    }

    /// <summary>
    /// The fixed VOUT_MODE of the OBDEREN297x parts, exponent -13 (as HardCodedModes(-13) for them).
    /// </summary>
    public class ObdeRen297xVoutExpDef : Exponent13
    {
    }
}
