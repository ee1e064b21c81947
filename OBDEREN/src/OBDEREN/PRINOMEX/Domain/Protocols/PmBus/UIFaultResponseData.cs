/*
 * A plain value type that carries the three fault-response fields to and from the UI. It converts
 * to and from a byte by going through CltFaultResponseBase, so the bit layout lives in one place.
 */
using System;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public struct UIFaultResponseData
	{
		#region Fields

		private int mDeglitchCount;
		private eFaultRetryAction mFaultRetryAction;
		private eFaultShutdownAction mFaultShutdownAction;

		#endregion 

		#region Public Properties

		public int DeglitchCount
		{
			get { return mDeglitchCount; }
			set { mDeglitchCount = value; }
		}

		public eFaultRetryAction FaultRetryAction
		{
			get { return mFaultRetryAction; }
			set { mFaultRetryAction = value; }
		}

		public eFaultShutdownAction FaultShutdownAction
		{
			get { return mFaultShutdownAction; }
			set { mFaultShutdownAction = value; }
		}
		[Browsable(false)]
		public Byte ByteValue
		{
			// Builds a new CltFaultResponseBase on each read and returns its packed byte, so the
			// value always reflects the current fields.
			get { return CltFaultResponseBase.CreateFromUI( this ).DataValue.ByteValue; }
		}
		#endregion 
		#region Static Methods

		public static UIFaultResponseData Create( Byte byteValue )
		{
            // A null page is enough here because the response is only used to decode the byte and
            // is never asked to Read.
            IPmbusFaultResponse resp = CltFaultResponseBase.CreateSimulated( null, PmBusDataValue.CreateByte( byteValue ) );
			UIFaultResponseData respData = new UIFaultResponseData{
				DeglitchCount = resp.delay_count,
				FaultRetryAction = resp.retry,
				FaultShutdownAction = resp.action
			};
			return respData;
		}

 		#endregion 
	}
}
