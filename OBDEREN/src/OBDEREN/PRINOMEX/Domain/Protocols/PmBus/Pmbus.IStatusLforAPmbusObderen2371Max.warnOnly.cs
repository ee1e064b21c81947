/*
 * Three wrappers pair a fault log read loop with a start index and a last index, and forward
 * header, name, text, timetable and status lookups to that loop with the pair attached. Nothing is
 * computed or cached in the wrappers themselves: every member call goes to the loop at the time it
 * is made. The one-argument constructors store -1 for both indices. The three-argument
 * constructors chain to it and then overwrite both values unchecked, and the loop receives them as
 * they are.
 */
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	///<summary>
	///This tries to be a generic pmbus status for a partial fault log read loop
	///</summary>
	public class PartialFaultLogReadLoopObderen2971<CH0EXP,CH0NEG, CH1EXP, CH1NEG> 
		where CH0EXP : VOUTExponenetDefBase, new() 
		where CH0NEG : BoolBase, new() 
		where CH1EXP : VOUTExponenetDefBase, new() 
		where CH1NEG : BoolBase, new()
	{
		FaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> _faultLogReadLoop;
		public FaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> FaultLogReadLoop
		{
			// Returns the same loop instance given to the constructor; no copy is taken.
			get { return _faultLogReadLoop; }
		}

		public string HeaderFormat
		{
			// Recomputed by the loop on every read, using the stored range.
			get{return _faultLogReadLoop.HeaderFormat(this._startValid,this._lastValid);}
		}

		public string PositionLastName
		{
			get{return _faultLogReadLoop.PositionLastName(this._startValid,this._lastValid);}
		}

		int _startValid;
		int _lastValid;
		public PartialFaultLogReadLoopObderen2971(FaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> faultLogReadLoop)
		{
			// Not checked for null; a null loop makes every forwarding member throw
			// NullReferenceException.
			this._faultLogReadLoop = faultLogReadLoop;
			// Both indices are -1 unless the three-argument constructor overwrites them.
			_startValid = -1;
			_lastValid = -1;
		}

		public PartialFaultLogReadLoopObderen2971(FaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> faultLogReadLoop, int startValid, int lastValid)
			: this(faultLogReadLoop)
		{
			// Runs after the chained constructor has set -1, so these values replace it. Neither
			// order nor range is checked, so a start greater than the last index is passed on
			// unchanged.
			_startValid = startValid;
			_lastValid = lastValid;
		}

		#region overload some routines in a special way just for this device and only when I know what I am doing

		public override string ToString()
		{
			// The named arguments map the start index to i1 and the last index to i2; the same
			// mapping is used for the timetable call.
			return this._faultLogReadLoop.ToStringValid(i1: this._startValid, i2: this._lastValid);
		}
		
		public string ToTimeTableString(ref float time)
		{
			// time is passed by reference, so any change the loop makes to it reaches the caller's
			// variable.
			return this._faultLogReadLoop.ToTimetableStringValid(ref time, i1: this._startValid, i2: this._lastValid);
		}
		
		public IPrintableStatusObject GetValidObject(string name)
		{
			// Reads through the FaultLogReadLoop property, which returns the same stored loop.
			return FaultLogReadLoop.GetValidStatusObject(name, _startValid, _lastValid);
		}

		#endregion		
	} //class PartialFaultLogReadLoopObderen2971<CH0EXP,CH0NEG, CH1EXP, CH1NEG>

	/// <summary>
	/// Same range wrapper as the generic form, for the FaultLogReadLoopObderen2972 loop.
	/// </summary>
	public class PartialFaultLogReadLoopObderen2972
	{
		/// <summary>
		/// The loop type here is fixed instead of generic; the forwarding and the -1 defaults match
		/// the generic wrapper.
		/// </summary>
		FaultLogReadLoopObderen2972 _faultLogReadLoop;
		public FaultLogReadLoopObderen2972 FaultLogReadLoop
		{
			get { return _faultLogReadLoop; }
		}

		public string HeaderFormat
		{
			get{return _faultLogReadLoop.HeaderFormat(this._startValid,this._lastValid);}
		}

		public string PositionLastName
		{
			get{return _faultLogReadLoop.PositionLastName(this._startValid,this._lastValid);}
		}

		int _startValid;
		int _lastValid;
		/// <summary>
		/// As in the generic wrapper, a null loop is stored as is and only fails when a member is
		/// used.
		/// </summary>
		public PartialFaultLogReadLoopObderen2972(FaultLogReadLoopObderen2972 faultLogReadLoop)
		{
			this._faultLogReadLoop = faultLogReadLoop;
			_startValid = -1;
			_lastValid = -1;
		}

		/// <summary>
		/// The range is stored unchecked after the chained constructor has set -1 for both indices.
		/// </summary>
		public PartialFaultLogReadLoopObderen2972(FaultLogReadLoopObderen2972 faultLogReadLoop, int startValid, int lastValid)
			: this(faultLogReadLoop)
		{
			_startValid = startValid;
			_lastValid = lastValid;
		}

		#region overload some routines in a special way just for this device and only when I know what I am doing

		public override string ToString()
		{
			return this._faultLogReadLoop.ToStringValid(i1: this._startValid, i2: this._lastValid);
		}
		
		public string ToTimeTableString(ref float time)
		{
			// The ref time value is shared with the caller, exactly as in the generic wrapper.
			return this._faultLogReadLoop.ToTimetableStringValid(ref time, i1: this._startValid, i2: this._lastValid);
		}
		
		public IPrintableStatusObject GetValidObject(string name)
		{
			return FaultLogReadLoop.GetValidStatusObject(name, _startValid, _lastValid);
		}

		#endregion		
	} //class PartialFaultLogReadLoopObderen2972

	/// <summary>
	/// Same range wrapper, for the FaultLogReadLoopObderen2974 loop.
	/// </summary>
	public class PartialFaultLogReadLoopObderen2974
	{
		/// <summary>
		/// Bound to FaultLogReadLoopObderen2974; it forwards the same members with the same start
		/// and last range.
		/// </summary>
		FaultLogReadLoopObderen2974 _faultLogReadLoop;
		public FaultLogReadLoopObderen2974 FaultLogReadLoop
		{
			get { return _faultLogReadLoop; }
		}

		public string HeaderFormat
		{
			get{return _faultLogReadLoop.HeaderFormat(this._startValid,this._lastValid);}
		}

		public string PositionLastName
		{
			get{return _faultLogReadLoop.PositionLastName(this._startValid,this._lastValid);}
		}

		int _startValid;
		int _lastValid;
		public PartialFaultLogReadLoopObderen2974(FaultLogReadLoopObderen2974 faultLogReadLoop)
		{
			this._faultLogReadLoop = faultLogReadLoop;
			_startValid = -1;
			_lastValid = -1;
		}

		/// <summary>
		/// Overwrites the -1 defaults with the given range, without validation.
		/// </summary>
		public PartialFaultLogReadLoopObderen2974(FaultLogReadLoopObderen2974 faultLogReadLoop, int startValid, int lastValid)
			: this(faultLogReadLoop)
		{
			_startValid = startValid;
			_lastValid = lastValid;
		}

		#region overload some routines in a special way just for this device and only when I know what I am doing

		public override string ToString()
		{
			return this._faultLogReadLoop.ToStringValid(i1: this._startValid, i2: this._lastValid);
		}
		
		public string ToTimeTableString(ref float time)
		{
			return this._faultLogReadLoop.ToTimetableStringValid(ref time, i1: this._startValid, i2: this._lastValid);
		}
		
		/// <summary>
		/// Any lookup result, including whatever the loop returns for an unknown name, is passed
		/// straight back.
		/// </summary>
		public IPrintableStatusObject GetValidObject(string name)
		{
			return FaultLogReadLoop.GetValidStatusObject(name, _startValid, _lastValid);
		}

		#endregion		
	} //class PartialFaultLogReadLoopObderen2974
}
