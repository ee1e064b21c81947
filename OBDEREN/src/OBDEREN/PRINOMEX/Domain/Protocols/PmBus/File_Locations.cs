using System;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	

    #region OBDEREN4284 NON-specific Register models ...

	/// <summary>
	/// Holds any HEX packed register field values associated with the OBDEREN4284 Fault Log
	/// Enable Read/Write Register. Main purpose is to so we can "harvest" atomic python
	/// commands for OBDEREN4284 CRC calculations.
	/// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4284FaultLogEnableRegModel : RegisterModelBase
    {
        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// Single-bit flags at bits 7 down to 3; bits 2..0 have no field here and stay untouched by
        /// these properties.
        /// </summary>
        private static FieldDef
            fieldFaultLogEnable = new FieldDef(7, 1)
            , fieldFaultLogUnlock = new FieldDef(6, 1)
            , fieldFaultLogStart = new FieldDef(5, 1)
            , fieldFaultLogDone = new FieldDef(4, 1)
            , fieldFaultLogAlert = new FieldDef(3, 1);

		#region Constructors (1) 

        public Obderen4284FaultLogEnableRegModel(FieldValuePair fvp) : base(fvp) {}

		#endregion Constructors 

        /// <summary>
        /// The order of this array follows the flags from bit 7 down to bit 3.
        /// </summary>
        private static FieldDef[] BuildFieldDefs()
        {
            FieldDef[] fieldDefArray2Bit =
                {
                    fieldFaultLogEnable
                    , fieldFaultLogUnlock
                    , fieldFaultLogStart
                    , fieldFaultLogDone
                    , fieldFaultLogAlert
                };

            return fieldDefArray2Bit;
        }

		#region Properties (16) 

		/// <summary>
		/// Obsolete.  Here only for compatibility: In the past, when Harvests were built they were limited to
		/// only 8 bit values. Not doing this anymore because it limits scope of Harvest too much. Specifically,
		/// the entire PSC Interleave (DC2550) python command cannot be "harvested" because is requires two bytes
		/// (not including command and count bytes).
		/// </summary>
		public override ushort VerificationMask
    {
      get
      {
        // Zero mask means no bits are singled out for verification in this register.
        return (ushort) 0;
      }
    }

        /// <summary>
        /// SortedProperty numbers 1..5 set the grid order to match the bit order, from ENABLE at
        /// bit 7 to ALERT at bit 3.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[]
                              {
                                  "(1'b 1) Fault Log Enabled",
                                  "(1'b 0) Fault Log Disabled"
                              }), VisualHint.SmartPropertyGrid.SortedProperty(1)]
        public bool FAULT_LOG_ENABLE
        {
      get
      {
        // Each flag property reads or writes only its own one-bit field, so the other flags keep
        // their values.
        return this.field(Obderen4284FaultLogEnableRegModel.fieldFaultLogEnable);
      }
      set
      {
        this.setField(Obderen4284FaultLogEnableRegModel.fieldFaultLogEnable, value);
      }
    }

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
        "(1'b 1) Clearing Allowed",
        "(1'b 0) Clearing Not allowed"}),
        VisualHint.SmartPropertyGrid.PropertyLook(typeof (VisualHint.SmartPropertyGrid.PropertyCheckboxLook)),
        VisualHint.SmartPropertyGrid.PropertyFeel("checkbox"),
        VisualHint.SmartPropertyGrid.SortedProperty(2)]
        public bool FAULT_LOG_UNLOCK
        {
      get
      {
        return this.field(Obderen4284FaultLogEnableRegModel.fieldFaultLogUnlock);
      }
      set
      {
        this.setField(Obderen4284FaultLogEnableRegModel.fieldFaultLogUnlock, value);
      }
    }

        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[]
                              {
                                  "(1'b 1) Fault Log Started",
                                  "(1'b 0) Fault Log has NOT been started"
                              }), VisualHint.SmartPropertyGrid.SortedProperty(3)]
        public bool FAULT_LOG_START
        {
      get
      {
        return this.field(Obderen4284FaultLogEnableRegModel.fieldFaultLogStart);
      }
      set
      {
        this.setField(Obderen4284FaultLogEnableRegModel.fieldFaultLogStart, value);
      }
    }

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] {
        "(1'b 1) Fault Log is Completed",
        "(1'b 0) Fault Log has NOT been Completed"}),
        VisualHint.SmartPropertyGrid.PropertyLook(typeof (VisualHint.SmartPropertyGrid.PropertyCheckboxLook)),
        VisualHint.SmartPropertyGrid.PropertyFeel("checkbox"), VisualHint.SmartPropertyGrid.SortedProperty(4)]
        public bool FAULT_LOG_DONE
        {
      get
      {
        return this.field(Obderen4284FaultLogEnableRegModel.fieldFaultLogDone);
      }
      set
      {
        this.setField(Obderen4284FaultLogEnableRegModel.fieldFaultLogDone, value);
      }
    }

        [VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
        [VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[]
                              {
                                  "(1'b 1) Fault Log Alert Enabled",
                                  "(1'b 0) Fault Log Alert Disabled"
                              }), VisualHint.SmartPropertyGrid.SortedProperty(5)]
        public bool FAULT_LOG_ALERT
        {
      get
      {
        return this.field(Obderen4284FaultLogEnableRegModel.fieldFaultLogAlert);
      }
      set
      {
        this.setField(Obderen4284FaultLogEnableRegModel.fieldFaultLogAlert, value);
      }
    }

        /// <summary>
        /// Return the full HEX value string representing this register
        /// </summary>
        public override string ValueString
        {
            get
            {
                // Value shown with a trailing h, e.g. 0xA8 becomes "A8h"; ParseByteFrom in the
                // alarm model accepts a leading h, not a trailing one.
                return AggregateValue.ToString("X2").ToUpper() + "h";
            }
        }
		#endregion Properties 
		}

	/// <summary>
	/// Holds any HEX packed register field values associated with the OBDEREN4284 VOUT/ISENSE alarm
	/// Read/Write Registers. Main purpose is to so we can "harvest" atomic python commands for
	/// OBDEREN4284 CRC calculations.
	/// </summary>
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public partial class Obderen4284VOrISenseAlarmRegModel : RegisterModelByteBase
    {
        private static FieldDef[] _fieldDefs;

        /// <summary>
        /// One 16-bit field whose top bit is 15, so it covers bits 15..0; amps and volts below are
        /// two views of these same raw bits.
        /// </summary>
        private static FieldDef _fieldThreshold = new FieldDef(15, 16);

        public override byte? ParseByteFrom(string strVal)
        {
            // Prefix order matters: "0x" is stripped first, then a leading h/H, otherwise the
            // whole string is parsed as bare hex. Any parse failure (null, empty, non-hex digits,
            // value above FF) is caught and yields null so the caller keeps the old value.
            try
            {
                //
                //	Assume a hex string starts with either 0x or h or H and
                //	assume the string is hex against per other code in SiUsbXp API
                //
                if (strVal.StartsWith("0x"))
                    return byte.Parse(strVal.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

                if (strVal.StartsWith("h") || strVal.StartsWith("H"))
                    return byte.Parse(strVal.Substring(1), System.Globalization.NumberStyles.AllowHexSpecifier);

                else
                    return byte.Parse(strVal, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            catch
            {
                //
                //	Bad entry; don't update; just return
                //
                return null;
            }
        }

        private static FieldDef[] BuildFieldDefs()
        {
          FieldDef[] fieldDefArray16Bit =
                                     {
                                         _fieldThreshold
                                     };

            return fieldDefArray16Bit;
        }

        /// <summary>
        /// SortedProperty 1, 3 and 4 place amps, volts and R(SENSE) in that order in the grid.
        /// </summary>
        [VisualHint.SmartPropertyGrid.SortedProperty(1L), Description("Alarm Threshold in Amps"), DisplayName("Current Threshold (A)")]
        [TypeConverter(typeof(OBDEREN.PRINOMEX.PropertyStuff.SciCurrentConverter3))]
        public double AlarmThresholdAmps
        {
            get
            {
                // Reads the raw 16-bit threshold and converts it to amps with bitsToCurrent;
                // nothing is stored in amps.
                return this.bitsToCurrent(this.field(_fieldThreshold));
            }
            set
            {
                // Writing amps overwrites the threshold bits, so AlarmThresholdVolts changes too;
                // the cast to int drops any fraction CurrentToBits returns.
                this.setField(_fieldThreshold, ((int) this.CurrentToBits(value)));
            }
        }

        [VisualHint.SmartPropertyGrid.SortedProperty(3L), DisplayName("Voltage Threshold (V)"), Description("Alarm Threshold in Volts"), TypeConverter(typeof(OBDEREN.PRINOMEX.PropertyStuff.SciVoltageConverter3))]
        public double AlarmThresholdVolts
        {
            // The raw value runs from 0x0000 to 0xFFFF; bitsToVolts scales it for display.
            get
            {
                //
                //	Here, value actually in RAW LSBs (range of 0x0000 - 0xFFFF...)
                //
                return this.bitsToVolts(this.field(_fieldThreshold));
            }
            set
            {
                // Same shared field as AlarmThresholdAmps: setting volts also changes the amps
                // shown.
                this.setField(_fieldThreshold, ((int) this.VoltsToBits(value)));
            }
        }
        [VisualHint.SmartPropertyGrid.SortedProperty(4L), VisualHint.SmartPropertyGrid.PropertyDisable, DisplayName("R(SENSE) Value")]
        public string RSenseValue
        {
            get
            {
                // Read-only display; the grid greys it out through PropertyDisable.
                return base.ActiveChildOutputAioWriteableField.ToString();
            }
        }
		
        /// <summary>
        /// Return the full HEX value string representing this register.
        /// </summary>
        public override string ValueString
        {
            get
            {
                // "X2" pads to at least two hex digits but does not truncate, so a 16-bit
                // threshold such as 0x1A2B shows as "1A2Bh" and 0x05 as "05h".
                return AggregateValue.ToString("X2").ToUpper() + "h";
            }
        }
    }
    #endregion
}
