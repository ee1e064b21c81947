/*
 * Max20860BCommands keeps every Max20860ACommands setting under its own singleton. The only
 * difference is a command list that puts PAGE ahead of every inherited command.
 */
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.Workspace;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
    using cltCmd = CltPmbusCommand;

    public class Max20860BCommands : Max20860ACommands {
        private static Max20860BCommands _instance;

        static Max20860BCommands() {
            _instance = new Max20860BCommands();
        }

        private Max20860BCommands()
            : base() {
        }

        public static new Max20860BCommands Instance {
            get { return _instance; }
        }

        protected override void addCommands() {
            // Commands already exists here because the base constructor creates it before calling
            // this override. Adding first makes PAGE index 0.
            Commands.Add(cltCmd.PAGE);
            base.addCommands();
        }
    }
}
