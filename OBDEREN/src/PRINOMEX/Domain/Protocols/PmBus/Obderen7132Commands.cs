

/*
 * Adapts an inherited PMBus command set to one device variant. The constructor swaps several
 * inherited commands for alternatives, and the property overrides return fixed voltage and input
 * limits. Datasheet lookups (command names, default values and product mappings) all go through
 * one RegularCommandsWithXmlDatasheetInfo object, which datasheetInfo creates on first use. That
 * object is given myCreateCommandInfo as a callback, which registers the per-command datasheet
 * table and then sets a flag. A shared instance is built when the type initializes and is exposed
 * through Instance.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

using Array = System.Array;
using OBDEREN.PRINOMEX.Workspace;
using System;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain.Protocols.PmBus
{
public class Obderen7132Commands: Obderen3886Commands
{
    /// <summary>
    /// Created during type initialization, so the constructor's command swaps have already run
    /// before any caller reads Instance.
    /// </summary>
    private static Obderen7132Commands _instance = new Obderen7132Commands();
    /// <summary>
    /// Stays false until myCreateCommandInfo has registered its whole table, because the assignment
    /// is its last step.
    /// </summary>
    private bool _ranCreateCommandInfo = false;
    /// <summary>
    /// Null until the first datasheetInfo call, then reused for every later lookup.
    /// </summary>
    private RegularCommandsWithXmlDatasheetInfo _datasheetInfo;

    public override float maxVin
    {
        [MethodImpl()]
        get
        {
            return 20.0f;
        }
    }

    public override float maxHiRangeVout
    {
        [MethodImpl()]
        get
        {
            return 5.50f; // V
        }
    }

    public override float maxLoRangeVout
    {
        [MethodImpl()]
        get
        {
            return 2.75f; // V
        }
    }

    /// <summary>
    /// At 2.5 V this sits below maxLoRangeVout (2.75 V), so voltages from 2.5 to 2.75 V fall within
    /// both the low and high range limits.
    /// </summary>
    protected override float minimumVoutInHiRange
    {
        [MethodImpl()]
        get
        {
            return 2.5f; // V
        }
    }

    public static Obderen7132Commands Instance
    {
        [MethodImpl()]
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Reading this property can create the datasheet object as a side effect, because it goes
    /// through datasheetInfo.
    /// </summary>
    public override LtProdMappingsBase LtProdMappings
    {
        [MethodImpl()]
        get
        {
            return this.datasheetInfo().LtProdMappings;
        }
    }

    /// <summary>
    /// Each removeCommand is paired with an addCommand of its replacement, so every affected
    /// command has exactly one variant registered.
    /// </summary>
    [MethodImpl()]
    public Obderen7132Commands()
    {
        removeCommand(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886);
        addCommand(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884);
        removeCommand(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886);
        addCommand(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3884); // Code for using 3884 struct instead of 3886
        removeCommand(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3886);
        addCommand(CltPmbusCommand.FREQUENCY_SWITCH_OBDEREN3884); // Code for using 3884 struct instead of 3886

        // The compensation command is replaced by the 7132-specific entry rather than a 3884 one.
        removeCommand(CltPmbusCommand.MFR_PWM_COMP);
        addCommand(CltPmbusCommand.MFR_PWM_COMP_OBDEREN7132);
    }

    /// <summary>
    /// This overload takes the raw command code, while the overload below takes the enum; both
    /// resolve against the same lazily built datasheet object.
    /// </summary>
    [MethodImpl()]
    public override string GetDatasheetName(ushort cmd)
    {
        return datasheetInfo().GetDatasheetName(cmd);
    }

    /// <summary>
    /// The result can depend on the page property bag passed in, which is forwarded unchanged to
    /// the datasheet object.
    /// </summary>
    [MethodImpl()]
    protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd)
    {
        return datasheetInfo().GetDefaultValue(bag, cmd);
    }

    [MethodImpl()]
    public override string GetDatasheetName(CltPmbusCommand cmd)
    {
        return datasheetInfo().GetDatasheetName(cmd);
    }

    [MethodImpl()]
    protected void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
    {
        cmds.addDatasheetInfo((0x01), "80", 0x80);
        cmds.addDatasheetInfo((0x02), "1E", 0x1E);
        cmds.addDatasheetInfo((0x10), "E0", 0x00);
        cmds.addDatasheetInfo((0x21), "2E", 1.0);
        cmds.addDatasheetInfo((0x24), "E8", 2.75);
        cmds.addDatasheetInfo((0x25), "F1", 1.05);
        cmds.addDatasheetInfo((0x26), "FA", 0.95);
        cmds.addDatasheetInfo((0x27), "03BF06", 0.25);
        cmds.addDatasheetInfo((0x33), "17B7", 425.0);
        cmds.addDatasheetInfo((0x35), "EC", 6.5);
        cmds.addDatasheetInfo((0x36), "F4", 6.0);
        cmds.addDatasheetInfo((0x38), "03E0", 0.32);
        cmds.addDatasheetInfo((0x40), "8080", 1.1);
        cmds.addDatasheetInfo((0x41), "98", 184);
        cmds.addDatasheetInfo((0x42), "0C0A", 1.075);
        cmds.addDatasheetInfo((0x43), "F80F", 0.925);
        cmds.addDatasheetInfo((0x44), "E40E", 0.9);
        cmds.addDatasheetInfo((0x45), "B8", 184);
        cmds.addDatasheetInfo((0x46), "2C02", 45.0);
        cmds.addDatasheetInfo((0x47), "0000", 0);
        cmds.addDatasheetInfo((0x4A), "C01B", 35.0);
        cmds.addDatasheetInfo((0x4F), "903A", 100.0);
        cmds.addDatasheetInfo((0x50), "A8", 184);
        cmds.addDatasheetInfo((0x51), "5702", 85.0);
        cmds.addDatasheetInfo((0x53), "58FA", -40.0);
        cmds.addDatasheetInfo((0x54), "", 184);
        cmds.addDatasheetInfo((0x55), "300C", 15.5);
        cmds.addDatasheetInfo((0x56), "3400", 128);
        cmds.addDatasheetInfo((0x58), "", 6.3);
        cmds.addDatasheetInfo((0x5D), "503F", 10.0);
        cmds.addDatasheetInfo((0x60), "C000", 0.0);
        cmds.addDatasheetInfo((0x61), "0816", 8.0);
        cmds.addDatasheetInfo((0x62), "0C1A", 10.0);
        cmds.addDatasheetInfo((0x63), "B8", 184);
        cmds.addDatasheetInfo((0x64), "E045", 0.0);
        cmds.addDatasheetInfo((0x65), "081F", 8.0);
        cmds.addDatasheetInfo((0x66), "2E0A", 150.0);
        cmds.addDatasheetInfo((0x7A), "8000", 0);
        cmds.addDatasheetInfo((0x7B), "8010", 0);
        cmds.addDatasheetInfo((0x7C), "8000", 0);
        cmds.addDatasheetInfo((0x7D), "0000", 0);
        cmds.addDatasheetInfo((0x7E), "0000", 0);
        cmds.addDatasheetInfo((0x80), "0000", 17);
        cmds.addDatasheetInfo((0xB0), "0000", 0);
        cmds.addDatasheetInfo((0xB1), "0000", 0);
        cmds.addDatasheetInfo((0xB2), "8000", 0);
        cmds.addDatasheetInfo((0xB3), "8000", 0);
        cmds.addDatasheetInfo((0xB4), "", 0);
        cmds.addDatasheetInfo((0xB9), "", 0.0);
        cmds.addDatasheetInfo((0xBA), "", 0.0);
        cmds.addDatasheetInfo((0xD0), "1D", 29);
        cmds.addDatasheetInfo((0xD1), "21", 33);
        cmds.addDatasheetInfo((0xD2), "6963", 27027);
        cmds.addDatasheetInfo((0xD3), "AD", 173);
        cmds.addDatasheetInfo((0xD4), "C7", 199);
        cmds.addDatasheetInfo((0xD5), "C0", 192);
        cmds.addDatasheetInfo((0xDB), "802E", 350.0);
        cmds.addDatasheetInfo((0xDC), "E674", 500.0);
        cmds.addDatasheetInfo((0xE6), "4F", 79);
        cmds.addDatasheetInfo((0xE8), "9605", 5.0);
        cmds.addDatasheetInfo((0xF5), "10", 16);
        cmds.addDatasheetInfo((0xF6), "0C0F", 3900);
        cmds.addDatasheetInfo((0xF7), "E8", 1000.0);
        cmds.addDatasheetInfo((0xF8), "4000", 16384);
        cmds.addDatasheetInfo((0xF9), "0040", 0.0);
        cmds.addDatasheetInfo((0xFA), "8000", 128);
        // Set only after every entry is added, so an exception from any addDatasheetInfo call
        // leaves the flag false.
        this._ranCreateCommandInfo = true;
    }

    // Related to getting data from the datasheet at time of first access call.
    [MethodImpl()]
    protected XmlDrivenCommandsBase datasheetInfo()
    {
        // The first call builds the object, handing it this method as the table-building callback,
        // this instance and the value -12. Every later call returns that same object.
        if(this._datasheetInfo == null)
            this._datasheetInfo = new RegularCommandsWithXmlDatasheetInfo(myCreateCommandInfo, this, -12);

        return this._datasheetInfo;
    }

}
 
}
