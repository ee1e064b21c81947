/*
 * Builds the LT7184S command set by reusing the LT7182S set, swapping the LT7182S PWM-mode command
 * for the LT7184S one and then overriding the datasheet entry for code 0xd0. The static
 * constructor creates one shared instance, which Instance returns.
 */
namespace PRINOMEX.Domain.Protocols.PmBus
{
    using System.Runtime.CompilerServices;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

    public class Lt7184SCommands : Lt7182SCommands
    {
        private static Lt7184SCommands _instance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Lt7184SCommands()
        {
            _instance = new Lt7184SCommands();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Lt7184SCommands()
        {
            // Removing before adding keeps only the LT7184S PWM-mode entry in the inherited list.
            this._commands.Remove(CltPmbusCommand.MFR_PWM_MODE_LT7182S);
            this._commands.Add(CltPmbusCommand.MFR_PWM_MODE_LT7184S);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            base.myCreateCommandInfo(cmds);
            // Runs after the base fill, so this entry takes the place of whatever the base
            // registered for 0xd0.
            cmds.replaceDatasheetInfo(0xd0, DataFormats.ConvertFromChar(CommandFormats.ReadWriteWord), 0x8d7, 0x857);
        }

        public static Lt7184SCommands Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                _instance;
        }
    }
}
