/*
 * Builds the chip-specific PMBus command set as a single shared instance. The base constructor
 * supplies the predecessor chip's commands, and this constructor then removes the ones this chip
 * lacks and adds its own variants. Voltage and input limits are fixed overrides. Datasheet names,
 * default values and product mappings are all forwarded to one cached datasheet-info object. That
 * object is built on first use and given the table in myCreateCommandInfo as a callback, so every
 * lookup shares the state held in _datasheetInfo.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using OBDEREN.PRINOMEX.Workspace;
using System.Runtime.CompilerServices;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;
using PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Provides access to OBDEREN3887 PMBus commands supported by LorveRia.
    /// </summary>
    public class Obderen3887Commands : Obderen3886CommandsBase
    {
        /// <summary>
        /// Created during type initialization, so the command-list edits in the constructor run
        /// once for the object that every Instance call returns.
        /// </summary>
        static Obderen3887Commands _instance = new Obderen3887Commands();

        /// <summary>
        /// Stays null until datasheetInfo() first runs; after that the same object serves every
        /// lookup.
        /// </summary>
        RegularCommandsWithXmlDatasheetInfo _datasheetInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Obderen3887Commands() : base()
        {
            //
            // Start with obderen3886 defaults for both chip and page...
            //

            // ...and then remove/add commands supported differently by chip

            removeCommand(FREQUENCY_SWITCH_OBDEREN3886);
            // Swaps the frequency-switch entry for this chip's variant, and the removal comes
            // first so the predecessor's version does not remain in the list.
            addCommand(FREQUENCY_SWITCH_OBDEREN3887);

            addCommand(READ_DUTY_CYCLE);

            // Removed with no replacement, so this set offers no such reading for this chip.
            removeCommand(READ_PIN);

            removeCommand(MFR_PWM_COMP);

            removeCommand(MFR_PWM_MODE_OBDEREN3886);
            // Uses the same swap pattern: the predecessor's PWM mode entry is taken out before
            // this chip's entry goes in.
            addCommand(MFR_PWM_MODE_OBDEREN3887);

            // Input-current handling differs: three predecessor entries are dropped and only an
            // offset command is added in their place.
            removeCommand(MFR_IIN_PEAK_OBDEREN);
            removeCommand(MFR_READ_ICHIP_OBDEREN);
            removeCommand(MFR_IIN_CAL_GAIN_OBDEREN);
            addCommand(MFR_IIN_OFFSET_OBDEREN);

            // Added with no matching removal; it has no predecessor counterpart in this list.
            addCommand(MFR_READ_IIN_CHAN_FENVANIX);

            removeCommand(MFR_PWM_CONFIG_OBDEREN3886);
            addCommand(MFR_PWM_CONFIG_OBDEREN3887);

            // Final edit; any command not touched above stays as the base constructor left it.
            removeCommand(MFR_RVIN);
        }

        public static Obderen3887Commands Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _instance; }
        }

        /// <summary>
        /// Maximum Vout of UltraFast Hi Range
        /// </summary>
        public override float maxHiRangeVout { [MethodImpl(MethodImplOptions.NoInlining)] get { return 5.5f; } }

        /// <summary>
        /// Maximum Vout of UltraFast Hi Range Max
        /// </summary>
        public override float maxHiRangeVoutMax { [MethodImpl(MethodImplOptions.NoInlining)] get { return 5.5f; } }

        /// <summary>
        /// Maximum Vout of UltraFast Lo Range Max
        /// </summary>
        public override float maxLoRangeVoutMax { [MethodImpl(MethodImplOptions.NoInlining)] get { return 2.75f; } }

        /// <summary>
        /// Maximum Vout of UltraFast Lo Range
        /// </summary>
        public override float maxLoRangeVout { [MethodImpl(MethodImplOptions.NoInlining)] get { return 2.75f; } }

        /// <summary>
        /// Maximum Vin - 20V
        /// </summary>
        public override float maxVin { [MethodImpl(MethodImplOptions.NoInlining)] get { return 20f; } }

        public override LtProdMappingsBase LtProdMappings
        {
            // Mappings also come from the lazily built datasheet info, so reading this property
            // can be what creates that object.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return datasheetInfo().LtProdMappings;  }
        }

        /// <summary>
        /// Together with maxHiRangeVout, the high range spans 2.5 to 5.5, overlapping the low
        /// range, which tops out at 2.75.
        /// </summary>
        protected override float minimumVoutInHiRange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 2.5f; }
        }

        /// <summary>
        /// Looks up by raw command code, while the overload below takes a command object; both go
        /// through the same cached datasheet info.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String GetDatasheetName(UInt16 cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
        {
            // Defaults are read from the datasheet table instead of the base implementation, with
            // the page's property bag passed along as context.
            return datasheetInfo().GetDefaultValue(bag, cmd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String GetDatasheetName(CltPmbusCommand cmd)
        {
            return datasheetInfo().GetDatasheetName(cmd);
        }

        /// <summary>
        /// Virtual so a derived class can supply its own table. It receives the datasheet-info
        /// object and registers one entry per command code, each with a hex string and a numeric
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            // Codes are registered in ascending order and none repeats; the hex strings are one,
            // two or four bytes long.
            cmds.addDatasheetInfo(0x01, "806c", 128);

            cmds.addDatasheetInfo(0x02, "1e", 30);

            cmds.addDatasheetInfo(0x10, "00", 0);

            cmds.addDatasheetInfo(0x21, "80", 1.0);

            cmds.addDatasheetInfo(0x24, "80", 2.75);
            
            cmds.addDatasheetInfo(0x25, "8a", 1.05);
            
            cmds.addDatasheetInfo(0x26, "0b", 0.95);

            cmds.addDatasheetInfo(0x27, "0a", 0.25);

            cmds.addDatasheetInfo(0x33, "9c5c", 350.0);
            
            cmds.addDatasheetInfo(0x35, "da86", 6.5);

            cmds.addDatasheetInfo(0x36, "ca86", 6.0);

            cmds.addDatasheetInfo(0x38, "0000b440", 1.8);

            cmds.addDatasheetInfo(0x40, "1a02", 1.1);
            
            cmds.addDatasheetInfo(0x41, "b8", 184);

            cmds.addDatasheetInfo(0x42, "cf01", 1.075);

            cmds.addDatasheetInfo(0x43, "0002", 0.925);
            
            cmds.addDatasheetInfo(0x44, "9201", 0.9);

            cmds.addDatasheetInfo(0x45, "b8", 184);

            cmds.addDatasheetInfo(0x46, "05", 29.75);
            
            cmds.addDatasheetInfo(0x47, "b8", 0);

            cmds.addDatasheetInfo(0x4A, "00", 20.0);
            
            cmds.addDatasheetInfo(0x4F, "3e", 100.0);

            cmds.addDatasheetInfo(0x50, "b8", 184);

            cmds.addDatasheetInfo(0x51, "00", 85.0);
            
            cmds.addDatasheetInfo(0x53, "98", -40.0);

            cmds.addDatasheetInfo(0x54, "d6", 184);

            cmds.addDatasheetInfo(0x55, "01", 15.5);

            cmds.addDatasheetInfo(0x56, "", 128);

            cmds.addDatasheetInfo(0x58, "1108", 6.3);

            cmds.addDatasheetInfo(0x5D, "00", 10.0);

            cmds.addDatasheetInfo(0x60, "ea03", 0.0);

            cmds.addDatasheetInfo(0x61, "", 8.0);

            cmds.addDatasheetInfo(0x62, "", 10.0);

            cmds.addDatasheetInfo(0x63, "", 184);

            cmds.addDatasheetInfo(0x64, "", 0.0);

            cmds.addDatasheetInfo(0x65, "", 8.0);

            cmds.addDatasheetInfo(0x66, "", 150.0);

            cmds.addDatasheetInfo(0x7A, "0000", 0);

            cmds.addDatasheetInfo(0x7B, "0000", 0);

            cmds.addDatasheetInfo(0x7C, "c800", 0);

            cmds.addDatasheetInfo(0x7D, "c800", 0);

            cmds.addDatasheetInfo(0x7E, "", 0);

            cmds.addDatasheetInfo(0x80, "f900", 17);

            // The hex string and the number are separate fields: this entry shares its hex string
            // with 0x80 but carries a different number.
            cmds.addDatasheetInfo(0xB0, "f900", 0);

            cmds.addDatasheetInfo(0xB1, "", 0);

            cmds.addDatasheetInfo(0xB2, "0000", 0);

            cmds.addDatasheetInfo(0xB3, "", 0);

            cmds.addDatasheetInfo(0xB4, "", 0);

            cmds.addDatasheetInfo(0xD0, "9600", 29);

            cmds.addDatasheetInfo(0xD1, "b600", 97);

            cmds.addDatasheetInfo(0xD2, "bb00", 27027);

            cmds.addDatasheetInfo(0xD4, "", 195);

            cmds.addDatasheetInfo(0xD5, "", 192);

            cmds.addDatasheetInfo(0xDB, "185d", 350.0);
            
            cmds.addDatasheetInfo(0xDC, "4800", 500.0);

            cmds.addDatasheetInfo(0xE6, "c1", 79);

            cmds.addDatasheetInfo(0xE9, "0000", 37683);

            cmds.addDatasheetInfo(0xF5, "3fbe", 16);

            cmds.addDatasheetInfo(0xF6, "0f", 3900);

            cmds.addDatasheetInfo(0xF8, "8001", 16384);

            cmds.addDatasheetInfo(0xF9, "", 0.0);

            cmds.addDatasheetInfo(0xFA, "", 128);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected XmlDrivenCommandsBase datasheetInfo()
        {
            // Lazy creation means no datasheet object exists until a name, default or mapping is
            // first requested.
            if (_datasheetInfo == null)
            {
                // Hands the table method over as a delegate along with this command set.
                _datasheetInfo = new RegularCommandsWithXmlDatasheetInfo(myCreateCommandInfo, this, -12);
            }
            // Every later call returns this same cached object.
            return _datasheetInfo;
        }  
    }
}
