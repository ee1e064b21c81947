/*
 * Adds nothing to Obderen4284DiffAlarmRegisterModelBase except a hex-byte type converter; the
 * constructor forwards the name and field-value pair unchanged.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
  [TypeConverter(typeof(HexFieldsByteRegConverter))]
  public class Obderen4284AdioDiffAlarmRegModel : Obderen4284DiffAlarmRegisterModelBase
  {
    public Obderen4284AdioDiffAlarmRegModel(string regName, FieldValuePair fvp)
      : base(regName, fvp)
    {
    }
  }
}
