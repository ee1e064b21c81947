/*
 * Supplies the command table for eMfrType.Ltm4700. A static instance is created when the type
 * initializes and reached through Instance. Its myCreateCommandInfo runs the
 * Obderen3884_G44Commands setup before its own entries, so the replacements here are applied over
 * the inherited values.
 */
using Linear.Common.Interfaces;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    using PMBus = Linear.Common.Protocols.Pmbus.ePmbusCommand;
    /// <summary>
    /// Starts from the Obderen3884_G44Commands table and overrides current limits, on/off timing
    /// and retry and restart delays.
    /// </summary>
    public class Ltm4700Commands : Obderen3884_G44Commands
    {
        /// <summary>
        /// The static field initializer builds the shared object. The constructor is public, so
        /// other instances can still be created alongside it.
        /// </summary>
        private static Ltm4700Commands _instance = new Ltm4700Commands(); public Ltm4700Commands() : base() { }
        public static Ltm4700Commands Instance { get => _instance; }

        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            base.myCreateCommandInfo(cmds);
            // The warning limit of 55.0 set next sits below this fault limit of 65.0, in the PMBus
            // order where a warning comes before the fault.
            cmds.replaceDatasheetInfo((byte)PMBus.IOUT_OC_FAULT_LIMIT, "153734;Thermal Shutdown*    ", 65.0); 
            cmds.replaceDatasheetInfo((byte)PMBus.IOUT_OC_WARN_LIMIT,     "153836;TEMPERATURE*    ", 55.0); 
            // A rise time of 8.0 stays below the TON_MAX_FAULT_LIMIT of 10.0 set next; in PMBus
            // that limit bounds how long the output may take to reach regulation.
            cmds.replaceDatasheetInfo((byte)PMBus.TON_RISE, "61110;I1_TRIP* ![CDATA[(PKG = LGA)]] TOTAL for TRACK 1&2 OR I1_TRIP (PKG= BGA PER IOUT_CAL_GAIN) for TRACK 1&2.", 8.0); 
            cmds.replaceDatasheetInfo((byte)PMBus.TON_MAX_FAULT_LIMIT, "61130;I1_TRIP* ![CDATA[(PKG = LGA)]] TOTAL for TRACK 1&2 OR I1_TRIP (PKG= BGA PER IOUT_CAL_GAIN) for TRACK 1&2.A", 10.0);
            cmds.replaceDatasheetInfo((byte)PMBus.TOFF_FALL,     "159260;I1_OCP_TRIP* PKG (LGA) OCP_TRIP1&2 = I1_OCP*12/Rovra0 + I2_ocp*12/Rovra0;  PKG (BGA) OCP_TRIP1(PER IOUT_CAL_GAIN)&2(PER IOUT_CAL_GAIN)",       8.0)  ; 
            cmds.replaceDatasheetInfo((byte)PMBus.TOFF_MAX_WARN_LIMIT, "159282;I1_OCP BGA   I2_OCP BGA    MAX_I1,2_OCP LGA",       150.0);
            // The retry delay (350.0) and the restart delay (500.0) are both replaced here.
            cmds.replaceDatasheetInfo((byte)PMBus.MFR_RETRY_DELAY, "252056;LTM4668=90A, LTM4668A=100A, LTM4668B=120A, LTM4669=150A, LTM4674=25A, LTM4674A=35A, LTM4674I=15A, LTM4675=50A, LTM4677=70A, LTM4678=90A LTM4667=50A, LTM4667A=60A, LTM4667B=70A, LTM4670=25A" , 350.0);
            cmds.replaceDatasheetInfo((byte)PMBus.MFR_RESTART_DELAY, "252742;LTM4668=90A, LTM4668A=100A, LTM4668B=120A, LTM4669=150A, LTM4674=25A, LTM4674A=35A, LTM4674I=15A, LTM4675=50A, LTM4677=70A, LTM4678=90A LTM4667=50A, LTM4667A=60A, LTM4667B=70A, LTM4670=25A", 500.0);
            // MFR_POUT_MAX is added, not replaced, and its value comes from ChipInfo for
            // eMfrType.Ltm4700.
            cmds.addDatasheetInfo((byte)PMBus.MFR_POUT_MAX,     "253632;Nominal PIN − POUT*",   (double)ChipInfo.GetNomDCRForMfrType(eMfrType.Ltm4700));
        }
    }
}
