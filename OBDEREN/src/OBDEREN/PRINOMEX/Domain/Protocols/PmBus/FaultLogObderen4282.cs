using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// FAULT_LOG of the OBDEREN4281/2, laid out as its sibling AdcAlertLogObderen4282.
    /// </summary>
    public class FaultLogObderen4282
   {
       [Flags]
       // ReSharper disable InconsistentNaming
       public enum eObderen4282FaultLog
       {
           [BooleanDescriptions("ADC Measured > POWER_ALARM_MAX", "OK"),
            BooleanColorsBadWhenHi]
           POWER_ALARM_HIGH = 0x80,

           [BooleanDescriptions("ADC Measured < POWER_ALARM_MIN", "OK"),
            BooleanColorsBadWhenHi]
           POWER_ALARM_LOW = 0x40,

           [BooleanDescriptions("ADC Measured > VSENSE_ALARM_MAX", "OK"),
            BooleanColorsBadWhenHi]
           VSENSE_ALARM_HIGH = 0x20,

           [BooleanDescriptions("ADC Measured < VSENSE_ALARM_MIN", "OK"),
            BooleanColorsBadWhenHi]
           VSENSE_ALARM_LOW = 0x10,

           [BooleanDescriptions("ADC Measured > VSOURCE_ALARM_MAX", "OK"),
            BooleanColorsBadWhenHi]
           VSOURCE_ALARM_HIGH = 0x08,

           [BooleanDescriptions("ADC Measured < VSOURCE_ALARM_MIN", "OK"),
            BooleanColorsBadWhenHi]
           VSOURCE_ALARM_LOW = 0x04,

           [BooleanDescriptions("ADC Measured > GPIO_ALARM_MAX", "OK"),
            BooleanColorsBadWhenHi]
           GPIO_ALARM_HIGH = 0x02,

           [BooleanDescriptions("ADC Measured < GPIO_ALARM_MIN", "OK"),
            BooleanColorsBadWhenHi]
           GPIO_ALARM_LOW = 0x01,
       }

       // ReSharper restore InconsistentNaming

       private eObderen4282FaultLog _dataValue;

       private FaultLogObderen4282()
       { }

       /// <summary>
       /// All eight alarm bits lie in the low byte, so any one of them counts as a fault; bits
       /// above 0xFF are ignored here but kept in WordValue. Example: 0x0120 gives true, 0x0100
       /// gives false.
       /// </summary>
       [Browsable(false)]
       public bool AnyFaults => ((ushort)_dataValue & 0xff) != 0;

       [Browsable(false)]
       public bool AnyWarns => false;

       [Browsable(false)]
       public ushort WordValue => (ushort)_dataValue;

       public static FaultLogObderen4282 Create(ushort b)
       {
           return new FaultLogObderen4282
               {
                   _dataValue = (eObderen4282FaultLog)b,
               };
       }

       public override string ToString()
       {
           // A Flags enum prints set names comma-separated, shows "0" when clear, and shows the
           // bare number when undefined high bits are present.
           return $"{_dataValue}";
       }
   }
}
