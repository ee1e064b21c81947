/*
 * Alarm register on the SE base whose scale is read from fvp's HS_K1RtnsScaleFactor each time the
 * delegate runs, so later working-mode changes take effect.
 */
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  [TypeConverter(typeof(HexFieldsByteRegConverter))]
  public class Obderen4284RtnsAlarmRegModel : Obderen4284SEAlarmRegisterModelBase
  {
    public Obderen4284RtnsAlarmRegModel(string regName, FieldValuePair fvp)
      : base(regName, fvp, () => fvp.WorkingModes.HS_K1RtnsScaleFactor)
    {
    }
	}
}
