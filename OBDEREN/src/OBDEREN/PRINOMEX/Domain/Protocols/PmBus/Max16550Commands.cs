/*
 * Max16550Commands extends the Max16545Commands set as a singleton built by its static
 * constructor. Its addCommands override appends MFR_DATE_MAXIM and PEAK_VOUT_MAX165XX.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.Workspace;
using PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    using cltCmd = CltPmbusCommand;

    public class Max16550Commands : Max16545Commands {
        private static Max16550Commands _instance;

        static Max16550Commands() {
            _instance = new Max16550Commands();
        }

        public static new Max16550Commands Instance {
            get { return _instance; }
        }

        protected Max16550Commands()
            : base() {
        }

        protected override void addCommands() {
            // The base list is filled first, so the two extra commands come after every inherited
            // entry.
            base.addCommands();

            _commands.Add(cltCmd.MFR_DATE_MAXIM);
            _commands.Add(cltCmd.PEAK_VOUT_MAX165XX);
        }
    }
}
