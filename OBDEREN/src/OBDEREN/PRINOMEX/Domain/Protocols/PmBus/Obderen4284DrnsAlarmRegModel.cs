/*
 * Alarm register model whose constructor gives Obderen4284SEAlarmRegisterModelBase a delegate that
 * reads HS_K2DrnsScaleFactor from the pair's working modes on each call.
 */
using System.ComponentModel;

using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4284DrnsAlarmRegModel: Obderen4284SEAlarmRegisterModelBase {
		public Obderen4284DrnsAlarmRegModel(string regName, FieldValuePair fvp)
			: base(regName, fvp, () => fvp.WorkingModes.HS_K2DrnsScaleFactor) {

		}
	}
}
