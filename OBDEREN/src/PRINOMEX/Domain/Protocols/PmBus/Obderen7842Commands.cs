namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Command table for the 7842. The program handles it as a 7106 throughout (same chip wrapper
    /// and model, same fault clearing), and no difference of its commands is known, so it keeps the
    /// 7106 table unchanged.
    /// </summary>
    public class Obderen7842Commands : Obderen7106Commands
    {
        private static Obderen7842Commands _instance = new Obderen7842Commands();

        public static new Obderen7842Commands Instance
        {
            get { return _instance; }
        }

        protected Obderen7842Commands()
            : base()
        {
        }
    }
}
