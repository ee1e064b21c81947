/*
 * Lets callers outside the main form change device settings through the nested
 * ControlActionWatcher, working on one watched page (_devicePage and its property bag _pageBag) or
 * on every page of every user-visible chip. Most methods only change cached field values in page
 * property bags, taken from _pageBag or fetched per page from the IPagePropertyRegistry instance.
 * A few also write to the device at once over SMBus, selecting the page with PAGE first. Others
 * hand the work to menu commands through MenuRegistry, or to shell, controller and project-state
 * instances resolved through ObjectFactory. Bus writes and most system-wide edits run inside the
 * hierarchy's DisposableLockWithComms, with the chip's temporary connection and mux connection
 * nested inside it for bus access. _devicePage and _pageBag are read by these methods but never
 * assigned by them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Web.Services;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using PRINOMEX.PropertyStuff;
using LorveRia.Plugin;
using Linear.Common;
using Linear.Common.Interfaces;
using Color = System.Drawing.Color;
using Linear.Common.Updater;
namespace OBDEREN.PRINOMEX.UserInterface

{
    /// <summary>
    ///  Main form of the application  
    /// </summary>
    public partial class ApplicationShell: AdjustableToolPanel, IApplicationShell, IListener<HierarchyChanged>,
        IListener<HierarchyNameChanged>,
        IListener<FocusedSubjectChanged>,
        ISystemObserver,
        IListener<LoadingNewProject>,
        IListener<LoadedNewProject>,
        IListener<FirstTimeChipSelect>,
        IListener<AnyStatusChanged>,
        IListener<SelectedRegisterChanged>,
        IListener<SystemOnlineChanged>,
        IListener<AnyChipLostEvent>,
        IMainAppControl
    {
        #region ControlActionWatcher

        public partial class ControlActionWatcher : IControlActionWatcher
        {
            /// <summary>
            /// Side effect: the page that the control actions applies to becomes soft selected
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetOperation(eOperation operation)
            {
                // Passes now as false, so only the cached OPERATION value changes and nothing is
                // sent over the bus; the value reaches the device only when a later write of this
                // page, such as WriteToHardware, sends it.
                SetOperation(operation, false);
            }

            /// <summary>
            /// Side effect: the page that the control actions applies to becomes soft selected
            /// </summary>
#pragma warning restore 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetOperation(eOperation operation, bool now)
            {
                // With polling disabled the method returns before the cached value is touched, so
                // neither the cache nor the device changes; SetOutputVoltage instead updates its
                // cache whatever the polling state.
                if (_devicePage.Chip.EnablePolling == false)
                {
                    return;
                }

                // There is no HasFieldValue check here, so the watched page's bag must hold an
                // OPERATION field for this call to succeed.
                var fvp = _pageBag.GetFieldValue(CltPmbusCommand.OPERATION.Name);

                // The new operation goes into the cache before any bus access, so the immediate
                // write below and any later write both carry this value.
                fvp.CurrentValue.OperationValue = operation;
                if (now)
                {
                    // The resources are taken in a fixed order: the hierarchy lock with comms,
                    // then the chip's temporary connection, then its mux connection. The using
                    // blocks release them in reverse order, even when a write throws.
                    using (_devicePage.Hierarchy.DisposableLockWithComms)
                    {
                        using (_devicePage.Chip.UsingTemporaryConnection)
                        {
                            using (_devicePage.Chip.UsingTemporaryMuxConnection)
                            {
                                // PAGE is written first so the device applies the paged OPERATION
                                // write to this page. It is not restored afterward, so the device
                                // is left on this page once the method returns.
                                _devicePage.Transport.SmBusTransport.WriteByte(_devicePage.Address,
                                    CltPmbusCommand.PAGE, (byte) _devicePage.PageRef.PageNum);
                                // The write goes through the device page object (WriteFVP), while
                                // SetOutputVoltage writes through the page bag (WriteFvp).
                                _devicePage.WriteFVP(fvp, false);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Side effect: the page that the control actions applies to becomes soft selected.
            /// Write all output pages with this value (even if we don't see them because they are off)
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetSystemOperation(eOperation operation)
            {
                // This is the same polling gate as in SetOperation: with polling off, no page
                // cache changes and the system command is not run.
                if (_devicePage.Chip.EnablePolling == false)
                {
                    return;
                }

                // One hold of the lock covers both the cache loop and the command, so both run
                // while the hierarchy is locked.
                using (_devicePage.Hierarchy.DisposableLockWithComms)
                {
                    IPagePropertyRegistry ppr = ObjectFactory.GetInstance<IPagePropertyRegistry>();

                    // Every page of every user-visible chip is visited, including pages whose
                    // outputs are off. A page whose bag lacks an OPERATION field is skipped rather
                    // than causing an error.
                    foreach (IChip chip in _devicePage.Hierarchy.AllUserVisibleChips)
                    {
                        foreach (IDevicePage page in chip.DevicePages)
                        {
                            var bag = ppr.GetPageBag(page.PageRef);
                            if (bag.HasFieldValue(CltPmbusCommand.OPERATION.Name))
                            {
                                var fvp = bag.GetFieldValue(CltPmbusCommand.OPERATION.Name);
                                // This loop itself does no bus write; it only changes the cached
                                // OPERATION values before the command below is executed.
                                fvp.CurrentValue.OperationValue = operation;
                            }
                        }
                    }

                    // The eOperation value is cast straight to eGroupOperation and passed as the
                    // command's only argument, after the leading true flag.
                    MenuRegistry.ExecuteCommandForHierarchy<SystemOperationCommand>(
                        true, new object[] { (eGroupOperation)operation });
                }
            }

#pragma warning restore 1591

            /// <summary>
            /// Takes effect on next transition of the device.
            /// Side effect: the page that the control actions applies to becomes soft selected.
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetTOnDelay(float tonDelay)
            {
                // If the watched page has no TON_DELAY field, the call has no effect and raises no
                // error. Unlike the OPERATION and VOUT setters, there is no polling check, no lock
                // and no bus write here.
                if (_pageBag.HasFieldValue(CltPmbusCommand.TON_DELAY.Name) == false)
                {
                    return;
                }

                var fvp = _pageBag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name);
                // The delay is set through FloatVal, so the bag's float handling for TON_DELAY
                // decides how the number is stored in the cached register.
                fvp.FloatVal = tonDelay;
            }
#pragma warning restore 1591

            /// <summary>
            /// Takes effect on next transition of the device.
            /// Side effect: the page that the control actions applies to becomes soft selected.
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetTOffDelay(float toffDelay)
            {
                // Follows the same pattern as SetTOnDelay, for TOFF_DELAY: a missing field means
                // the call does nothing, and only the cache changes.
                if (_pageBag.HasFieldValue(CltPmbusCommand.TOFF_DELAY.Name) == false)
                {
                    return;
                }

                var fvp = _pageBag.GetFieldValue(CltPmbusCommand.TOFF_DELAY.Name);
                // Only the cached value changes, so the new delay reaches the device only when the
                // page is written later, for example by WriteToHardware.
                fvp.FloatVal = toffDelay;
            }
#pragma warning restore 1591

            /// <summary>
            /// Writes port configuration and all changed registers to the hardware.
            /// Side effect: the page that the control actions applies to becomes soft selected.
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void WriteToHardware()
            {
                // Runs WriteAllCommand over the hierarchy with no arguments; this method takes no
                // lock and opens no connection itself.
                MenuRegistry.ExecuteCommandForHierarchy<WriteAllCommand>();
            }
#pragma warning restore 1591

            /// <summary>
            /// Marks all ports clean and all registers dirty.
            /// System will re-open the fault log when the fault
            /// log is re-enabled.
            /// Side effect: the page that the control actions applies to becomes soft selected.
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void MarkAllClean()
            {
                // Goes straight to the project configuration state from ObjectFactory, touching
                // neither _devicePage nor _pageBag.
                ObjectFactory.GetInstance<IProjectConfigState>().MarkAllClean();
            }
#pragma warning restore 1591

            /// <summary>
            /// Clears hardware faults for all ports (with address writes).
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ClearSystemFaults(bool disableUserInteraction)
            {
                // The disableUserInteraction flag is passed through to ClearSystemFaultsCommand as
                // its only argument.
                MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>(disableUserInteraction);
            }
#pragma warning restore 1591

            /// <summary>
            /// Sets Vout_Uv_Fault_Response register value for all chips.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetSystemVoutUVFaultResponse(FaultResponseChoicePicture.eFaultResponse faultResponse)
            {
                // The response byte is built once and reused for every page. A deglitch count of 0
                // applies to all of them. InfiniteRetry maps to infinite retry and every other
                // choice maps to no retry. Only the enum member with underlying value 0 gives
                // Ignore; every other choice gives Deglitched_Off.
                CltFaultResponseBase fr = CltFaultResponseBase.CreateFromUI(new UIFaultResponseData()
                {
                    DeglitchCount = 0,
                    FaultRetryAction = faultResponse == FaultResponseChoicePicture.eFaultResponse.InfiniteRetry ?
                     eFaultRetryAction.Infinite_Retry :
                     eFaultRetryAction.No_Retry,
                    FaultShutdownAction = (int) faultResponse == 0
                        ? eFaultShutdownAction.Ignore
                        : eFaultShutdownAction.Deglitched_Off
                });

                // The response byte is computed before the lock is taken. Example: for
                // InfiniteRetry with a nonzero underlying value, the byte encodes Infinite_Retry
                // with Deglitched_Off, and that same byte goes to every matching page.
                byte fr_byte = fr.DataValue.ByteValue;
                IPagePropertyRegistry ppr = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                // Inside the lock only cached register values change, and nothing here sends them
                // to the device. WriteToHardware, which writes changed registers, is one way to
                // send them.
                using (_devicePage.Hierarchy.DisposableLockWithComms)
                {
                    foreach (var chip in _devicePage.Hierarchy.AllUserVisibleChips)
                    {
                        foreach (var page in chip.DevicePages)
                        {
                            var bag = ppr.GetPageBag(page.PageRef);
                            // Pages without a VOUT_UV_FAULT_RESPONSE field are skipped, so chips
                            // that lack this register are left as they are.
                            if (bag.HasFieldValue(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name))
                            {
                                var fvp = bag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name);
                                // The whole byte is replaced, so any deglitch or retry bits the
                                // page held before are overwritten with the new choice.
                                fvp.CurrentValue.ByteValue = fr_byte;
                            }
                        }
                    }
                }
            }

#pragma warning disable 1591
            /// <summary>
            /// Sets or clears each page's fault-propagation setting, picking the register by chip
            /// type; only cached values change, under the hierarchy lock.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SystemEnableSharedFaults(bool propagate)
            {
                IPagePropertyRegistry ppr = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                using (_devicePage.Hierarchy.DisposableLockWithComms)
                {
                    var hier = _devicePage.Hierarchy;
                    var allOutputsOn = hier.AllOutputsOn;
                    var allOutputsOff = hier.AllOutputsOff;
                    foreach (var chip in _devicePage.Hierarchy.AllUserVisibleChips)
                    {
                        foreach (var page in chip.DevicePages)
                        {
                            var bag = ppr.GetPageBag(page.PageRef);

                            // The chip's manufacturer type decides which register is set and how.
                            // All pages of one chip take the same branch, because the type comes
                            // from the chip and not from the page.
                            switch (chip.GetChipInfo.MfrType)
                            {
                                // For every type in this list, the break leaves the page's bag
                                // unchanged, so these chips do not take part in shared-fault
                                // propagation here.
                                case eMfrType.Obderen2970:
                                case eMfrType.Ltm4708:
                                case eMfrType.Ltm4698:
                                case eMfrType.Obderen3815:
                                case eMfrType.Obderen7131:
                                case eMfrType.Obderen7131_1:
                                case eMfrType.Obderen7841:
                                case eMfrType.Obderen7106:
                                case eMfrType.Ltm4710:
                                case eMfrType.Obderen2499:
                                case eMfrType.Obderen2497:
                                case eMfrType.Obderen2637:
                                case eMfrType.Lt8665S:
                                case eMfrType.Obderen7842:
                                case eMfrType.Obderen4215:
                                case eMfrType.Obderen4260:
                                case eMfrType.Obderen4261:
                                case eMfrType.Obderen4280:
                                case eMfrType.Obderen4151:
                                case eMfrType.Obderen4282:
                                case eMfrType.Obderen4281:
                                case eMfrType.Obderen4284:
                                case eMfrType.Obderen4283:
                                case eMfrType.Obderen3337:
                                case eMfrType.Ltm4719:
                                case eMfrType.Obderen4287:
                                case eMfrType.Obderen4286:
                                case eMfrType.LT4201:
                                case eMfrType.Lt3074:
                                case eMfrType.Ltm3360A:
                                case eMfrType.Max20860A:
                                case eMfrType.Max20860B:
                                case eMfrType.Max16545:
                                case eMfrType.Max16550:
                                case eMfrType.Max16551:
                                case eMfrType.Max17616:
                                case eMfrType.Max17616A:
                                case eMfrType.Adm1272:
                                case eMfrType.Adm1273:
                                case eMfrType.Adm1275:
                                case eMfrType.Adm1276:
                                case eMfrType.Adm1278:
                                case eMfrType.Adm1281:
                                case eMfrType.UberLinTMon:
                                case eMfrType.Obderen4305:
                                case eMfrType.Obderen4306:
                                case eMfrType.Obderen9899:
                                case eMfrType.Ltp8800:
                                case eMfrType.Ltp8800_1A:
                                case eMfrType.Ltp8800_2:
                                case eMfrType.Ltp8800_3:
                                case eMfrType.Ltp8800_4A:
                                case eMfrType.Ltp8801:
                                case eMfrType.Ltp8802:
                                case eMfrType.Ltp8802A:
                                case eMfrType.Ltp8802A_1B:
                                case eMfrType.Ltp8803:
                                case eMfrType.Ltp8803_1A:
                                case eMfrType.TCA9545:
                                case eMfrType.TCA9548:
                                    break;
                                case eMfrType.Obderen2978:
                                case eMfrType.Obderen2974:
                                case eMfrType.Obderen2975:
                                case eMfrType.Ltm4673:
                                case eMfrType.Obderen2972:
                                case eMfrType.Obderen2971:
                                case eMfrType.Obderen2971_1:
                                case eMfrType.Obderen2971_2:
                                case eMfrType.Obderen2971_3:
                                case eMfrType.Obderen2977:
                                case eMfrType.Ltm2987:
                                case eMfrType.Obderen2980:
                                case eMfrType.Obderen2980_24:
                                case eMfrType.Obderen2979:
                                    {
                                        // For this group both the FAULTB0 and FAULTB1 propagate
                                        // fields are set, to 1 when propagate is true and to 0
                                        // otherwise. The fields are looked up by .Command rather
                                        // than .Name, with no HasFieldValue check, so each page
                                        // must have both fields.
                                        var fvp = bag.GetFieldValue(CltPmbusCommand.MFR_FAULTB0_PROPAGATE_OBDEREN2974.Command);

                                        fvp.CurrentValue.ByteValue = (byte) (propagate ? 1 : 0);
                                        fvp = bag.GetFieldValue(CltPmbusCommand.MFR_FAULTB1_PROPAGATE_OBDEREN2974.Command);

                                        fvp.CurrentValue.ByteValue = (byte) (propagate ? 1 : 0);
                                    }

                                    break;
                                case eMfrType.Fenvanix:
                                case eMfrType.Obderen3883:
                                case eMfrType.Ltm4675:
                                case eMfrType.Ltm4676:
                                case eMfrType.Ltm4686:
                                case eMfrType.Ltm4686B:
                                case eMfrType.Ltm4685:
                                case eMfrType.Ltm4676A:
                                case eMfrType.Ltm4677:
                                case eMfrType.Ltm4678:
                                case eMfrType.Ltm4678A:
                                case eMfrType.Ltm4681:
                                case eMfrType.Ltm4682:
                                case eMfrType.Ltm4683:
                                case eMfrType.Ltm4680:
                                case eMfrType.Ltm4700:
                                case eMfrType.Ltm4706:
                                case eMfrType.Ltm4664:
                                case eMfrType.Obderen3882Pre:
                                case eMfrType.Obderen3882:
                                case eMfrType.Obderen3882_1:
                                case eMfrType.Obderen3882_2:
                                case eMfrType.Obderen7883:
                                case eMfrType.Obderen3886:
                                case eMfrType.Obderen3886_1:
                                case eMfrType.Ltm4766:
                                case eMfrType.Obderen3884:
                                case eMfrType.Ltm4699:
                                case eMfrType.Obderen7132:
                                case eMfrType.Obderen3887:
                                case eMfrType.Obderen3889:
                                case eMfrType.Obderen3888:
                                case eMfrType.Obderen3888_1:
                                case eMfrType.Obderen3888_9:
                                case eMfrType.Obderen7880:
                                    {
                                        var fvp = bag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Command);

                                        // The whole 16-bit word is replaced: 0x2997 when
                                        // propagating, 0 otherwise. With propagate false, every
                                        // bit of this cached register is cleared, not only the
                                        // propagation bits.
                                        fvp.CurrentValue.WordValue.EntireWord = (ushort) (propagate ? 0x2997 : 0);
                                    }

                                    break;
                                case eMfrType.Lt7182S:
                                case eMfrType.Lt7184S:
                                case eMfrType.Ltm4714:
                                    {
                                        // This group sets the same register to the same values as
                                        // the group above, but as its own case.
                                        var fvp = bag.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Command);

                                        fvp.CurrentValue.WordValue.EntireWord = (ushort)(propagate ? 0x2997 : 0);
                                    }

                                    break;
                                default:
                                    // A chip type in none of the lists throws
                                    // NotImplementedException. Pages handled before it keep their
                                    // new cached values, since nothing undoes them, and the using
                                    // block releases the lock as the exception leaves.
                                    throw new NotImplementedException();
                            }
                        }
                    }
                }
            }

#pragma warning restore 1591

            /// <summary>
            /// Side effect: the page that the control actions applies to becomes soft selected.
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetOutputVoltage(float referenceValue)
            {
                // The cached value is always updated. The write to hardware happens only while
                // polling is enabled; otherwise the value waits for a later write-all. PAGE is
                // written first so that the write goes to this page, and it is left selected.
                using (_devicePage.Hierarchy.DisposableLockWithComms)
                {
                    // The cached VOUT_COMMAND is updated on every call, even when polling is off;
                    // in that case the value waits in the cache until the page is written later.
                    // There is no HasFieldValue check, so the field must exist.
                    var fvp = _pageBag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name);
                    fvp.FloatVal = referenceValue;

                    // The device is written only while polling is enabled. The temporary
                    // connection and mux connection are nested inside the lock, in the same order
                    // as in SetOperation.
                    if (_devicePage.Chip.EnablePolling)
                    {
                        using (_devicePage.Chip.UsingTemporaryConnection)
                        {
                            using (_devicePage.Chip.UsingTemporaryMuxConnection)
                            {
                                // PAGE is written first so the VOUT_COMMAND write goes to this
                                // page, and it is left selected afterward.
                                _devicePage.Transport.SmBusTransport.WriteByte(_devicePage.Address,
                                    CltPmbusCommand.PAGE, (byte) _devicePage.PageRef.PageNum);
                                _pageBag.WriteFvp(fvp, false);
                            }
                        }
                    }
                }
            }
#pragma warning restore 1591


            /// <summary>
            /// Side effect: the page that the control actions applies to becomes soft selected.
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetOutputVoltageAsync(float referenceValue)
            {
                // Every exception, whether from the lock, a bus read or a bus write, is caught and
                // written to the trace. Callers therefore never see a failure and cannot tell
                // whether the device was written.
                try
                {
                    using (_devicePage.Hierarchy.DisposableLockWithComms)
                    {
                        var fvp = _pageBag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name);
                        // Exact float equality is used: when the cached value already equals the
                        // request, nothing is written, so repeated calls with the same value cause
                        // no bus traffic and leave the cache as it is.
                        if (fvp.FloatVal != referenceValue)
                        {
                            fvp.FloatVal = referenceValue;

                            if (_devicePage.Chip.EnablePolling)
                            {
                                using (_devicePage.Chip.UsingTemporaryConnection)
                                {
                                    using (_devicePage.Chip.UsingTemporaryMuxConnection)
                                    {
                                        // The device's current PAGE is read before this page is
                                        // selected and written back after the write. This leaves
                                        // the device's page selection as it was, unlike
                                        // SetOutputVoltage; if the write throws, the catch below
                                        // skips the restore and the device stays on this page.
                                        var oldPage = _devicePage.Transport.ReadByte(_devicePage.Address, CltPmbusCommand.PAGE);
                                        _devicePage.Transport.SmBusTransport.WriteByte(_devicePage.Address,
                                            CltPmbusCommand.PAGE, (byte)_devicePage.PageRef.PageNum);
                                        _pageBag.WriteFvp(fvp, false);
                                        _devicePage.Transport.SmBusTransport.WriteByte(_devicePage.Address,
                                            CltPmbusCommand.PAGE, oldPage);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e.ToString());
                }
            }
#pragma warning restore 1591


            /// <summary>
            /// Side effect: the page that the control actions applies to becomes soft selected.
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ShowReadFaultLog()
            {
                // The fault log viewer is opened only when the watched chip's type is not one of
                // these nine; for the listed types the call does nothing at all.
                if (_devicePage.Chip.GetChipInfo.MfrType != eMfrType.Obderen3815
                    && _devicePage.Chip.GetChipInfo.MfrType != eMfrType.Obderen7131
                    && _devicePage.Chip.GetChipInfo.MfrType != eMfrType.Obderen7131_1
                    && _devicePage.Chip.GetChipInfo.MfrType != eMfrType.Ltm4698
                    && _devicePage.Chip.GetChipInfo.MfrType != eMfrType.Obderen7841
                    && _devicePage.Chip.GetChipInfo.MfrType != eMfrType.Obderen7106
                    && _devicePage.Chip.GetChipInfo.MfrType != eMfrType.Ltm4710
                    && _devicePage.Chip.GetChipInfo.MfrType != eMfrType.Lt8665S
                    && _devicePage.Chip.GetChipInfo.MfrType != eMfrType.Obderen7842
                )
                {
                    // The controller is given the whole chip, not the watched page, so the fault
                    // log is shown at chip level.
                    ObjectFactory.GetInstance<IApplicationController>().ShowReadFaultLog(_devicePage.Chip);
                }
            }

#pragma warning restore 1591

            /// <summary>
            /// Changes all fault response types to Fault Retry Infinite or No Fault Retry
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SystemEnableFaultRetry(bool enableRetry)
            {
                // No hierarchy lock is taken here, unlike the other system-wide setters, and only
                // cached values change.
                IPagePropertyRegistry ppr = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                foreach (IChip chip in _devicePage.Hierarchy.AllUserVisibleChips)
                {
                    // Chips whose info does not report IsStandardPmbusDevice are skipped along
                    // with all of their pages.
                    if (chip.GetChipInfo.IsStandardPmbusDevice)
                    {
                        foreach (var page in chip.DevicePages)
                        {
                            var bag = ppr.GetPageBag(page.PageRef);

                            // One retry action is applied to all fault response types of each
                            // page: Infinite_Retry when enableRetry is true, No_Retry otherwise.
                            bag.SetAllFaultResponseTypes(enableRetry ?
                                eFaultRetryAction.Infinite_Retry : eFaultRetryAction.No_Retry);
                        }
                    }
                }
            }

#pragma warning restore 1591
            /// <summary>
            /// Side effect: the page that the control actions applies to becomes soft selected.
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ShowSequencingWaveforms()
            {
                // Forwards to the IApplicationShell instance resolved through ObjectFactory;
                // nothing from _devicePage or _pageBag is passed along.
                ObjectFactory.GetInstance<IApplicationShell>().ShowIdealizedSequencingWaveforms();
            }

#pragma warning restore 1591

            /// <summary>
            /// Side effect: the page that the control actions applies to becomes soft selected.
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ShowWhyAmIOff()
            {
                // Forwards to the shell resolved through ObjectFactory, passing no page or chip,
                // so the shell's own state decides what is shown.
                ObjectFactory.GetInstance<IApplicationShell>().ShowWhyAmIOff();
            }

#pragma warning restore 1591

            /// <summary>
            /// Side effect: the page that the control actions applies to becomes soft selected.
            /// </summary>
#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ShowOnOffConfig()
            {
                // Forwards to the shell resolved through ObjectFactory in the same way as
                // ShowWhyAmIOff, again with no arguments.
                ObjectFactory.GetInstance<IApplicationShell>().ShowOnOffConfig();
            }

#pragma warning restore 1591

#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ClearFaults()
            {
            }
#pragma warning restore 1591

#pragma warning disable 1591
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetTelemetryFocus(List<FieldValuePair> fvp, IDevicePage page)
            {
            }
#pragma warning restore 1591
        }
        #endregion
    }
}
