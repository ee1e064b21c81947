/*
 * Gives the delegate signatures for a control's write and read events. Each handler gets the
 * sending control and cancellable event arguments. The write handler also gets the value to write,
 * and the read handler returns the value read as an int.
 */
using System;
using Linear.common.mh.LabInterfaces.Controls;

namespace Linear.common.mh.LabInterfaces.Controls
{
  public delegate void WriteEventHandler(PMBusBaseOperationControl sender, CancelWithReasonEventArgs e, int valueToWrite);

  public delegate Int32 ReadEventHandler(PMBusBaseOperationControl sender, CancelWithReasonEventArgs e);
}
