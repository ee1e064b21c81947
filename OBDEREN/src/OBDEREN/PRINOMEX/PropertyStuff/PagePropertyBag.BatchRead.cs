/*
 * Reads current register values for a list of field-value pairs from one PMBus page. Each pair is
 * sorted into one of four read paths, and on a DC1613 transport the plain one- and two-byte reads
 * are packed into batched command strings whose single reply is split and parsed back into the
 * pairs. Also in this part: a test for whether a channel is off, a mapping from an older phase
 * enum to the current one, and a lookup of the phase setting as text for each chip family. A small
 * fault/warning summary type and a comparison type that formats a reference pair for display
 * complete it.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class PagePropertyBag : PropertyBag, Domain.Protocols.PmBus.FieldValuePair.IWorkingModes, Linear.Common.Interfaces.IVoutExponent, Linear.Common.Interfaces.IChipInfo, Linear.Common.Interfaces.ICommandPlusCapability, Domain.Protocols.PmBus.FieldValuePair.IIOutInfo
    {
        #region private Members
        /// <summary>
        /// Returns false only when a DC1613 batch reply lacks its trailing CRLF or contains a NACK
        /// marker; otherwise true. Results are never returned; they are written into the passed
        /// pairs through CopyFrom or SetInternalValue. An empty list returns true at once without
        /// touching the transport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool BatchReadFvps(Domain.Protocols.PmBus.PollFilter pollFilter, List<Domain.Protocols.PmBus.FieldValuePair> fvps)
        {
            if(fvps.Count == 0)
            {
                return true;
            }
            // The returned object is disposed by the using block on every exit below, including
            // the early false return from a failed batch; the empty-list return above happens
            // before it is created.
            var tmpBlockReadMode = Domain.Protocols.SmBus.TransportUtil.TemporarilyUseLegacyBlockReads(_page.Transport.SmBusTransport, _page.Chip.GetChipInfo.IsIntolerantToDC1613BlockRead);
            using (tmpBlockReadMode)
            {
                //We can't do SMBAlertMask reads with Format(I), so split them out.

                var isDc1613 = this._page.Transport.SmBusTransport is Domain.Protocols.SmBus.CltSmbusTransportFactory.SmbusTransportDc1613;
                // With no filter the caller's list itself is iterated, not a copy. With a filter,
                // only the pairs the filter contains are kept, in their original order.
                var allowedFvps = fvps;
                if(pollFilter != null)
                {
                    allowedFvps = new List<Domain.Protocols.PmBus.FieldValuePair>();
                    foreach(Domain.Protocols.PmBus.FieldValuePair fvp in fvps)
                    {
                        if(pollFilter.ContainsFvp(fvp))
                        {
                            allowedFvps.Add(fvp);
                        }
                    }
                }
                var normalFvps = new List<Domain.Protocols.PmBus.FieldValuePair>();
                var commandPlusFvps = new List<Domain.Protocols.PmBus.FieldValuePair>();
                var smbAlertMaskFvps = new List<Domain.Protocols.PmBus.FieldValuePair>();
                // First split: SMBAlertMask-type commands get their own list, and every other pair
                // starts out as a plain read.
                foreach(var fvp in allowedFvps)
                {
                    if(fvp.PmbusCommand.CommandType == Domain.Protocols.PmBus.CltPmbusCommand.eCommandType.SMBAlertMAsk)
                    {
                        smbAlertMaskFvps.Add(fvp);
                    }
                    else
                    {
                        normalFvps.Add(fvp);
                    }
                }

                // Each command-plus-capable pair is removed from whichever list held it and moved
                // to commandPlusFvps, so that each pair sits in exactly one list.
                if(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.UseCommandPlusToPollTelemetry)
                {
                    foreach(var fvp in allowedFvps)
                    {
                        if(fvp.WorkingModes.CommandPlusCapable)
                        {
                            if(normalFvps.Contains(fvp))
                            {
                                normalFvps.Remove(fvp);
                            }

                            if(smbAlertMaskFvps.Contains(fvp))
                            {
                                smbAlertMaskFvps.Remove(fvp);
                            }

                            commandPlusFvps.Add(fvp);
                        }
                    }
                }

                var pagePlusFvps = new List<Domain.Protocols.PmBus.FieldValuePair>();
                // Page-plus runs last and wins. For example, with both preferences on, an
                // SMBAlertMask pair that is both command-plus and page-plus capable moves from
                // smbAlertMaskFvps to commandPlusFvps and then to pagePlusFvps.
                if(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.UsePagePlusToPollTelemetry)
                {
                    foreach(var fvp in allowedFvps)
                    {
                        if(fvp.WorkingModes.PagePlusCapable)
                        {
                            if(commandPlusFvps.Contains(fvp))
                            {
                                commandPlusFvps.Remove(fvp);
                            }

                            if(smbAlertMaskFvps.Contains(fvp))
                            {
                                smbAlertMaskFvps.Remove(fvp);
                            }

                            if(normalFvps.Contains(fvp))
                            {
                                normalFvps.Remove(fvp);
                            }

                            pagePlusFvps.Add(fvp);
                        }
                    }
                }

                // On any other transport each list is read one pair at a time, in the order
                // normal, command-plus, page-plus, alert-mask, and the method then reports
                // success.
                if(!isDc1613)
                {
                    foreach(var fvp in normalFvps)
                    {
                        fvp.CopyFrom(_page.ReadCommandValue(fvp.PmbusCommand));
                    }

                    foreach(var fvp in commandPlusFvps)
                    {
                        fvp.CopyFrom(_page.CommandPlusRead(fvp.PmbusCommand));
                    }

                    foreach(var fvp in pagePlusFvps)
                    {
                        fvp.CopyFrom(_page.PagePlusRead(fvp.PmbusCommand));
                    }

                    foreach(var fvp in smbAlertMaskFvps)
                    {
                        fvp.CopyFrom(_page.SMBAlertMaskRead(fvp.PmbusCommand));
                    }

                    return true;
                }
                else
                {
                    #region DC1613 Batch Poll
                    // Only plain reads are batched, at most 15 pairs per batch; 32 normal pairs
                    // give batches of 15, 15 and 2. With no normal pairs, a single empty batch is
                    // still added; it sends nothing and parses nothing.
                    var batches = new List<List<Domain.Protocols.PmBus.FieldValuePair>>();
                    var currentBatch = new List<Domain.Protocols.PmBus.FieldValuePair>();
                    for(var i = 0; i < normalFvps.Count; i++)
                    {
                        if(currentBatch.Count >= 15)
                        {
                            batches.Add(currentBatch);
                            currentBatch = new List<Domain.Protocols.PmBus.FieldValuePair>();
                        }
                        currentBatch.Add(normalFvps[i]);
                    }

                    if(currentBatch.Count <= 15)
                    {
                        batches.Add(currentBatch);
                    }

                    // The non-extended command strings carry only the command code, not the device
                    // address, so the seven-bit address is set on the dongle once before any batch
                    // is sent.
                    global::PRINOMEX.Engine.DongleStateManager.Instance.SetSevenBitSlaveAddress(_page.Address.SevenBitAddress, _page.Transport.SmBusTransport.DC590Lib);

                    var totalNumBytes = 0;
                    var numExpectedEOLs = 0;

                    foreach(var batch in batches)
                    {
                        // Both counters restart for each batch because each batch is sent and
                        // received as its own exchange.
                        totalNumBytes = 0;
                        numExpectedEOLs = 0;

                        var address = this._page.Address;

                        var sb = new System.Text.StringBuilder();
                        foreach(var fvp in batch)
                        {
                            var append = "";
                            var numBytesAdded = 0;

                            // Block, fixed-block and string pairs add nothing to the string or to
                            // either counter. The parse loop below reaches them too and reads each
                            // one separately with ReadCommandValue.
                            if(fvp.DataType == Domain.Protocols.PmBus.PmBusDataValue.eDataType.ByteBlockRead || fvp.DataType == Domain.Protocols.PmBus.PmBusDataValue.eDataType.FixedByteBlock || fvp.DataType == Domain.Protocols.PmBus.PmBusDataValue.eDataType.String)
                            {
                                //these commands cannot be grouped in a batch, we try to invoke them later.
                                continue;
                            }

                            // The branch depends on the data size and on whether the command is a
                            // send-byte type. Extended commands replace the short form with a
                            // sequence built from the write and read addresses and both command
                            // bytes, while the character count added stays 3 for one-byte and 5
                            // for two-byte pairs.
                            if(fvp.PmbusCommand.NumDataBytes == 1 && fvp.PmbusCommand.DataType == Domain.Protocols.PmBus.PmBusDataValue.eDataType.SendByteData)
                            {
                                append = string.Format("N{0:x}n", address.AddressWithReadBit);
                                numBytesAdded = 3;
                            }
                            else if(fvp.PmbusCommand.NumDataBytes == 1)
                            {
                                append = string.Format("wr{0:x} n", fvp.PmbusCommand.Command);
                                if(fvp.PmbusCommand.IsExtended)
                                {
                                    append = string.Format("wt{0:x} wr{1:x} wr{2:x} N{3:x}n", address.AddressWithWriteBit, fvp.PmbusCommand.CommandHigh, fvp.PmbusCommand.CommandLow, address.AddressWithReadBit);
                                }

                                numBytesAdded = 3;
                            }
                            else if(fvp.PmbusCommand.NumDataBytes == 2 && fvp.PmbusCommand.TwoAddressRead)
                            {
                                // Two-address reads fetch one byte from Command and one from
                                // Command + 1. In the extended form, CommandLow is incremented for
                                // the second read instead.
                                append = string.Format("wr{0:x}b r{1:x} b r", fvp.PmbusCommand.Command, fvp.PmbusCommand.Command + 1);
                                if(fvp.PmbusCommand.IsExtended)
                                {
                                    append = string.Format("wt{0:x} wr{1:x} wr{2:x} N{3:x}n", address.AddressWithWriteBit, fvp.PmbusCommand.CommandHigh, fvp.PmbusCommand.CommandLow, address.AddressWithReadBit);
                                    append += string.Format("wt{0:x} wr{1:x} wr{2:x} N{3:x}n", address.AddressWithWriteBit, fvp.PmbusCommand.CommandHigh, fvp.PmbusCommand.CommandLow + 1, address.AddressWithReadBit);
                                }

                                numBytesAdded = 5;
                            }
                            else if(fvp.PmbusCommand.NumDataBytes == 2)
                            {
                                append = string.Format("wr{0:x} r", fvp.PmbusCommand.Command);
                                if(fvp.PmbusCommand.IsExtended)
                                {
                                    append = string.Format("wt{0:x} wr{1:x} wr{2:x} N{3:x}n", address.AddressWithWriteBit, fvp.PmbusCommand.CommandHigh, fvp.PmbusCommand.CommandLow, address.AddressWithReadBit);
                                }

                                numBytesAdded = 5;
                            }

                            // Each built piece is appended in batch order, and that order is what
                            // the parse loop relies on when it hands reply pieces back to pairs.
                            sb.AppendFormat(append);
                            totalNumBytes += numBytesAdded;
                            numExpectedEOLs++;
                        }

                        var rx = "";

                        // numExpectedEOLs only decides whether the batch is sent at all; the
                        // receive length comes from totalNumBytes. A batch holding only block or
                        // string pairs sends nothing, so rx stays empty.
                        if(numExpectedEOLs > 0)
                        {
                            _page.Transport.SmBusTransport.I2CTransport.Dc590Lib.SendString(sb.ToString());
                            // The receive count is the character total from the build loop, 3 per
                            // one-byte read and 5 per two-byte read, plus one: the readings joined
                            // by 'e' end in "\r\n", so a batch of ten two-byte and five one-byte
                            // registers waits for 66 characters.
                            var numEOLs = totalNumBytes + 1;

                            rx = _page.Transport.SmBusTransport.I2CTransport.Dc590Lib.ReceiveString(numEOLs);

                            // A '!' anywhere in the reply counts as a NACK. A reply without the
                            // trailing CRLF, with or without a NACK, makes the whole method return
                            // false. That leaves this batch unparsed and skips every later batch
                            // and all command-plus, page-plus and alert-mask reads.
                            var containsNack = rx.Contains("!");

                            if(!rx.EndsWith("\r\n") || containsNack)
                            {
                                if(containsNack)
                                {
                                    // When the reply contains "NAC", the "P" string is sent first.
                                    // Then the transport is disconnected and reconnected.
                                    if(rx.Contains("NAC"))
                                    {
                                        _page.Transport.SmBusTransport.I2CTransport.Dc590Lib.SendString("P");
                                    }

                                    _page.Transport.SmBusTransport.Disconnect();
                                    _page.Transport.SmBusTransport.Connect();
                                    string tmp;// Then drain whatever comes back.
                                    ulong numToDrain;
                                    // Polls the receive queue every millisecond and reads whatever
                                    // is waiting, stopping at the first poll that finds it empty.
                                    // This keeps leftover characters from being taken as part of a
                                    // later reply.
                                    do
                                    {
                                        System.Threading.Thread.Sleep(1);
                                        numToDrain = _page.Transport.SmBusTransport.I2CTransport.Dc590Lib.NumBytesInRxQueue();
                                        if(numToDrain > 0)
                                        {
                                            tmp = _page.Transport.SmBusTransport.I2CTransport.Dc590Lib.ReceiveString((int)numToDrain);
                                        }
                                    } while(numToDrain > 0);

                                }
                                // The recovery above runs only for a NACK. A reply that merely
                                // lacks the CRLF returns false with no reconnect or drain.
                                return false;
                            }
                        }

                        {
                            // Readings in the reply are separated by 'e'. splitIndex advances only
                            // for pairs that took part in the batch, so the nth batched pair takes
                            // the nth piece and skipped block pairs consume none.
                            var splitRx = rx.Split('e');
                            var splitIndex = 0;
                            foreach(var fvp in batch)
                            {
                                if(fvp.DataType != Domain.Protocols.PmBus.PmBusDataValue.eDataType.ByteBlockRead && fvp.DataType != Domain.Protocols.PmBus.PmBusDataValue.eDataType.FixedByteBlock && fvp.DataType != Domain.Protocols.PmBus.PmBusDataValue.eDataType.String)
                                {
                                    if(fvp.PmbusCommand.NumDataBytes == 1 || fvp.PmbusCommand.NumDataBytes == 2)
                                    {
                                        // Each piece is parsed as hex, and a piece that is not
                                        // valid hex makes ushort.Parse throw, which is not caught
                                        // here. For two-byte values not marked WireBigEndian the
                                        // bytes are swapped: the piece "1234" parses to 0x1234 and
                                        // is stored as 0x3412.
                                        var res = ushort.Parse(splitRx[splitIndex], System.Globalization.NumberStyles.HexNumber);
                                        if(fvp.PmbusCommand.NumDataBytes == 2 && !fvp.PmbusCommand.WireBigEndian)
                                        {
                                            res = (ushort)((ushort)(res >> 8) | (ushort)(res << 8));
                                        }

                                        fvp.CurrentValue.SetInternalValue(res);
                                        splitIndex++;
                                        // continue skips the fallback read below, so a batched
                                        // pair is read exactly once.
                                        continue;
                                    }
                                }

                                // Reached for block, fixed-block and string pairs and for any pair
                                // whose size is neither one nor two bytes. Each costs its own
                                // device read, interleaved with the parsing of this batch's reply.
                                fvp.CopyFrom(_page.ReadCommandValue(fvp.PmbusCommand));
                            }
                        }
                    }

                    // The other three lists are read individually after all batches, in the same
                    // order as the non-DC1613 path.
                    foreach(var fvp in commandPlusFvps)
                    {
                        fvp.CopyFrom(_page.CommandPlusRead(fvp.PmbusCommand));
                    }

                    foreach(var fvp in pagePlusFvps)
                    {
                        fvp.CopyFrom(_page.PagePlusRead(fvp.PmbusCommand));
                    }

                    foreach(var fvp in smbAlertMaskFvps)
                    {
                        fvp.CopyFrom(_page.SMBAlertMaskRead(fvp.PmbusCommand));
                    }
                    #endregion
                }
                return true;
            }
        }
        /// <summary>
        /// A channel is off when its run pin is low. When the run pin is high, it is off only if
        /// on_off_config includes use_pmbus and the operation is ImmediateOff or SoftOff. With
        /// use_pmbus clear, a high run pin always means on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool getFenvanixChanOff(bool runPinState, Domain.Protocols.PmBus.eOnOffConfig onOffConfig0, Domain.Protocols.PmBus.eOperation operation0)
        {
            bool chanOff0 = false;
            if(!runPinState)
            {
                chanOff0 = true;
            }
            else if((onOffConfig0 & Domain.Protocols.PmBus.eOnOffConfig.use_pmbus) == Domain.Protocols.PmBus.eOnOffConfig.use_pmbus)
            {
                if((operation0 == Domain.Protocols.PmBus.eOperation.ImmediateOff) || (operation0 == Domain.Protocols.PmBus.eOperation.SoftOff))
                {
                    chanOff0 = true;
                }
            }
            return chanOff0;
        }
        #region status summary
        /// <summary>
        /// Plain holder for two flags, set by the constructor and changeable through the
        /// properties. Nothing here derives them from status registers.
        /// </summary>
        public class StatusSummary : Domain.Protocols.PmBus.IStatusSummary
        {
            #region private members
            private bool _anyFaults;
            private bool _anyWarns;
            #endregion

            #region ctor
            [MethodImpl(MethodImplOptions.NoInlining)]
            public StatusSummary(bool anyFaults, bool anyWarns)
            {
                _anyFaults = anyFaults;
                _anyWarns = anyWarns;
            }
            #endregion

            #region public members
            public bool AnyFaults
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _anyFaults;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _anyFaults = value;
                }
            }

            public bool AnyWarns
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return _anyWarns;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    _anyWarns = value;
                }
            }
            #endregion
        }
        #endregion
        #region CheckLiveStatusWarnings
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckLiveStatusWarnings(List<Domain.Protocols.PmBus.IRegisterWarn> warnings)
        {
            if(_chipInfo.IsStandardPmbusDevice)
            {
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Domain.Protocols.PmBus.eMfrPhase3882 phase3882PreTo3882(Domain.Protocols.PmBus.eMfrPhase3882Pre oldPhase)
        {
            // Maps each pre-release phase value onto a value of the current enum, and several old
            // variants collapse onto one. The MD91P5 and both MD87P5 forms of 0/180 give
            // Phase0_180_MD87P5. Phase150_330_MD91P5 and Phase180_300_MD91P5 both give
            // Phase120_300_MD83P3. Any value not listed falls out of the switch and throws
            // NotImplementedException.
            switch(oldPhase)
            {
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase0_120_MD91P5:
                    return Domain.Protocols.PmBus.eMfrPhase3882.Phase0_120_MD83P3;
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase0_180_MD91P5:
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase0_180_MD87P5_1:
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase0_180_MD87P5_2:
                    return Domain.Protocols.PmBus.eMfrPhase3882.Phase0_180_MD87P5;
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase120_300_MD91P5:
                    return Domain.Protocols.PmBus.eMfrPhase3882.Phase120_300_MD83P3;
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase135_315_MD87P5_1:
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase135_315_MD87P5_2:
                    return Domain.Protocols.PmBus.eMfrPhase3882.Phase135_315_MD87P5;
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase150_330_MD91P5:
                    return Domain.Protocols.PmBus.eMfrPhase3882.Phase120_300_MD83P3;
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase180_300_MD91P5:
                    return Domain.Protocols.PmBus.eMfrPhase3882.Phase120_300_MD83P3;
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase30_210_MD91P5:
                    return Domain.Protocols.PmBus.eMfrPhase3882.Phase45_225_MD87P5;
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase45_225_MD87P5_1:
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase45_225_MD87P5_2:
                    return Domain.Protocols.PmBus.eMfrPhase3882.Phase45_225_MD87P5;
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase60_240_MD91P5:
                    return Domain.Protocols.PmBus.eMfrPhase3882.Phase60_240_MD83P3;
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase90_270_MD91P5:
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase90_270_MD87P5_1:
                case Domain.Protocols.PmBus.eMfrPhase3882Pre.Phase90_270_MD87P5_2:
                    return Domain.Protocols.PmBus.eMfrPhase3882.Phase90_270_MD87P5;
            }

            throw new System.NotImplementedException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getPhaseEnumString()
        {
            // Chooses the MFR_PWM_CONFIG register that holds the phase field for this chip family,
            // reads its current value through the matching phase accessor and returns the PHASE
            // enum member's name. Some branches look the register up by Command and others by
            // Name. Families not listed throw NotImplementedException.
            switch(this.MfrAndRev.MfrType)
            {
                case Linear.Common.Interfaces.eMfrType.Fenvanix:
                case Linear.Common.Interfaces.eMfrType.Ltm4675:
                case Linear.Common.Interfaces.eMfrType.Ltm4676:
                case Linear.Common.Interfaces.eMfrType.Ltm4686:
                case Linear.Common.Interfaces.eMfrType.Ltm4686B:
                case Linear.Common.Interfaces.eMfrType.Ltm4685:
                case Linear.Common.Interfaces.eMfrType.Ltm4676A:
                case Linear.Common.Interfaces.eMfrType.Ltm4677:
                case Linear.Common.Interfaces.eMfrType.Ltm4678:
                case Linear.Common.Interfaces.eMfrType.Ltm4678A:
                case Linear.Common.Interfaces.eMfrType.Ltm4681:
                case Linear.Common.Interfaces.eMfrType.Ltm4682:
                case Linear.Common.Interfaces.eMfrType.Ltm4683:
                case Linear.Common.Interfaces.eMfrType.Ltm4680:
                case Linear.Common.Interfaces.eMfrType.Ltm4700:
                case Linear.Common.Interfaces.eMfrType.Ltm4664:
                case Linear.Common.Interfaces.eMfrType.Obderen3884:
                case Linear.Common.Interfaces.eMfrType.Ltm4699:
                case Linear.Common.Interfaces.eMfrType.Obderen7132:
				case Linear.Common.Interfaces.eMfrType.Obderen3887:
                    return this.GetFieldValue(Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Command).CurrentValue.MfrPhaseFenvanixValue.PHASE.ToString();
                case Linear.Common.Interfaces.eMfrType.Ltm4706:
                case Linear.Common.Interfaces.eMfrType.Obderen3886:
                case Linear.Common.Interfaces.eMfrType.Obderen3886_1:
                case Linear.Common.Interfaces.eMfrType.Ltm4766:
                case Linear.Common.Interfaces.eMfrType.Obderen3889:
                case Linear.Common.Interfaces.eMfrType.Obderen7880:
                    return this.GetFieldValue(Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886.Name).CurrentValue.MfrPhaseObderen3886Value.PHASE.ToString();
                case Linear.Common.Interfaces.eMfrType.Obderen3888:
                case Linear.Common.Interfaces.eMfrType.Obderen3888_1:
                case Linear.Common.Interfaces.eMfrType.Obderen3888_9:
                    return this.GetFieldValue(Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888.Name).CurrentValue.MfrPhaseObderen3888Value.PHASE.ToString();
                case Linear.Common.Interfaces.eMfrType.Obderen3883:
                    return this.GetFieldValue(Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883.Name).CurrentValue.MfrPhaseObderen3883Value.PHASE.ToString();
                case Linear.Common.Interfaces.eMfrType.Obderen3882:
                case Linear.Common.Interfaces.eMfrType.Obderen3882_1:
                case Linear.Common.Interfaces.eMfrType.Obderen3882_2:
                case Linear.Common.Interfaces.eMfrType.Obderen7883:
                    return this.GetFieldValue(Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Name).CurrentValue.MfrPhaseObderen3882Value.PHASE.ToString();
                case Linear.Common.Interfaces.eMfrType.Obderen3882Pre:
                    return this.GetFieldValue(Domain.Protocols.PmBus.CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Command).CurrentValue.MfrPhaseObderen3882PreValue.PHASE.ToString();
                default:
                    throw new System.NotImplementedException();
            }
        }
        #endregion

        public partial class FieldValueCompare : IFieldValueCompare
        {
            private Domain.Protocols.PmBus.FieldValuePair _reference;
            private Domain.Protocols.PmBus.PmBusDataValue _otherValue;

            #region IFieldValueCompare implementation
            /// <summary>
            /// Only stores the two values; every property below formats data taken from Reference.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FieldValueCompare(Domain.Protocols.PmBus.FieldValuePair reference, Domain.Protocols.PmBus.PmBusDataValue otherValue)
            {
                _reference = reference;
                _otherValue = otherValue;
            }

            public string RegisterName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Builds the field name in square brackets followed by the command value in
                    // parentheses.
                    return $"[{Reference.FieldInformation.Name}]({Reference.PmbusCommand.Command})";
                }
            }

            public string ChipName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Fetches the page registry from the object factory on every read, then
                    // resolves the page recorded in the reference value's property bag and returns
                    // that page's chip name.
                    return Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPhysicalPageRegistry>().GetPage(Reference.CurrentValue.PropBag.PageRef).Chip.Name;
                }
            }

            public string Page
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Global commands are not tied to a page, so they report "None" instead of a
                    // page number.
                    if(Reference.PmbusCommand.Global)
                    {
                        return "None";
                    }

                    return $"Page {Reference.CurrentValue.PropBag.PageRef.PageNum}";
                }
            }

            public string ExpectedHexValue
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The expected value is the reference pair's current value as a hex string,
                    // prefixed with "0x".
                    return @"0x" + Reference.CurrentValue.HexValueString;
                }
            }
            #endregion
        }
    }
}
