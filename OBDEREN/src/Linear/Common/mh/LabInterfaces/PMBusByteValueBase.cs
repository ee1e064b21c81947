/*
 * Holds a byte value whose changes can be vetoed by OnValueChanged subscribers before the value is
 * stored. Subclasses can redirect storage through the OnValueGet and OnValueSet hooks.
 * RequestedValue exposes the pending value only while the event is running.
 */
using System;
using System.Runtime.CompilerServices;
using Linear.common.mh.LabInterfaces;

#nullable enable

namespace Linear.common.mh.LabInterfaces;

public class PMBusByteValueBase
{
    public event CancelWithReasonEventHandler OnValueChanged;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PMBusByteValueBase() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PMBusByteValueBase(byte value) => rawValue = value;

    /// <summary>
    /// Formats the stored field, not OnValueGet, as two uppercase hex digits; for example, 10 gives
    /// 0x0A.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString() => string.Format("0x{0:X2}", rawValue);

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual byte OnValueGet() => rawValue;
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnValueSet(byte newValue) => rawValue = newValue;

    public byte Value
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return OnValueGet();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // The event fires only when handlers exist and the value differs; otherwise the value
            // is stored with no check.
            if (OnValueChanged != null && OnValueGet() != value)
            {
                var cancelArgs = new CancelWithReasonEventArgs();
                requestedValue = value;
                requestedValueValid = true;
                // A handler exception is kept in ReasonException and is not rethrown here; only
                // Cancel decides whether the setter throws.
                try
                {
                    OnValueChanged(this, cancelArgs);
                }
                catch (Exception err) { cancelArgs.ReasonException = err; }
                requestedValueValid = false;
                // On cancel the setter throws before OnValueSet runs, so the old value stays.
                if (cancelArgs.Cancel)
                    throw new ApplicationException(
                        String.Format("Calling OnValueChanged with {0}: {1}", value, cancelArgs.Reason));
            }
            OnValueSet(value);
        }
    }

    public byte RequestedValue
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (!requestedValueValid)
                throw new ApplicationException("RequestedValue not valid outside of OnValueChanged event");
            return requestedValue;
        }
    }

    protected byte RawValue => rawValue;

    private byte rawValue;

    private byte requestedValue;

    private bool requestedValueValid;
}
