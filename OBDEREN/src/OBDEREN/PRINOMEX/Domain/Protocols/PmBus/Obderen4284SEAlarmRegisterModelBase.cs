/*
 * Alarm base that fixes the reference at 2.048 for its subclasses; the two-argument constructor
 * passes a null scale delegate.
 */
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  [TypeConverter(typeof(HexFieldsByteRegConverter))]
  public class Obderen4284SEAlarmRegisterModelBase : Obderen4284AlarmRegisterModelBase
  {
		public Obderen4284SEAlarmRegisterModelBase(string regName, FieldValuePair fvp) : this(regName, fvp, null)
    {
    }
    
    public Obderen4284SEAlarmRegisterModelBase(string regName, FieldValuePair fvp, ScaleDelegate scale) : base(regName, fvp, 2.048f, scale)
    {
    }
  }
}
