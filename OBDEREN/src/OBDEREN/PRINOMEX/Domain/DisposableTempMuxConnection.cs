/*
 * Routes the bus to a chip that sits behind a programmable bus multiplexer, and undoes that
 * routing afterwards. BusMuxConnection reads the chip's MuxChan text and finds the mux chip it
 * names through the project hierarchy. Its ConectMux method then writes every programmable mux in
 * the project so that only the target channel is selected. When automatic segment switching is
 * turned off in the preferences, ConectMux only checks the target mux's current setting instead.
 * DisposableTempMuxConnection wraps this in a using-style scope and keeps one static record of the
 * last segment connected, shared by all instances, so repeated scopes on the same segment can skip
 * rewriting the muxes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using global::PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain
{
    /// <summary>
    /// Holds the mux chip and channel parsed from a chip's MuxChan. When MuxChan is null or empty,
    /// MuxChip is null and MuxChan is 0.
    /// </summary>
    public class BusMuxConnection
    {
        private IChip _chip;
        private IChip _muxChip;
        private int _muxChan;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BusMuxConnection(IChip chip)
        {
            // An empty MuxChan means the chip is not behind a mux, and the early return leaves
            // _muxChip null and _muxChan 0.
            if (string.IsNullOrEmpty(chip.MuxChan))
            { _muxChip = null; return; }

            // if not empty, then parse the mux to empty so we can connect to it.
            string chipStr = chip.MuxChan.Substring(1, chip.MuxChan.IndexOf(',') - 1);
            // The first character is skipped, the digits up to the comma become the mux chip
            // number, and everything after the comma becomes the channel. For a MuxChan whose
            // first character is followed by 12,3, chipStr is 12, and the channel substring starts
            // at 2 + 2 = 4, giving 3. A missing comma makes Substring throw, and non-digit text
            // makes int.Parse throw.
            int chipAddr = int.Parse(chipStr);
            int chan = int.Parse(chip.MuxChan.Substring(chipStr.Length + 2));
            // _muxChip is whatever GetChipByNumber returns for that number, and ConectMux matches
            // muxes against it with Equals.
            _muxChip = ObjectFactory.GetInstance<IProjectHierarchy>().GetChipByNumber(chipAddr);
            _muxChan = chan;
        }
        /// <summary>
        /// Same parsing as the IChip constructor, but taking MuxChan from a persisted chip
        /// structure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BusMuxConnection(IChipStructurePersistence chip)
        {
            if (string.IsNullOrEmpty(chip.MuxChan))
            { _muxChip = null; return; }

            // if not empty, then parse the mux to empty so we can connect to it.
            string chipStr = chip.MuxChan.Substring(1, chip.MuxChan.IndexOf(',') - 1);
            int chipAddr = int.Parse(chipStr);
            int chan = int.Parse(chip.MuxChan.Substring(chipStr.Length + 2));
            _muxChip = ObjectFactory.GetInstance<IProjectHierarchy>().GetChipByNumber(chipAddr);
            _muxChan = chan;
        }
        public IChip MuxChip
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _muxChip; }
        }
        public int MuxChan
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _muxChan; }
        }
        /// <summary>
        /// Returns true unless the target mux is read back and does not match the requested
        /// channel. A disconnect, a target mux not found among AllChips, or a mux type not handled
        /// below all leave the result true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ConectMux(bool connect)
        {
            bool rtn = true;

            // With automatic switching off, nothing is written. Only on connect is the target mux
            // read to confirm it already selects the channel; every other case falls through to
            // return true.
            if (!AppPreferences.Instance.AutomaticMuxSegmentSwitching)
            {
                foreach (IChip chip in ObjectFactory.GetInstance<IProjectHierarchy>().AllChips)
                {
                    if (chip.GetChipInfo.IsProgrammableBusMux)
                    {
                        byte val = 0;
                        if (chip.Equals(_muxChip) & connect)
                        {
                            if (chip.GetChipInfo.MfrType == eMfrType.Obderen4305 || chip.GetChipInfo.MfrType == eMfrType.Obderen4306)
                            {
                                // The 4305/4306 selects a segment by one bit counting down from
                                // bit 7, and only the upper nibble of the config register is
                                // compared. For example, channel 1 gives 0x80 >> 1 = 0x40.
                                val = (byte)(0x80 >> _muxChan);
                                rtn = (chip.Transport.SmBusTransport.ReadByte(chip.Address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305) & 0xF0) == (val & 0xF0);
                                return rtn;
                            }
                            if (chip.GetChipInfo.MfrType == eMfrType.TCA9545)
                            {
                                // The TCA9545 control byte has one bit per channel in the low
                                // nibble, and only bits 0-3 of the received byte are compared. For
                                // example, channel 2 gives 0x04.
                                val = (byte)(1 << (_muxChan));
                                rtn = (chip.Transport.SmBusTransport.ReceiveByte(chip.Address) & 0x0F) == (val & 0x0F);
                                return rtn;
                            }
                            if (chip.GetChipInfo.MfrType == eMfrType.TCA9548)
                            {
                                // The TCA9548 uses all eight bits, so the whole received byte must
                                // equal the mask. For example, channel 5 needs exactly 0x20.
                                val = (byte)(1 << (_muxChan));
                                rtn = chip.Transport.SmBusTransport.ReceiveByte(chip.Address) == val ;
                                return rtn;
                            }
                        }

                    }
                }
                return true;
            }

            StringBuilder sb = new StringBuilder();
            var dongleType = ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip.Transport.SmBusTransport.I2CTransport.DongleType;
            bool isI2Ctransaction = dongleType == eUsbDongleType.DC1613 || dongleType == eUsbDongleType.DC1613K || dongleType == eUsbDongleType.DC1613L ;

            // Every programmable mux is written, not only the target. On connect, all the others
            // get val 0 and are deselected; on disconnect, every mux ends with no channel
            // selected.
            foreach (IChip chip in ObjectFactory.GetInstance<IProjectHierarchy>().AllChips)
            {
                if (chip.GetChipInfo.IsProgrammableBusMux)
                {
                    // get the channel we need to connect
                    byte val = 0;
                    if (chip.GetChipInfo.MfrType == eMfrType.Obderen4305 || chip.GetChipInfo.MfrType == eMfrType.Obderen4306)
                    {
                        if (chip.Equals(_muxChip) & connect)
                        {
                            val = (byte)(0x80 >> _muxChan);
                        }

                        // must reset if changing bus connection
                        if (val != 0)
                        {
                            // REG0 is cleared before the new config only when a channel is being
                            // selected. Deselecting writes REG3 = 0 directly.
                            chip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.REG0_OBDEREN4305, 0x00);
                        }

                        chip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305, val);

                        // Only the target mux with a nonzero selection is read back, so rtn
                        // reflects that single check.
                        if ((val != 0) && chip.Equals(_muxChip))
                        {
                            rtn = (chip.Transport.SmBusTransport.ReadByte(chip.Address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305) & 0xF0) == (val & 0xF0);
                        }
                    }
                    else if (chip.GetChipInfo.MfrType == eMfrType.TCA9545)
                    {
                        // These parts are set to the requested channel only for the target mux on
                        // connect; otherwise val stays 0, which deselects all channels.
                        if (chip.Equals(_muxChip) & connect)
                            val = (byte)(1 << (_muxChan));
                        // SendByte writes the control byte with no command code, and val 0 here
                        // clears every channel of this mux.
                        chip.Transport.SmBusTransport.SendByte(chip.Address, val);
                        if ((val != 0) && chip.Equals(_muxChip))
                            rtn = (chip.Transport.SmBusTransport.ReceiveByte(chip.Address) & 0x0F) == (val & 0x0F);
                    }
                    else if (chip.GetChipInfo.MfrType == eMfrType.TCA9548)
                    {
                        if (chip.Equals(_muxChip) & connect)
                            val = (byte)(1 << (_muxChan));
                        chip.Transport.SmBusTransport.SendByte(chip.Address, val);
                        if ((val != 0) && chip.Equals(_muxChip))
                            rtn = chip.Transport.SmBusTransport.ReceiveByte(chip.Address) == val ;
                    }
                }
            }
            // The transaction string goes through the first chip's I2C transport as start, set,
            // then execute. This happens only for DC1613-family dongles and only when sb holds
            // text.
            if (isI2Ctransaction && sb.Length > 0)
            {
                ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip.Transport.SmBusTransport.I2CTransport.StartTransaction();
                ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip.Transport.SmBusTransport.I2CTransport.SetTransactionString(sb.ToString());
                ObjectFactory.GetInstance<IProjectHierarchy>().FirstChip.Transport.SmBusTransport.I2CTransport.ExecuteTransaction();
            }
            return rtn;
        }
    }

    /// <summary>
    /// Use the static Clear method to ensure that the device is running at startup. ...Otherwise a device with a mux chan property shared between USB interfaces 
    ///   may not attempt to change the mux channle.
    /// </summary>
    public class DisposableTempMuxConnection : IDisposable
    {
        /// <summary>
        /// Shared by every instance: holds the MuxChan text last connected. It is reset to empty by
        /// a disconnecting Dispose or by Clear, after which any chip with a non-empty MuxChan will
        /// connect.
        /// </summary>
        static string _lastMusSeg = string.Empty;

        BusMuxConnection _busMuxConnection;
        bool _disconnectOnDispose = true;
        /// <summary>
        /// Starts true, so a scope that skips connecting reports success.
        /// </summary>
        bool _connectedSuccessfully = true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DisposableTempMuxConnection(IChip chip,bool disconnectOnDispose)
        {    
            _disconnectOnDispose = disconnectOnDispose;
            _busMuxConnection = new BusMuxConnection(chip);
            // Every disconnecting scope connects, while a keep-connected scope connects only when
            // its segment differs from the last one. For example, two consecutive scopes with
            // disconnectOnDispose false on the same MuxChan write the muxes only once.
            if (_disconnectOnDispose || chip.MuxChan != _lastMusSeg)
            {
                _connectedSuccessfully = _busMuxConnection.ConectMux(true);
                // The segment is recorded even when ConectMux returns false, so a following
                // keep-connected scope on that segment skips the connect.
                _lastMusSeg = chip.MuxChan;
            }
        }

        public bool ConnectedSuccessfully
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _connectedSuccessfully; }
        }

        #region IDisposable Members

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Only scopes built with disconnectOnDispose deselect the muxes, and the ConectMux
            // result is not checked here. Clearing _lastMusSeg makes the next scope reconnect.
            if (_disconnectOnDispose)
            {
                _busMuxConnection.ConectMux(false);
                _lastMusSeg = string.Empty;
            }
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Clear()
        {
            // Forgets the last segment, so the next constructor writes the mux settings even for
            // an unchanged MuxChan.
            _lastMusSeg = string.Empty;
        }
    }
}
