/*
 * Alarm register model that forwards the register name, field-value pair and an optional scale
 * delegate to Obderen4284AlarmRegisterModelBase, always adding the fixed constant 0.032768F; the
 * two-argument constructor passes a null scale.
 */
using System.ComponentModel;
using System.Numerics;
using System.Runtime.CompilerServices;


using Linear.Common.Utilities;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus {
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class Obderen4284DiffAlarmRegisterModelBase : Obderen4284AlarmRegisterModelBase {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Obderen4284DiffAlarmRegisterModelBase(string regName, FieldValuePair fvp)
			: this(regName, fvp, null) {

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Obderen4284DiffAlarmRegisterModelBase(string regName, FieldValuePair fvp, ScaleDelegate scale)
			: base(regName, fvp, 0.032768F, scale){
			
		}
	}
}
