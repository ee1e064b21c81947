/*
 * Event handler signature that carries a sender and CancelWithReasonEventArgs.
 */
using System;

namespace Linear.common.mh.LabInterfaces
{
  public delegate void CancelWithReasonEventHandler(Object sender, CancelWithReasonEventArgs e);
}
