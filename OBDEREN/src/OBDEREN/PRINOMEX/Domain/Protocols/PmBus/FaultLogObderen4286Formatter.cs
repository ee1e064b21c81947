/*
 * Turns one binary fault-log record from a PMBus device into readable text. The output has a
 * header block of status and timing fields, a per-channel min/avg/max summary, a newest-first
 * sample listing, a CSV block of the same samples oldest-first, and a hex dump of the raw record.
 * FormatLog is the entry point; it calls FormatHeader and FormatMeat, which both read the record
 * header and share a lazily built LogTime that converts tick counts into seconds. FormatMeat
 * decodes each 16-bit sample by writing its bytes into a reusable register model for its channel,
 * and passes every sample row to a caller-supplied CombinedHistoryData.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System;
	using System.Linq;
	using System.Text;
	using System.Collections.Generic;

	/// <summary>
	/// Holds one record and the chip model it came from; decoding is driven by the record's header
	/// and meat bytes, and the chip model supplies the bag and working modes the register models
	/// are built with.
	/// </summary>
	public class FaultLogObderen4286Formatter
	{
		private FaultLogRecordObderen4286 _record;

		private Obderen4286ChipModel _chipModel;

		/// <summary>
		/// Cache for the logConfig property; it is built on first use and then reused, so it
		/// reflects the header as it was at that moment.
		/// </summary>
		private Obderen4286MfrLogConfigRegModel logConfigModel;

		public FaultLogObderen4286Formatter( FaultLogRecordObderen4286 record, Obderen4286ChipModel chipModel )
		{
			_record     = record;
			_chipModel  = chipModel;
		}

		public eRecordType RecordType
		{
			get { return (eRecordType) _record.Header._recordType._byteValue; }
		}
		public eTriggerEvent TriggerEvent
		{
			get { return (eTriggerEvent) _record.Header._triggerEvent._byteValue; }
		}
		public int MfrLogWidx
		{
			get { return _record.Header._mfrLogWidx.WordVal; }
		}

		/// <summary>
		/// Builds a new config model on every read, using the channel-2 register's working modes.
		/// The protected logConfig below instead caches one built with the chip bag, and FormatMeat
		/// and logTime use that cached one.
		/// </summary>
		public Obderen4286MfrLogConfigRegModel LogConfig
		{
			get { return new Obderen4286MfrLogConfigRegModel( new FieldValuePair( new PmBusDataValue( _record.Header._mfrLogConfig.WordVal ), CltPmbusCommand.MFR_LOG_CONFIG, this.workingModes ) ); }
		}

		protected Obderen4286MfrLogConfigRegModel logConfig
		{
			get
			{
				// The first read decodes the MFR_LOG_CONFIG word from the header, and later reads
				// return the same instance.
				if ( logConfigModel == null )
				{
					logConfigModel = new Obderen4286MfrLogConfigRegModel( new FieldValuePair( new PmBusDataValue( _record.Header._mfrLogConfig.WordVal ), CltPmbusCommand.MFR_LOG_CONFIG, _chipModel.GetChipBag ) );
				}

				return logConfigModel;
			}
		}

		/// <summary>
		/// Taken from the chip's MFR_CH2 register value; it is also used when decoding the
		/// manufacturer-specific status byte.
		/// </summary>
		protected FieldValuePair.IWorkingModes workingModes
		{
			get { return _chipModel.MFR_CH2_OBDEREN4286__SLASH__7.Fvp.WorkingModes; }
		}

		/// <summary>
		/// Each of these status properties decodes the header byte again on every read rather than
		/// caching it.
		/// </summary>
		private StatusInput statusInput
		{
			get { return StatusInput.Create( _record.Header._statusInput._byteValue ); }
		} 

		private StatusIOut statusIOut
		{
			get { return StatusIOut.Create( _record.Header._statusIout._byteValue ); }
		} 

		private StatusVOut statusVOut
		{
			get { return StatusVOut.Create( _record.Header._statusVout._byteValue ); }
		} 

		/// <summary>
		/// Writes the summary and the text listing into sb and the CSV rows into sbLog, then
		/// appends sbLog after sb. recNum is only passed on to the combined history index.
		/// </summary>
		public string FormatMeat( int recNum, CombinedHistoryData combinedHistoryData )
		{
            var sb = new StringBuilder();
            var sbLog = new StringBuilder();

			// The enabled channels in configured order. A channel's position in this list fixes
			// where its bytes sit in each sample, and its enum value selects its model in
			// regModels.
			var chans = this.logConfig.LogChans;

            // Indexed by the numeric value of each channel enum, so element i serves the channel
            // whose enum value is i. Each model starts at zero and is reused for every value of
            // its channel by overwriting its two data bytes before it is read.
            var regModels = new RegisterModelDirectBase[]
            {
				// Capacity = 9
                new Obderen4286AdcCurrentRegModel( this.createFvp( CltPmbusCommand.MFR_IOUT_OBDEREN4286__SLASH__7 ) ),
                new Obderen4286PinRegModel( this.createFvp( CltPmbusCommand.MFR_PIN_OBDEREN4286__SLASH__7 ) ),
                new Obderen4286VInOutRegModel( this.createFvp( CltPmbusCommand.MFR_VIN_OBDEREN4286__SLASH__7 ) ),
                new Obderen4286VInOutRegModel( this.createFvp( CltPmbusCommand.MFR_VOUT_OBDEREN4286__SLASH__7 ) ),
                new Obderen4286VdsRegModel( this.createFvp( CltPmbusCommand.MFR_VDS_OBDEREN4286__SLASH__7 ) ),
                new Obderen4286Ch1CurrentRegModel( this.createFvp( CltPmbusCommand.MFR_CH1_OBDEREN4286__SLASH__7 ) ),
                new Obderen4286Ch2CurrentRegModel( this.createFvp( CltPmbusCommand.MFR_CH2_OBDEREN4286__SLASH__7 ) ),
                new Obderen4286AdinRegModel( this.createFvp( CltPmbusCommand.MFR_ADIN1_OBDEREN4286__SLASH__7 ) ),
                new Obderen4286AdinRegModel( this.createFvp( CltPmbusCommand.MFR_ADIN2_OBDEREN4286__SLASH__7 ) ),
            };

            int nLogChans = chans.Count;

            // With no channels, the sample-size arithmetic below would divide by zero; this branch
            // keeps that from being reached.
            if ( nLogChans == 0 )
            {
                sb.AppendFormat( "Log Configuration is disabled! No log data!" );
            }
            else
            {
				// The meat holds a 222-byte area of 2-byte values: first a block of min, avg and
				// max for each channel, then the samples.
				const int BYTES_PER_ENTRY       = 2;
				const int BYTES_AVAIL           = 222;

				// Each channel has three words, for min, avg and max. With 3 channels this is
				// 3*3*2 = 18 bytes, leaving 204 bytes at 6 bytes per sample, so 204/6 = 34
				// samples. With 2 channels there are 210/4 = 52 samples, and integer division
				// drops the odd 2 bytes.
				int totalBytesForAllChanEntries = nLogChans * 3 * BYTES_PER_ENTRY;
				// Continuation records carry no summary block, so samples start at offset 0 and
				// use all 222 bytes; 3 channels then give 222/6 = 37 samples.
				if ( this.RecordType == eRecordType.ContinuationLogEntry )
				{
					totalBytesForAllChanEntries = 0;
				}
				int BYTES_AVAIL_AFTER_TIMESTAMP = BYTES_AVAIL - totalBytesForAllChanEntries;

				int wordSizePerSample           = BYTES_PER_ENTRY * nLogChans;
                int hist_counter_max_for_sample = BYTES_AVAIL_AFTER_TIMESTAMP / wordSizePerSample;

                var meat = _record.FaultLogMeat;
                var meat_bytes = meat.GetRawBytes();

				// Display the Log samples.
                sb.AppendFormat( "Log Samples" );
                // Position of the channel in chans, which decides the 6-byte slot read below; this
                // is distinct from i, the channel's enum value.
                int iChan = 0;

				foreach ( var chan in chans )
				{
					int i			= (int)chan;
                    sb.AppendFormat( "\n    {0,16}: ", EnumHelper.GetDisplayValue( chan ) );

					var regModel	= regModels[i];

					// Channel k's min, avg and max sit at bytes 6k to 6k+5, each little-endian
					// with the low byte first.
					int offset = iChan * 3 * 2;
					regModel.DV.WordValue.LowByte	= meat_bytes[offset];
					regModel.DV.WordValue.HighByte	= meat_bytes[offset+1];
					sb.AppendFormat( " min {0,10}", regModel.ToString() );

					regModel.DV.WordValue.LowByte	= meat_bytes[offset+2];
					regModel.DV.WordValue.HighByte	= meat_bytes[offset+3];
					sb.AppendFormat( " avg {0,10}", regModel.ToString() );

					regModel.DV.WordValue.LowByte	= meat_bytes[offset+4];
					regModel.DV.WordValue.HighByte	= meat_bytes[offset+5];
					sb.AppendFormat( " max {0,10}", regModel.ToString() );

					sb.AppendFormat( "\n" );

					iChan++;
				}
 
				// Display the log sample data
				sb.AppendFormat( "\n69 Log Samples \n" );
                sb.AppendFormat( "\n----------------" );
                sb.AppendFormat( "\nSample Log Data" );

				// Header row of the CSV: a time column, then one column per enabled channel in
				// chans order.
				var line = new List<string> {"Time(s)"};

				foreach ( var chan in chans )
				{
					line.Add( EnumHelper.GetDisplayValue( chan ) );
				}
				sbLog.AppendFormat( string.Join( ",", line.ToArray() ) );
				sbLog.AppendLine();

				// Display the Log Data Samples
				int byteOffsetToLogSamples = totalBytesForAllChanEntries;

				// Listed newest first: index runs from the last slot down to 0, and the last slot
				// is the one whose relative time is closest to zero.
				for ( int iSample = 0; iSample < hist_counter_max_for_sample; iSample++ )
				{
					int index           = hist_counter_max_for_sample - iSample - 1;
					// Seconds before the record's user time, printed to three places by NumUtil as
					// the label of the line; the channel values follow on the next line.
					double histTime     = this.logTime.GetRelativeHistoryTimeAsSeconds( index, hist_counter_max_for_sample, this.histDeltaTicks );

					sb.AppendFormat( "\n    {0,-15}: ", Linear.Common.Utilities.NumUtil.FormatNum(histTime,3) );
					sb.AppendFormat( "\n" );

					int iLogChan = 0;
 					foreach ( var chan in chans )
					{
						int i			= (int)chan;
						// Sample index times the sample width, plus 2 bytes for each earlier
						// channel. For example, with 3 channels, index 5 and the second channel:
						// 18 + 5*6 + 2 = 50.
						int byteOffset	= byteOffsetToLogSamples + index * wordSizePerSample + iLogChan * 2;

						var regModel	= regModels[i];
						regModel.DV.WordValue.LowByte	= meat_bytes[byteOffset];
						regModel.DV.WordValue.HighByte	= meat_bytes[byteOffset+1];

						iLogChan++;
                        sb.AppendFormat( "{0,-18} : {1}", chan, regModel.ToString() );
					}

					sb.AppendFormat( "\n" );
				}


				// Graph the data
				for ( int iSample = 0; iSample < hist_counter_max_for_sample; iSample++ )
				{
					// One slot per register model, indexed like regModels; channels that are not
					// logged stay NaN.
					double[] lastLogData  = new double[9];

					for ( int z = 0; z < 9; z++ )
					{
						lastLogData[z] = double.NaN;
					}

					double histTimePrint = this.logTime.GetAbsoluteHistoryTimeAsSeconds( iSample, hist_counter_max_for_sample, this.histDeltaTicks );

					line = new List<string>();
					line.Add( string.Format("{0:N6}",  histTimePrint ));
 
					int iLogChan = 0;
					foreach ( var chan in chans )
					{
						int i			= (int)chan;
						int byteOffset	= byteOffsetToLogSamples + iSample * wordSizePerSample + iLogChan * 2;

						var regModel	= regModels[i];
						regModel.DV.WordValue.LowByte	= meat_bytes[byteOffset];
						regModel.DV.WordValue.HighByte	= meat_bytes[byteOffset+1];

						// FloatVal gives the numeric value the model decodes from the bytes just
						// written, where the listing above uses the ToString text.
						double val						= regModel.FloatVal;
						lastLogData[(int) chan]		    = val;

						line.Add( val.ToString() );
						iLogChan++;
					}

					// Print a CSV client Log File
					sbLog.AppendFormat( string.Join( ",", line.ToArray() ) );
					sbLog.AppendFormat( "\n" );

                    // Add entry to combined meatData
                    {
                        // Identifies this row by the record's user time, record number, sample
                        // position, HistDelta, log interval and sample count.
                        var recIndex = new FaultLogReadResultObderen4286.RecIndex(this.userTimeTicks, recNum, iSample, this.histDeltaTicks, this.logConfig.LogIntervalSeconds, hist_counter_max_for_sample);
                        combinedHistoryData.AddData( recIndex, lastLogData );
                    }
				}
			}

			sb.AppendFormat( "\n249  Log Samples Completed" ); 
			sb.AppendFormat( "\n" ); 
			
			sb.AppendFormat( sbLog.ToString() );
            
			return sb.ToString();
		}

		/// <summary>
		/// Assembles a 48-bit count from three header words, most significant word (_userTime3)
		/// first and high byte before low byte. For example, words 0x0001, 0x0002 and 0x0003 in
		/// _userTime3, _userTime2 and _userTime1 give 0x000100020003.
		/// </summary>
		public ulong userTimeTicks { get {
			byte[] times = new byte[]{ _record.Header._userTime3._hiByte, _record.Header._userTime3._loByte,
				                       _record.Header._userTime2._hiByte, _record.Header._userTime2._loByte,
				                       _record.Header._userTime1._hiByte, _record.Header._userTime1._loByte
			};
			ulong tix = 0;
			for ( int ii = 0; ii < times.Length; ii++ )
			{
				tix = (tix << 8) | times[ii];
			}
			return tix;
		} }

		/// <summary>
		/// Each line is a label left-aligned in 19 characters, then the formatted value; status
		/// fields go through formatStatus, which wraps them according to their fault and warning
		/// flags.
		/// </summary>
		public string FormatHeader()
		{
			var sb = new StringBuilder();

			sb.AppendFormat( "{0,-19}: {1}\n", "RecordType",		    this.formatRecordType(_record.Header._recordType) );
			sb.AppendFormat( "{0,-19}: {1}\n", "TriggerEvent",	        this.formatTriggerEvent(_record.Header._triggerEvent) );
			sb.AppendFormat( "{0,-19}: {1}\n", "Mfr Log Ptr",	        this.formatWord( _record.Header._mfrLogWidx ) );
			sb.AppendFormat( "{0,-19}: {1}\n", "User Time",	            this.formatUserTime() );
			sb.AppendFormat( "{0,-19}: {1}\n", "HistDelta",	            this.formatHistDelta() );

			sb.AppendFormat( "\n" );
			sb.AppendFormat( "{0,-19}: {1}\n", "StatusWord",	        this.formatStatusWord( _record.Header._statusWord ) );
			sb.AppendFormat( "{0,-19}: {1}\n", "StatusVout",	        this.formatStatusVout( _record.Header._statusVout ) );
			sb.AppendFormat( "{0,-19}: {1}\n", "StatusIout",	        this.formatStatusIout( _record.Header._statusIout ) );
			sb.AppendFormat( "{0,-19}: {1}\n", "StatusInput",	        this.formatStatusInput( _record.Header._statusInput ) );
			sb.AppendFormat( "{0,-19}: {1}\n", "StatusTemp",	        this.formatStatusTemp( _record.Header._statusTemperature ) );
			sb.AppendFormat( "{0,-19}: {1}\n", "StatusCml",	            this.formatStatusCML( _record.Header._statusCml ) );
			sb.AppendFormat( "{0,-19}: {1}\n", "StatusOther",	        this.formatStatusOther( _record.Header._statusOther ) );
			sb.AppendFormat( "{0,-19}: {1}\n", "StatusMfrSpecific",     this.formatStatusMfrSpecific( _record.Header._statusMfrSpecific ) );
			sb.AppendFormat( "\n" );
			sb.AppendFormat( "{0,-19}: {1}\n", "MfrLogConfig",	        this.formatWord( _record.Header._mfrLogConfig ) );

			return sb.ToString();
		}

		/// <summary>
		/// The value starts at zero; FormatMeat overwrites its bytes before each use.
		/// </summary>
		protected FieldValuePair createFvp( CltPmbusCommand cmd )
		{
			return new FieldValuePair( new PmBusDataValue( (ushort)0 ), cmd, _chipModel.GetChipBag  );
		}

        private string formatStatusVout( RawByte b )
        {
			StatusVOut status = StatusVOut.Create( b._byteValue );
			return formatStatus( status.AnyFaults, status.AnyWarns, status.ToString() );
        }

        private string formatStatusIout( RawByte b )
        {
			StatusIOut status = StatusIOut.Create( b._byteValue );
			return formatStatus( status.AnyFaults, status.AnyWarns, status.ToString() );
        }

        private string formatStatusInput( RawByte b )
        {
			StatusInput status = StatusInput.Create( b._byteValue );
			return formatStatus( status.AnyFaults, status.AnyWarns, status.ToString() );
        }

        private string formatStatusTemp( RawByte b )
        {
			StatusTemperature status = StatusTemperature.Create( b._byteValue );
			return formatStatus( status.AnyFaults, status.AnyWarns, status.ToString() );
        }

        private string formatStatusCML( RawByte b )
        {
			StatusCml status = StatusCml.Create( b._byteValue );
			return formatStatus( status.AnyFaults, status.AnyWarns, status.ToString() );
        }

        private string formatStatusOther( RawByte b )
        {
			StatusOther status = StatusOther.Create( b._byteValue );
			return formatStatus( status.AnyFaults, status.AnyWarns, status.ToString() );
        }

        /// <summary>
        /// Constants picks a format from the fault and warning flags and wraps the status text in
        /// it.
        /// </summary>
        private string formatStatus( bool faults, bool warns, string str )
        {
            return Constants.WrapWithFormat(Constants.GetStatusFaultsWarns( faults, warns ),str);
        }

        private string formatStatusMfrSpecific( RawByte b )
        {
			// Unlike the other status helpers, this one decodes through a register model built
			// with the channel-2 working modes.
			var status = new Obderen4286StatusMfrSpecificRegModel( new FieldValuePair( new PmBusDataValue( b._byteValue ), CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN4286__SLASH__7, workingModes ) );
			return formatStatus( status.AnyFaults, status.AnyWarns, status.ToString() );
        }

        private string formatStatusUnknown( RawWord b )
        {
			StatusMfrUnknownLtp8800 status = StatusMfrUnknownLtp8800.Create( b.WordVal );
			return formatStatus( status.AnyFaults, status.AnyWarns, status.ToString() );
        }

        private string formatStatusWord( RawWord w )
        {
			StatusWord status = StatusWord.Create( w.WordVal );
			return formatStatus( status.AnyFaults, status.AnyWarns, status.ToString() );
        }

        /// <summary>
        /// Treats any nonzero first-fault code as a fault and never as a warning.
        /// </summary>
        private string formatFirstFault( RawByte b )
        {
			var val = (eMfrLtp8800FirstFault) b._byteValue;
			return formatStatus( val != 0, false, val.ToString() );
        }

        private StatusWord getstatusWord(RawWord word )
        {
            return StatusWord.Create(word.WordVal);
        }

        private string formatRecordType( RawByte b )
        {
            var rt = (eRecordType)b._byteValue;
            // Shows the raw byte in brackets, followed by the enum's display name.
            return string.Format( "[0x{0}] {1}", b._byteValue, EnumHelper.GetDisplayValue(rt) );
        }

        private string formatTriggerEvent( RawByte b )
        {
            var rt = (eTriggerEvent) b._byteValue;
            // Uses GetDisplayValues here, in place of the GetDisplayValue used for the record
            // type.
            return string.Format( "[0x{0}] {1}", b._byteValue, EnumHelper.GetDisplayValues(rt) );
        }

        private string formatWord( RawWord w )
        {
            return string.Format( "[0x{0:X4}]", w.WordVal );
        }

        private string formatUserTime()
        {
            // Raw tick count in hex, followed by LogTime's uptime as days, hours, minutes and
            // seconds.
            return string.Format( "[0x{0:X4}] {1}", this.userTimeTicks, logTime.UserUptimeString );
        }

        private string formatHistDelta()
        {
            // Raw HistDelta word, followed by its value in seconds to five places.
            return string.Format( "[0x{0:X2}] {1}", _record.Header._histDelta.WordVal, Linear.Common.Utilities.NumUtil.FormatNum( logTime.HistDeltaAsSeconds(this.histDeltaTicks), 5) );
        }

        private ushort histDeltaTicks { get { return _record.Header._histDelta.WordVal;	} }

		private LogTime _logTime;

		/// <summary>
		/// Built once from the user time and the cached log interval; both come from the header, so
		/// the header must not change after first use.
		/// </summary>
		private LogTime logTime
		{
			get
			{
				if ( _logTime == null ) 
				{
					_logTime = new LogTime( this.userTimeTicks, this.logConfig.LogIntervalSeconds );		 
				}

				return _logTime;
			}
		}

        /// <summary>
        /// Output starts with a separator, the sequence number and CRC status, then the header, the
        /// meat text and CSV, then a hex dump; the pointer dump requires a build with unsafe code
        /// enabled.
        /// </summary>
        public unsafe string FormatLog( int recNum, int nRecords, CombinedHistoryData combinedHistoryData )
        {
            var sb = new StringBuilder();
            // The CRC word is only compared with a fixed value; nothing is computed from the
            // record bytes here.
            bool crcOk = _record.RecordCrc.WordVal == 134;

            sb.AppendFormat( "\n----------------------------------------------------------------" );
            // Counts records in reverse: nRecords = 5 with recNum = 0 gives 4, and recNum = 4
            // gives 0.
            sb.AppendFormat( "Packet Sequence Number: {0}", (nRecords - recNum-1) );

            sb.AppendFormat( "\nPacket Crc: 0x{0:X4} {1}",
                _record.RecordCrc.WordVal,
                crcOk ? "Okay" : "ERROR" );
            sb.AppendFormat( "\n" );

            sb.AppendFormat( FormatHeader() );

            sb.AppendFormat( "\n\nLog Meat Values" );
            sb.AppendFormat( FormatMeat( recNum, combinedHistoryData ) );
            sb.AppendFormat( "\n\nLog Meat Values" );
            sb.AppendFormat( "\n\nFault Log Raw Buffer Values" );
            sb.AppendFormat( "\n----------------" );

			unsafe
			{
				// Pins the record so its bytes can be read in place; the dump walks 255 bytes from
				// its start.
				fixed ( FaultLogRecordObderen4286* pRec = & _record )
				{
					byte* ptr = (byte*)pRec;

					// Starts a new line every 16 bytes and puts a space between 2-byte groups
					// within a line, giving 8 groups per line.
					for ( int i = 0; i < 255; i++ )
					{
						if ( (i%16) == 0 )
						{
							sb.AppendLine();
						}
						else if ( (i%2) == 0 )
						{
							sb.Append( " " );
						}

						sb.AppendFormat( "{0:X2}", *ptr );
						ptr++;
					}
				}
			}

			return sb.ToString();
        }
	}


    /// <summary>
    /// Converts the record's tick counts into seconds and into an uptime breakdown; it keeps the
    /// log interval so that sample positions can be turned into times.
    /// </summary>
    public class LogTime
    {
        /// <summary>
        /// Seconds per tick, shared by user time and HistDelta; one second is about 3531.03 ticks.
        /// </summary>
        public const double TICK_SIZE_S          = 0.000283203125;
        public const double USER_TIME_TICK_SIZE_S    = TICK_SIZE_S;

        private readonly ulong	_userTimeTicks;
        private readonly double	_logIntervalSeconds;

		public LogTime( ulong userTimeTicks, double logIntervalSeconds )
		{
			_userTimeTicks			= userTimeTicks;
			_logIntervalSeconds		= logIntervalSeconds;
		}

		/// <summary>
		/// For example, 100 ticks give 0.0283203125 s.
		/// </summary>
		public double HistDeltaAsSeconds( ushort histDeltaTicks )
        {
            return histDeltaTicks * TICK_SIZE_S;
        }

        public double UserTimeAsTotalSeconds { get { return this._userTimeTicks * TICK_SIZE_S;	} }

        /// <summary>
        /// Whole days come from floating-point division and truncation; each smaller unit subtracts
        /// the larger units in ticks before dividing. For example, 3,531,035 ticks is about
        /// 1000.0001 s, which gives 0d 0h 16m and about 40.000 s.
        /// </summary>
        public UInt64 UserTimeDays { get { return (UInt64)(this._userTimeTicks*1.0 / (60*60*24/TICK_SIZE_S)); } }

        public UInt64 UserTimeHours { get { return (UInt64)((this._userTimeTicks - this.UserTimeDays*(60*60*24/TICK_SIZE_S)) / (60*60/TICK_SIZE_S)); } }

        public UInt64 UserTimeMinutes { get { return (UInt64)((this._userTimeTicks - this.UserTimeDays*(60*60*24/TICK_SIZE_S) - this.UserTimeHours*(60*60/TICK_SIZE_S)) / (60/TICK_SIZE_S) ); } }

        public double UserTimeSeconds { get { return (this._userTimeTicks - this.UserTimeDays*(60*60*24/TICK_SIZE_S) - this.UserTimeHours*(60*60/TICK_SIZE_S) - this.UserTimeMinutes*(60/TICK_SIZE_S))*1.0/(1/TICK_SIZE_S); } }

        public string UserUptimeString { get { return string.Format( "{0}d {1}h {2}m {3:0.000}s", this.UserTimeDays, this.UserTimeHours, this.UserTimeMinutes, this.UserTimeSeconds ); } }

		public double GetAbsoluteHistoryTimeAsSeconds( int historyIndex, int nHistory, ushort histDeltaTicks )
		{
            return UserTimeAsTotalSeconds + GetRelativeHistoryTimeAsSeconds( historyIndex, nHistory, histDeltaTicks );
		}

		/// <summary>
		/// Sample nHistory-1 is the newest and sits HistDelta before the user time; each earlier
		/// sample is one more log interval back. With nHistory 34, a 1 s interval and a HistDelta
		/// of 100 ticks, i = 33 gives -0.0283 s and i = 0 gives -33.0283 s.
		/// </summary>
		public double GetRelativeHistoryTimeAsSeconds( int iHistory, int nHistory, ushort histDeltaTicks )
		{
			return -( (nHistory - iHistory - 1) * _logIntervalSeconds) - (HistDeltaAsSeconds(histDeltaTicks)) ;
		}

    }
}
