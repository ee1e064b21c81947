/*
 * Adds nothing to Obderen4284SEAlarmRegisterModelBase; its constructor passes the register name
 * and field-value pair through unchanged.
 */
using System.ComponentModel;

using Linear.Common.Utilities;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4284DrainAlarmRegModel : Obderen4284SEAlarmRegisterModelBase {
		public Obderen4284DrainAlarmRegModel(string regName, FieldValuePair fvp)
			:base(regName, fvp) {
			
		}
	}
}
