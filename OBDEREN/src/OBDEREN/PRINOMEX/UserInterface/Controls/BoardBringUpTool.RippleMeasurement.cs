/*
 * Finds, for each page in _rippleMeasDevicePages, how far its output voltage swings above and
 * below its level. It does this on a background thread by bisecting the VOUT overvoltage and
 * undervoltage fault limits inside the hierarchy's DisposableLockWithComms scope. rippleMeasThread
 * saves each page's limits and fault responses in a RippleInfo, writes test limits with the
 * responses at 0, and narrows an OV window and a UV window from STATUS_VOUT reads. Its finally
 * block writes the saved settings back, and results reach lstRippleMeas through updateMeasurement
 * and updateMeasurementInGUI via BeginInvoke. The shared _measuringRipple flag keeps the loop
 * running; stopRippleMeasurement clears it and waits for the thread. The remaining handlers drive
 * the bring-up and sequence-debugger lists and start the ramp debug thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using global::BrightIdeasSoftware;
using global::OBDEREN.PRINOMEX.Domain;
using global::OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using global::OBDEREN.PRINOMEX.Engine;
using global::OBDEREN.PRINOMEX.PropertyStuff;
using global::OBDEREN.PRINOMEX.UserInterface.Commands;
using global::OBDEREN.PRINOMEX.UserInterface.Dialogs;
using global::PRINOMEX;
using global::PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Control to sequence on channels and observe their behavior.
    /// </summary>
    public partial class BoardBringUpTool : AdjustableToolPanel, IListener<HierarchyChanged>, ISystemObserver
    {
        /// <summary>
        /// Each pass of the loop has three phases: an optional setup of every page, a sweep that
        /// writes the next midpoint test limits, and a wait followed by a STATUS_VOUT read that
        /// moves one bound of each window. The OV window starts at [NomVout, 1.5*NomVout] and the
        /// UV window at [0, 1.5*NomVout]. Each read halves a window until it is narrower than one
        /// VOUT Linear16 step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rippleMeasThread()
        {
            // Holds the per-page search state across all passes, keyed by page.
            Dictionary<IDevicePage, RippleInfo> deviceDict = new Dictionary<IDevicePage, RippleInfo>();
            IPagePropertyRegistry pagePropertyRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();

            // first forces the setup block on the first pass. After that, setup reruns only in
            // continuous mode, once every page has converged.
            bool first = true;
            // Times the fixed settling wait between writing test limits and reading STATUS_VOUT.
            Stopwatch sw = new Stopwatch();
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            // The whole measurement, including the restore in finally, runs inside this scope. The
            // panel is hidden only after the scope is disposed.
            using (hierarchy.DisposableLockWithComms)
            {
                // setup
                foreach (IDevicePage page in _rippleMeasDevicePages)
                {
                    // These are the values that the finally block later writes back to each page.
                    PagePropertyBag rampControlPropertyBag = pagePropertyRegistry.GetPageBag(page.PageRef);
                    // The OV fault limit goes to the constructor; the later restore writes take it
                    // from info.OriginalOvLimit.
                    RippleInfo info = new RippleInfo(page, rampControlPropertyBag.GetFieldValuePair(CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Name).FloatVal);
                    // A page listed twice makes Add throw here. That happens before any device
                    // write and outside the try, so there is nothing to restore.
                    deviceDict.Add(page, info);
                    // VOUT_OV_FAULT_RESPONSE is optional. Without it, OrigOvFaultResponse keeps
                    // its default and every later write of that command is skipped by the same
                    // HasFieldValue check. The UV response, by contrast, is read and written
                    // unconditionally.
                    if (rampControlPropertyBag.HasFieldValue(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name))
                    {
                        info.OrigOvFaultResponse =
                            rampControlPropertyBag.GetFieldValuePair(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name).CurrentValue.ByteValue;
                    }
                    info.OrigUvFaultResponse =
                        rampControlPropertyBag.GetFieldValuePair(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name).CurrentValue.ByteValue;
                    info.OriginalUvLimit =
                        rampControlPropertyBag.GetFieldValuePair(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Name).FloatVal;
                    info.NomVout =
                        rampControlPropertyBag.GetFieldValuePair(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal;
                    // Initial windows: for example, NomVout 1.0 V gives OV [1.0, 1.5] and UV [0,
                    // 1.5], so the first test limits are 1.25 V and 0.75 V.
                    info.PresentOvHi = info.NomVout * 1.5f;
                    info.PresentOvLo = (info.NomVout);
                    info.PresentUvHi = info.NomVout * 1.5f;
                    info.PresentUvLo = (info.NomVout * 0);
                }

                // Every device setting the loop changes is written back in finally, whether the
                // loop ends normally, is stopped, or a transport call throws.
                try
                {
                // measure
                bool hadFaults = true;
                // Despite its name, hadFaults holds whether every page reports GotAllMeasurements.
                // The scan below clears it at the first page that does not.
                do
                {
                    hadFaults = true;

                    // see if we have everybody
                    foreach (IDevicePage page in _rippleMeasDevicePages)
                    {
                        if (!deviceDict[page].GotAllMeasurements)
                        {
                            hadFaults = false;
                            break;
                        }
                    }

                    // Setup runs on the first pass, or in continuous mode once all pages have
                    // converged, to start a fresh search.
                    if (first || (hadFaults && _continuousRippleMeas))
                    {
                        // Continuous restart: the OV low bound becomes the Vout read during the
                        // previous setup rather than NomVout. Both convergence flags are cleared
                        // so every page is searched again.
                        if (hadFaults && _continuousRippleMeas)
                        {
                            // setup again to start
                            foreach (IDevicePage page in _rippleMeasDevicePages)
                            {
                                RippleInfo info = deviceDict[page];
                                info.PresentOvHi = info.NomVout * 1.5f;
                                info.PresentOvLo = (info.ReadVout);
                                info.PresentUvHi = info.NomVout * 1.5f;
                                info.PresentUvLo = (info.NomVout * 0);
                                info.GotOvMeasurement = info.GotUvMeasurement = false;
                            }
                        }

                        first = false;
                        foreach (IDevicePage page in _rippleMeasDevicePages)
                        {
                            PagePropertyBag rampControlPropertyBag = pagePropertyRegistry.GetPageBag(page.PageRef);
                            // Each device exchange runs inside the chip's
                            // UsingTemporaryMuxConnection scope. PAGE is written raw first so the
                            // following commands address this page's rail.
                            using (page.Chip.UsingTemporaryMuxConnection)
                            {
                                RippleInfo info = deviceDict[page];

                                // Midpoints are stored here so the test limits hold values from
                                // the start, even for a window that converges before the sweep
                                // writes one.
                                info.PresentOvTestLimit = (info.PresentOvHi + info.PresentOvLo) / 2;
                                info.PresentUvTestLimit = (info.PresentUvHi + info.PresentUvLo) / 2;

                                page.Transport.WriteCommandValueRaw(
                                    page.Chip.Address,
                                    CltPmbusCommand.PAGE,
                                    null,
                                    PmBusDataValue.CreateByte((byte)(page.PageRef.PageNum)));

                                // The responses are set to 0 before any limit is touched. In
                                // PMBus, 0 makes the device keep operating when a limit is
                                // crossed, so a test limit does not act on the rail.
                                if (rampControlPropertyBag.HasFieldValue(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name))
                                {
                                    // we need to protect the user from himself
                                    page.Transport.WriteCommandValue(
                                        page.Chip.Address,
                                        CltPmbusCommand.VOUT_OV_FAULT_RESPONSE,
                                        page.PageRef,
                                        PmBusDataValue.CreateByte(0));
                                }

                                page.Transport.WriteCommandValue(
                                        page.Chip.Address,
                                        CltPmbusCommand.VOUT_UV_FAULT_RESPONSE,
                                        page.PageRef,
                                        PmBusDataValue.CreateByte(0));

                                // disarm recovery
                                page.Transport.WriteCommandValue(
                                        page.Chip.Address,
                                        CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
                                        page.PageRef,
                                        PmBusDataValue.CreateWord(CltNumberTransforms.FloatingPointToLinearWord16(
                                                    info.OriginalOvLimit,
                                                    1, 0, page.WorkingModes.VoutExponentValue)));

                                // Writing the saved limits here puts the page back at its normal
                                // thresholds before Vout is sampled. Limits are encoded as
                                // Linear16 words with the page's VOUT exponent.
                                page.Transport.WriteCommandValue(
                                        page.Chip.Address,
                                        CltPmbusCommand.VOUT_UV_FAULT_LIMIT,
                                        page.PageRef,
                                        PmBusDataValue.CreateWord(CltNumberTransforms.FloatingPointToLinearWord16(
                                                    info.OriginalUvLimit,
                                                    1, 0, page.WorkingModes.VoutExponentValue)));

                                // ReadVout is the reference for the percentages shown in the list
                                // and, in continuous mode, the next OV low bound.
                                float rv = (float)page.ReadCommandValue(CltPmbusCommand.READ_VOUT).FloatValue;
                                info.ReadVout = rv;

                                // Faults latched during setup are cleared so the first STATUS_VOUT
                                // read reflects only the test limits.
                                page.ClearFaults();
                            }
                        }
                    }
                    // Sweep phase: for each unfinished page, clear faults and write the next
                    // midpoint limit for each window that is still open.
                    foreach (IDevicePage page in _rippleMeasDevicePages)
                    {
                        RippleInfo info = deviceDict[page];
                        PagePropertyBag rampControlPropertyBag = pagePropertyRegistry.GetPageBag(page.PageRef);
                        // Captured before this pass changes the flags, so it is true only if the
                        // page converged on an earlier pass. As a result, the one-code adjustment
                        // below happens at most once per search.
                        bool alreadyConverged = info.GotOvMeasurement && info.GotUvMeasurement;
                        if (!info.GotAllMeasurements)
                        {
                            using (page.Chip.UsingTemporaryMuxConnection)
                            {
                                page.Transport.WriteCommandValueRaw(
                                    page.Chip.Address,
                                    CltPmbusCommand.PAGE,
                                    null,
                                    PmBusDataValue.CreateByte((byte)(page.PageRef.PageNum)));

                                // Clearing here means the status read after the wait reports only
                                // faults caused by the limits written in this pass.
                                page.ClearFaults();

                                if (!info.GotOvMeasurement)
                                {
                                    // One Linear16 step is 2^exponent volts; an exponent of -12
                                    // gives about 0.244 mV. A window narrower than that cannot
                                    // produce a distinct encoded limit, so it counts as converged.
                                    double stepValue = Math.Pow(2, info.Page1.WorkingModes.VoutExponentValue);
                                    if (Math.Abs(info.PresentOvHi - info.PresentOvLo) < stepValue)
                                    {
                                        // A converged window gets no new write, and
                                        // PresentOvTestLimit keeps the last midpoint tested.
                                        info.GotOvMeasurement = true;
                                    }
                                    else
                                    {
                                        // Example: the window [1.0, 1.25] gives a test limit of
                                        // 1.125 V.
                                        info.PresentOvTestLimit = (info.PresentOvHi + info.PresentOvLo) / 2;

                                        // The response is rewritten on every step because an OV
                                        // fault in the read phase restores the original response.
                                        if (rampControlPropertyBag.HasFieldValue(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name))
                                        {
                                            // we need to protect the user from himself
                                            page.Transport.WriteCommandValue(
                                                page.Chip.Address,
                                                CltPmbusCommand.VOUT_OV_FAULT_RESPONSE,
                                                page.PageRef,
                                                PmBusDataValue.CreateByte(0));
                                        }

                                        page.Transport.WriteCommandValue(
                                                page.Chip.Address,
                                                CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
                                                page.PageRef,
                                                PmBusDataValue.CreateWord(CltNumberTransforms.FloatingPointToLinearWord16(
                                                        info.PresentOvTestLimit,
                                                        1, 0, page.WorkingModes.VoutExponentValue)));
                                    }
                                }

                                if (!info.GotUvMeasurement)
                                {
                                    double stepValue = Math.Pow(2, info.Page1.WorkingModes.VoutExponentValue);
                                    if (Math.Abs(info.PresentUvHi - info.PresentUvLo) < stepValue)
                                    {
                                        info.GotUvMeasurement = true;
                                    }
                                    else
                                    {
                                        // The UV response is rewritten on every step for the same
                                        // reason: a UV fault in the read phase puts the original
                                        // response back.
                                        info.PresentUvTestLimit = (info.PresentUvHi + info.PresentUvLo) / 2;

                                        // we need to protect the user from himself
                                        page.Transport.WriteCommandValue(
                                                page.Chip.Address,
                                                CltPmbusCommand.VOUT_UV_FAULT_RESPONSE,
                                                page.PageRef,
                                                PmBusDataValue.CreateByte(0));

                                        page.Transport.WriteCommandValue(
                                                page.Chip.Address,
                                                CltPmbusCommand.VOUT_UV_FAULT_LIMIT,
                                                page.PageRef,
                                                PmBusDataValue.CreateWord(CltNumberTransforms.FloatingPointToLinearWord16(
                                                        info.PresentUvTestLimit,
                                                        1, 0, page.WorkingModes.VoutExponentValue)));
                                    }
                                }
                            }
                        }

                        // Both windows are closed, so the last test limits are converted to
                        // Linear16 codes that can be nudged by one code.
                        if (info.GotOvMeasurement && info.GotUvMeasurement)
                        {
                            UInt16 linearOv = CltNumberTransforms.FloatingPointToLinearWord16(
                                info.PresentOvTestLimit,
                                1, 0, page.WorkingModes.VoutExponentValue);
                            UInt16 linearUv = CltNumberTransforms.FloatingPointToLinearWord16(
                                info.PresentUvTestLimit,
                                1, 0, page.WorkingModes.VoutExponentValue);
                            // If the last OV test did not fault, the reported limit moves one code
                            // lower; if it faulted, the midpoint is kept. Example: code 0x1400
                            // (1.25 V at exponent -12) becomes 0x13FF.
                            if (!info.FaultedOvTest && !alreadyConverged)
                            {
                                info.PresentOvTestLimit = _numLib.Linear16ToFloat(linearOv - 1, page.WorkingModes.VoutModeExponent);
                            }

                            // Likewise, if the last UV test did not fault, the reported UV limit
                            // moves one code higher.
                            if (!info.FaultedUvTest && !alreadyConverged)
                            {
                                info.PresentUvTestLimit = _numLib.Linear16ToFloat(linearUv + 1, page.WorkingModes.VoutModeExponent);
                            }

                            // Posted on every pass once both flags are set, not only on the pass
                            // where they became set.
                            updateMeasurement(page, deviceDict[page], true);
                        }
                    }

                    // Busy-waits at least 20 ms with the test limits applied before STATUS_VOUT is
                    // read. Reset followed by Start restarts the count from zero on each pass.
                    sw.Reset();
                    sw.Start();
                    do
                    {
                    }
                    while (sw.ElapsedMilliseconds < 20);

                    // Set when any page reports an OV or UV fault in this pass; it adds a 10 ms
                    // pause at the end of the pass.
                    bool logIt = false;
                    foreach (IDevicePage page in _rippleMeasDevicePages)
                    {
                        RippleInfo info = deviceDict[page];
                        PagePropertyBag rampControlPropertyBag = pagePropertyRegistry.GetPageBag(page.PageRef);
                        if (!info.GotAllMeasurements)
                        {
                            using (page.Chip.UsingTemporaryMuxConnection)
                            {
                                page.Transport.WriteCommandValueRaw(
                                    page.Chip.Address,
                                    CltPmbusCommand.PAGE,
                                    null,
                                    PmBusDataValue.CreateByte((byte)(page.PageRef.PageNum)));

                                // Only the vout_ov_fault and vout_uv_fault bits of STATUS_VOUT
                                // drive the search.
                                StatusVOut statusVOut = StatusVOut.Create(
                                    page.Transport.ReadCommandValue(
                                        page.Chip.Address,
                                        CltPmbusCommand.STATUS_VOUT).ByteValue);

                                bool somethingFaulted = ((statusVOut.vout_ov_fault || statusVOut.vout_uv_fault));
                                if (somethingFaulted)
                                {
                                    logIt = true;
                                }

                                // FaultedUvTest and FaultedOvTest are overwritten by every read,
                                // so they describe only the latest test. They feed the one-code
                                // adjustment after convergence.
                                info.FaultedUvTest = statusVOut.vout_uv_fault;
                                // A UV fault means Vout went below the test limit, so the upper UV
                                // bound drops to the midpoint. When OV and UV fault together, the
                                // UV bound is left unchanged and the same limit is tried again on
                                // the next pass.
                                if (statusVOut.vout_uv_fault && !info.GotUvMeasurement)
                                {
                                    if (!(statusVOut.vout_ov_fault && statusVOut.vout_uv_fault))
                                    {
                                        info.PresentUvHi = (info.PresentUvHi + info.PresentUvLo) / 2;
                                    }
                                    // Recovery order: the original limit goes back first, faults
                                    // are cleared after a 10 ms pause, and only then is the
                                    // original response restored. This way the fault is cleared
                                    // before the original response is back in place.
                                    page.Transport.WriteCommandValue(
                                            page.Chip.Address,
                                            CltPmbusCommand.VOUT_UV_FAULT_LIMIT,
                                            page.PageRef,
                                            PmBusDataValue.CreateWord(CltNumberTransforms.FloatingPointToLinearWord16(
                                                info.OriginalUvLimit,
                                                1, 0, page.WorkingModes.VoutExponentValue)));

                                    Thread.Sleep(10);
                                    page.ClearFaults();

                                    page.Transport.WriteCommandValue(
                                            page.Chip.Address,
                                            CltPmbusCommand.VOUT_UV_FAULT_RESPONSE,
                                            page.PageRef,
                                            PmBusDataValue.CreateByte(info.OrigUvFaultResponse));
                                }
                                else if (!statusVOut.vout_uv_fault && !info.GotUvMeasurement)
                                {
                                    // No UV fault: the lower bound rises to the midpoint. For
                                    // example, [0, 1.5] becomes [0.75, 1.5].
                                    info.PresentUvLo = (info.PresentUvHi + info.PresentUvLo) / 2;
                                }

                                // only do over-fault if read ov fault
                                info.FaultedOvTest = statusVOut.vout_ov_fault;
                                // An OV fault means Vout exceeded the test limit, so the lower OV
                                // bound rises. For example, [1.0, 1.5] with a fault at 1.25
                                // becomes [1.25, 1.5].
                                if (statusVOut.vout_ov_fault && !info.GotOvMeasurement)
                                {
                                    info.PresentOvLo = (info.PresentOvHi + info.PresentOvLo) / 2;

                                    // recover from ov
                                    page.Transport.WriteCommandValue(
                                            page.Chip.Address,
                                            CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
                                            page.PageRef,
                                            PmBusDataValue.CreateWord(CltNumberTransforms.FloatingPointToLinearWord16(
                                                        info.OriginalOvLimit,
                                                        1, 0, page.WorkingModes.VoutExponentValue)));

                                    Thread.Sleep(10);
                                    page.ClearFaults();

                                    if (rampControlPropertyBag.HasFieldValue(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name))
                                    {
                                        page.Transport.WriteCommandValue(
                                                page.Chip.Address,
                                                CltPmbusCommand.VOUT_OV_FAULT_RESPONSE,
                                                page.PageRef,
                                                PmBusDataValue.CreateByte(info.OrigOvFaultResponse));
                                    }
                                }
                                else if (!statusVOut.vout_ov_fault && !info.GotOvMeasurement)
                                {
                                    // No OV fault lowers the upper bound: [1.0, 1.5] becomes [1.0,
                                    // 1.25].
                                    info.PresentOvHi = (info.PresentOvHi + info.PresentOvLo) / 2;
                                }

                                // Writes one trace line per unfinished page per read, listing the
                                // fault flags and the test limits.
                                Trace.WriteLine($"{info.FaultedOvTest}, {info.PresentOvTestLimit}, {info.FaultedUvTest}, {info.PresentUvTestLimit}");
                            }
                        }
                    }
                    // see if we have everybody
                    hadFaults = true;
                    // Rechecked after the reads, so a page that converged in this pass can end the
                    // loop now rather than one pass later.
                    foreach (IDevicePage page in _rippleMeasDevicePages)
                    {
                        if (!deviceDict[page].GotAllMeasurements)
                        {
                            hadFaults = false;
                            break;
                        }
                    }
                    // In single-shot mode the loop ends once every page has converged. In
                    // continuous mode it runs until _measuringRipple is cleared elsewhere, for
                    // example by stopRippleMeasurement.
                    if (hadFaults && !_continuousRippleMeas)
                    {
                        _measuringRipple = false;
                    }

                    // Gives the devices an extra 10 ms after any fault before the next sweep.
                    if (logIt)
                    {
                        Thread.Sleep(10);
                    }
                }
                while (_measuringRipple);
                }
                finally
                {
                // we are done...
                foreach (IDevicePage page in _rippleMeasDevicePages)
                {
                    // Restores every page, converged or not, in the same order as fault recovery:
                    // limits first, then clear faults, then responses.
                    using (page.Chip.UsingTemporaryMuxConnection)
                    {
                        PagePropertyBag rampControlPropertyBag = pagePropertyRegistry.GetPageBag(page.PageRef);
                        page.Transport.WriteCommandValueRaw(
                                page.Chip.Address,
                                CltPmbusCommand.PAGE,
                                null,
                                PmBusDataValue.CreateByte((byte)(page.PageRef.PageNum)));

                        // recover from ov
                        page.Transport.WriteCommandValue(
                                page.Chip.Address,
                                CltPmbusCommand.VOUT_OV_FAULT_LIMIT,
                                page.PageRef,
                                PmBusDataValue.CreateWord(CltNumberTransforms.FloatingPointToLinearWord16(
                                            deviceDict[page].OriginalOvLimit,
                                            1, 0, page.WorkingModes.VoutExponentValue)));

                        page.Transport.WriteCommandValue(
                                page.Chip.Address,
                                CltPmbusCommand.VOUT_UV_FAULT_LIMIT,
                                page.PageRef,
                                PmBusDataValue.CreateWord(CltNumberTransforms.FloatingPointToLinearWord16(
                                            deviceDict[page].OriginalUvLimit,
                                            1, 0, page.WorkingModes.VoutExponentValue)));

                        page.ClearFaults();

                        if (rampControlPropertyBag.HasFieldValue(CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name))
                        {
                            page.Transport.WriteCommandValue(
                                    page.Chip.Address,
                                    CltPmbusCommand.VOUT_OV_FAULT_RESPONSE,
                                    page.PageRef,
                                    PmBusDataValue.CreateByte(deviceDict[page].OrigOvFaultResponse));
                        }

                        page.Transport.WriteCommandValue(
                                page.Chip.Address,
                                CltPmbusCommand.VOUT_UV_FAULT_RESPONSE,
                                page.PageRef,
                                PmBusDataValue.CreateByte(deviceDict[page].OrigUvFaultResponse));
                    }
                }
                }
            }
            // Queued to the UI thread after the comms scope has been disposed. BeginInvoke does
            // not wait, so the worker thread ends right away.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                panelCommsPause.Visible = false;
            }));
        }

        /// <summary>
        /// Posts the display update to the UI thread without waiting, so the measurement loop keeps
        /// running while the list is formatted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateMeasurement(IDevicePage page, RippleInfo rippleInfo, bool isOV)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                updateMeasurementInGUI(page, rippleInfo);
            }));
        }

        /// <summary>
        /// Searches lstRippleMeas linearly for the item whose Tag PageInfo has this page, writes
        /// the result into subitem 4, and stops at the first match. Each item's Tag is expected to
        /// be a PageInfo, since the as-cast yields null otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateMeasurementInGUI(IDevicePage page, RippleInfo rippleInfo)
        {
            foreach (ListViewItem lvi in lstRippleMeas.Items)
            {
                if ((lvi.Tag as PageInfo).Page1 == page)
                {
                    // Percentages are relative to ReadVout. Example: ReadVout 1.0 V, OV limit 1.02
                    // V and UV limit 0.97 V give ovNum 2 and uvNum -3, so delta is 5. This is
                    // shown as +-5.00% and 50.000 mV, with 20.00 mV above and 30.00 mV below.
                    var ovNum = ((rippleInfo.PresentOvTestLimit / rippleInfo.ReadVout) - 1) * 100;
                    var uvNum = ((rippleInfo.PresentUvTestLimit / rippleInfo.ReadVout) - 1) * 100;
                    float delta = ovNum - uvNum;
                    setLvsi(lvi.SubItems[4],
                        String.Format("+-{0:0.00}%  =+-{1:0.000}mV  [{2:0.00}mV, {3:0.00}mV or {4:0.000}V, {5:0.000}V]",
                                delta,
                                delta / 100 * rippleInfo.ReadVout * 1000,
                                (rippleInfo.PresentOvTestLimit - rippleInfo.ReadVout) * 1000,
                                (rippleInfo.ReadVout - rippleInfo.PresentUvTestLimit) * 1000,
                                rippleInfo.PresentOvTestLimit * 1000,
                                (rippleInfo.PresentUvTestLimit * 1000)));
                    break;
                }
            }
            // Called whether or not a matching row was found.
            updateGui();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void stopRippleMeasurement()
        {
            // Clearing the flag ends the worker loop after its current pass, and the worker's
            // finally block still restores the devices.
            _measuringRipple = false;
            if (_rippleMeasThread != null)
            {
                // Joins in 10 ms slices and pumps messages between them. The calling thread
                // therefore keeps handling messages, including callbacks the worker posts with
                // BeginInvoke, while the restore finishes. With no thread, this returns at once.
                while (!_rippleMeasThread.Join(10))
                {
                    Application.DoEvents();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lstBringUp_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Rows whose Tag is not a PageInfo are ignored.
            PageInfo info = (lstBringUp.Items[e.Index].Tag as PageInfo);
            if (info != null)
            {
                // Only Checked includes the page; Unchecked and Indeterminate both mark it
                // ignored. NewValue is the state being applied, so the page follows the box as the
                // check changes.
                if (e.NewValue == CheckState.Checked)
                {
                    info.Page1.IgnoreInBoardBringUpSequence = false;
                }
                else
                {
                    info.Page1.IgnoreInBoardBringUpSequence = true;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button10_Click(object sender, EventArgs e)
        {
            // After BoardDebuggerOptions.ShowTheDialog returns, the whole system is reread so the
            // lists reflect any change.
            BoardDebuggerOptions.ShowTheDialog(this.ParentForm);
            UpdateSequenceOrder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSequenceOrder()
        {
            // The sequence order is not computed here; it comes from rereading everything in the
            // system.
            ReadAllInSystem();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lstSequenceDebugger_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lstSequenceDebugger_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Selects the double-clicked row's page in the application controller. A selected
            // model that is not a SequenceDebuggerItem gives null from the cast.
            if (lstSequenceDebugger.SelectedObject != null)
            {
                SequenceDebuggerItem pageInfo = (lstSequenceDebugger.SelectedObject as SequenceDebuggerItem);
                IApplicationController controller = ObjectFactory.GetInstance<IApplicationController>();
                controller.SelectPage(pageInfo.PageInfo.Page1.PageRef, false, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lstSequenceDebugger_FormatCell(object sender, FormatCellEventArgs e)
        {
            // protect this just in case
            if (e.Column == columnChannelStatus)
            {
                SequenceDebuggerItem pageInfo = (e.Model as SequenceDebuggerItem);
                // Only the Bad and Warn states get the fault colors. Other states keep
                // the default cell colors.
                if (pageInfo.PageInfo.FaultWarnState == PageInfo.eFaultWarnState.Bad ||
                        pageInfo.PageInfo.FaultWarnState == PageInfo.eFaultWarnState.Warn)
                {
                    e.SubItem.BackColor = pageInfo.PageInfo.FaultColorBack;
                    e.SubItem.ForeColor = pageInfo.PageInfo.FaultColorFore;
                }
            }
            else if (e.Column == columnPercentDelta)
            {
                // The model is expected to be a SequenceDebuggerItem; rows of other types give
                // null from the cast.
                SequenceDebuggerItem sequenceDebuggerItem = (e.Model as SequenceDebuggerItem);
                var good = false;
                // Green only when the rail is On and within 5 percent. For example, 4.9 is green,
                // while -5, or any value when the rail is not On, is gray on white.
                if (sequenceDebuggerItem.State == eRailState.On &&
                    Math.Abs(sequenceDebuggerItem.PercentDelta) < 5)
                    good = true;
                e.SubItem.BackColor = good ? Color.LimeGreen : Color.White;
                e.SubItem.ForeColor = good ? Color.Black : Color.Gray;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lstSequenceDebugger_FormatRow(object sender, FormatRowEventArgs e)
        {
            // gray out pages not included
            SequenceDebuggerItem sequenceDebuggerItem = (e.Model as SequenceDebuggerItem);
            // Excluded rows are restyled as whole rows; included rows get per-cell formatting
            // instead.
            if (!sequenceDebuggerItem.Include)
            {
                // cache it
                if (_strikeThroughFont == null)
                {
                    // Created once from the first excluded row's font and reused for every later
                    // excluded row.
                    _strikeThroughFont = new Font(e.Item.Font, FontStyle.Strikeout);
                }
                e.ListView.Items[e.RowIndex].Font = _strikeThroughFont;
                e.ListView.Items[e.RowIndex].ForeColor = Color.DarkGray;
                // Turning off cell format events keeps FormatCell from recoloring the cells of an
                // excluded row, so the whole row stays dark gray.
                e.UseCellFormatEvents = false;
            }
            else
            {
                e.UseCellFormatEvents = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Switches to the tab at index 2 before the ramp debug starts.
            tabControl2.SelectedIndex = 2;
            debugRamp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkWTF_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ObjectFactory.GetInstance<IApplicationShell>().ShowWTF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkWhyAmIOff_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ObjectFactory.GetInstance<IApplicationShell>().ShowWhyAmIOff();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkViewOnOffConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ObjectFactory.GetInstance<IApplicationShell>().ShowOnOffConfig();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lstSequenceDebugger_KeyDown(object sender, KeyEventArgs e)
        {
            // for automation in sequencing: enter does Operation
            if (e.KeyCode == Keys.Return)
            {
                // Enter repeats the last action only when chkBringupActOnEnter is checked. A
                // _lastAction value outside these three throws ArgumentOutOfRangeException from
                // the key handler.
                if (chkBringupActOnEnter.Checked)
                {
                    switch (_lastAction)
                    {
                        case Action.softOff:
                            ActionOperation(eOperation.SoftOff);
                            break;
                        case Action.On:
                            ActionOperation(eOperation.On);
                            break;
                        case Action.Toggle:
                            actionToggle();
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void button11_Click(object sender, EventArgs e)
        {
            debugRamp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugRamp()
        {
            // Sets the wait cursor for the whole application while the ramp debug runs.
            Application.UseWaitCursor = true;
            lblRampDebugResults.Text = "Gathering pages...";
            lblRampDebugResults.Text = "Gathering pages...";
            _debugginRamp = true;
            // Rebuilt from the current selection. Only standard PMBus devices are kept, and each
            // page appears at most once even when several selected rows share it.
            _rampDebugPages.Clear();
            foreach (SequenceDebuggerItem sequenceDebuggerItem in lstSequenceDebugger.SelectedObjects)
            {
                if (sequenceDebuggerItem != null && sequenceDebuggerItem.PageInfo.Page1.Chip.GetChipInfo.IsStandardPmbusDevice)
                {
                    if (!_rampDebugPages.Contains(sequenceDebuggerItem.PageInfo.Page1))
                    {
                        _rampDebugPages.Add(sequenceDebuggerItem.PageInfo.Page1);
                    }
                }
            }

            // A new thread is created on every call and stored in _rampDebugThread.
            _rampDebugThread = new Thread(rampDebugThread);
            _rampDebugThread.Start();
        }
    }
}
