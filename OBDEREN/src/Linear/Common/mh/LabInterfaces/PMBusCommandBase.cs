/*
 * Base for commands bound to a PMBus master and a 7-bit device address. It notifies subclasses
 * through OnDeviceAddressChanged when the address actually changes.
 */
using System;
using System.Runtime.CompilerServices;
using Linear.common.mh.LabInterfaces;

#nullable enable

namespace Linear.common.mh.LabInterfaces;

public class PMBusCommandBase
{
    public const int ARA_ADDRESS = 12;

    public IPMBusMaster1p2 Master { [MethodImpl(MethodImplOptions.NoInlining)] get { return master; } }

    public int DeviceAddress
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return deviceAddress; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // The accepted range is 0 to 119 except 12; for example, 119 passes while 120 and 12
            // throw. The constructor does not apply these checks.
            if (value < 0)
                throw new ArgumentOutOfRangeException("value", "DeviceAddress < zero");
            if (value == ARA_ADDRESS)
                throw new ArgumentOutOfRangeException("value", "DeviceAddress == ARA_ADDRESS = 12");
            if (value > 119) // DeviceAddress > 0x77
                throw new ArgumentOutOfRangeException("value", "DeviceAddress > Address range 7-bits");

            // The new address is stored before the event fires, and setting the same value raises
            // no event.
            var addressChanged = deviceAddress != value;
            deviceAddress = value;
            if (addressChanged)
                if (OnDeviceAddressChanged != null)
                    OnDeviceAddressChanged(value);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PMBusCommandBase(IPMBusMaster1p2 master, int deviceAddress)
    {
        this.master = master;
        this.deviceAddress = deviceAddress;
    }

    private readonly IPMBusMaster1p2 master;

    private int deviceAddress;

    protected event PMBusDeviceAddressEvent OnDeviceAddressChanged;
}
