namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A yes/no type argument of the fault-log structures (the CH0NEG/CH1NEG parameters of the OBDEREN2971
    /// logs): Yes or No.
    /// </summary>
    public abstract class BoolBase
    {
        public abstract bool Value { get; }
    }

    public class Yes : BoolBase
    {
        public override bool Value
        {
            get { return true; }
        }
    }

    public class No : BoolBase
    {
        public override bool Value
        {
            get { return false; }
        }
    }
}
