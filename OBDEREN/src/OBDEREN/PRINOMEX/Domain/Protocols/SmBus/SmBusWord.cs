/*
 * Represents a 16-bit SMBus word as a low and a high byte stored in a nested CBytePair. Every
 * write goes through CBytePair.changeValue. There a registered changing handler may reject the new
 * value or rewrite it, and the changed handler runs only after the value is stored. SmBusWord
 * passes its own handlers down by registering wrappers on the inner pair. Serialization keeps only
 * the numeric value, so a deserialized word has no handlers attached.
 */
using System;
using System.Runtime.Serialization;

using Linear.Common;

namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{
	[Serializable]
	public class SmBusWord : ISerializable
	{
		#region Instance Data
		private CBytePair mWord;

		[NonSerialized]
		private VoidHandler _changed = null;

		[NonSerialized]
		private CBytePair.ChangingHandler _changing = null;
		#endregion

		#region Static Data
		#endregion

		#region Static Subroutines
		public static SmBusWord Empty
		{
			get
			{
				// A new instance is built on each call, so changing the returned word never
				// affects another caller's Empty.
				return new SmBusWord(0);
			}
		}
		#endregion

		#region Public Subroutines

		[field: NonSerialized]
		public event EventHandler Changed;

		public byte HighByte
		{
			get
			{
				return mWord.High8;
			}
			set
			{
				mWord.High8 = value;
			}
		}

		public byte LowByte
		{
			get
			{
				return mWord.Low8;
			}
			set
			{
				mWord.Low8 = value;
			}
		}

		public ushort EntireWord
		{
			get
			{
				return mWord.Value16;
			}
			set
			{
				// CBytePair.Value16 performs the same equality check, so an unchanged value never
				// reaches the handlers.
				if (value != mWord.Value16)
					mWord.Value16 = value;
			}
		}

		public void SetChangedHandler(VoidHandler handler)
		{
			_changed = handler;
			// The inner pair calls this object's fireChanged, which reads _changed at the moment
			// it fires. Calling this again swaps the outer handler while the inner wrapper stays
			// the same.
			mWord.SetChangedHandler(new VoidHandler(fireChanged));
		}

		public void SetChangingHandler(CBytePair.ChangingHandler handler)
		{
			_changing = handler;
			// As with the changed handler, the inner pair routes through fireChanging, so the
			// outer handler can veto or rewrite each new 16-bit value.
			mWord.SetChangingHandler(new CBytePair.ChangingHandler(fireChanging));
		}

		~SmBusWord()
		{

		}
		#endregion

		#region Private Subroutines
		protected SmBusWord(SerializationInfo info,
									StreamingContext context) : this()
		{
			// Only the value is restored. Handlers are non-serialized, so they must be set again
			// after deserialization.
			mWord = (CBytePair)info.GetValue("mWord", typeof(CBytePair));
		}

		public void GetObjectData(SerializationInfo info,
										 StreamingContext context)
		{
			info.AddValue("mWord", mWord);
		}

		private void mWord_Changed(object sender, EventArgs e)
		{
			fireChanged();
		}

		private void fireChanged()
		{
			if (_changed != null)
				_changed();
		}

		/// <summary>
		/// Valid changes will have data assigned to 'val', and true will be
		/// returned.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		private bool fireChanging(ref ushort val)
		{
			return (_changing == null || _changing(ref val));
		}

		#endregion

		#region Construction & Destruction
		public SmBusWord()
		{
			mWord = new CBytePair();
		}

		public SmBusWord(ushort word) : this()
		{
			mWord.Value16 = word;
		}

		public SmBusWord(byte lowByte, byte highByte) : this()
		{
			mWord.Low8 = lowByte;
			mWord.High8 = highByte;
		}
		#endregion

		public void SwapWords()
		{
			// Each byte setter fires the handlers separately. For example, 0x12AB first becomes
			// 0x1212 and then 0xAB12, so handlers also see the intermediate value.
			byte tmpVal = mWord.Low8;
			mWord.Low8 = mWord.High8;
			mWord.High8 = tmpVal;
		}

		#region Inner Classes
		[Serializable]
		public class CBytePair : ISerializable
		{
			public delegate bool ChangingHandler(ref ushort newValue);

			#region Instance Data
			/// <summary>
			/// The single 16-bit store behind both byte views; the low byte is bits 0 to 7 and the
			/// high byte bits 8 to 15.
			/// </summary>
			private ushort mVal;

			[NonSerialized]
			private VoidHandler _changed = null;

			[NonSerialized]
			private ChangingHandler _changing = null;
			#endregion

			#region Construction & Destruction

			public CBytePair() { }
			#endregion

			protected CBytePair(SerializationInfo info,
												StreamingContext context) : this()
			{
				mVal = info.GetUInt16("mVal");
			}

			#region Public Subroutines
			public byte Low8
			{
				get
				{
					return (byte)(mVal & 0xFF);
				}
				set
				{
					// Keeps the high byte and replaces the low byte; for example, 0x12AB with Low8
					// = 0xCD gives 0x12CD. Unlike the other setters, this one calls changeValue
					// even when the value is unchanged, so the handlers still run.
					ushort tmp = mVal;
					tmp &= 0xFF00;
					tmp |= (ushort)(value & 0xFF);

					changeValue(tmp);
				}
			}

			public byte High8
			{
				get
				{
					return (byte)((mVal & 0xFF00) >> 8);
				}
				set
				{
					// Keeps the low byte and shifts the new byte into bits 8 to 15; for example,
					// 0x12AB with High8 = 0x34 gives 0x34AB.
					ushort tmp = mVal;
					tmp &= 0x00FF;
					tmp |= (ushort)((0xFF & value) << 8);

					if (mVal != tmp)
						changeValue(tmp);
				}
			}

			public ushort Value16
			{
				get
				{
					return mVal;
				}
				set
				{
					if (mVal != value)
						changeValue(value);
				}
			}

			[field: NonSerialized]
			public event EventHandler Changed;

			public void SetChangedHandler(VoidHandler handler)
			{
				_changed = handler;
			}

			public void SetChangingHandler(ChangingHandler handler)
			{
				_changing = handler;
			}

			public void GetObjectData(SerializationInfo info,
											 StreamingContext context)
			{
				info.AddValue("mVal", mVal);
			}
			#endregion

			#region Private Subroutines
			private void fireChanged()
			{
				if (_changed != null)
					_changed();
			}

			private bool fireChanging(ref ushort refVal)
			{
				return (_changing == null || _changing(ref refVal));
			}

			/// <summary>
			/// Precalced method to changed mVal and fire relevant events
			/// </summary>
			/// <param name="val"></param>
			private void changeValue(ushort val)
			{
				// The value is passed by reference, so a changing handler's rewrite is what gets
				// stored. A false return leaves mVal untouched and fires no changed notification.
				if (fireChanging(ref val))
				{
					mVal = val;
					fireChanged();
				}
			}
			#endregion
		}
		[Serializable]
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
		private struct BytePair
		{
			/// <summary>
			/// Value16 and Low8 share offset 0 and High8 sits at offset 1, so the two byte fields
			/// overlay the word's bytes in memory order.
			/// </summary>
			[System.Runtime.InteropServices.FieldOffset(0)]
			public UInt16 Value16;

			[System.Runtime.InteropServices.FieldOffset(0)]
			public byte Low8;

			[System.Runtime.InteropServices.FieldOffset(1)]
			public byte High8;
		}
		#endregion
	}
}
