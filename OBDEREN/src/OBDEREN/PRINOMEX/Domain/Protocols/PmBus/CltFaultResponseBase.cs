/*
 * Wraps one PMBus fault-response byte so that a property grid can show and edit it as three
 * fields: shutdown action, retry action and delay count. Each field reads and writes its own bit
 * group of DataValue. CreateFaultResponse and Read build a response from a raw byte, and Read
 * fetches that byte through the device page for Cmd. ToString turns the byte into a short readable
 * summary. UIFaultResponseData converts to and from this class through CreateFromUI and
 * CreateSimulated.
 */
using System;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[Serializable]
    public class CltFaultResponseBase : OBDEREN.PRINOMEX.PropertyStuff.PmbusDataValueWrapperBase, IPmbusFaultResponse
	{
		private CltPmbusCommand mCmd;
		/// <summary>
		/// Read and CreateFaultResponse use this page; because it is not serialized, an object
		/// rebuilt from a stream has none.
		/// </summary>
		[System.NonSerialized]
		private IDevicePage mDevicePage;
		/// <summary>
		/// Holds the byte that every bit-field property works on. It can be null until DataValue
		/// creates a zero byte on first access.
		/// </summary>
		private PmBusDataValue mDataValue;

		/// <summary>
		/// Keeps the command and page, and works on the given data value itself, not a copy.
		/// </summary>
		public CltFaultResponseBase( CltPmbusCommand cmd, IDevicePage devicePage, PmBusDataValue dataValue )
		{
			mDevicePage = devicePage;
			Cmd = cmd;
			mDataValue = dataValue;
		}

		/// <summary>
		/// Keeps the command and page, and starts DataValue as a new byte holding faultResp.
		/// </summary>
		public CltFaultResponseBase( CltPmbusCommand cmd, IDevicePage devicePage, byte faultResp )
		{
			mDevicePage = devicePage;
			Cmd = cmd;
			mDataValue = PmBusDataValue.CreateByte(faultResp);
		}

		/// <summary>
		/// Sets no fields, so the data value, command and page all start null after
		/// deserialization.
		/// </summary>
		protected CltFaultResponseBase( SerializationInfo info, StreamingContext context )
		{
		}

		private CltFaultResponseBase()
		{
		}

		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
		}

		protected override PmBusDataValue mGetPmbusDataValue()
		{
			return mDataValue;
		}

		private ushort mDecodeFaultRetryAction( IPmbusFaultResponse faultResponse )
		{
			return (ushort)((ushort)faultResponse.retry << 3);
		}

		private ushort mDecodeFaultShutdownAction( IPmbusFaultResponse faultResponse )
		{
			return (ushort)((ushort)faultResponse.action << 6);
		}
		
		/// <summary>
		/// Packs the fields as delay in bits 2..0, retry shifted to bits 5..3 and action shifted to
		/// bits 7..6, using their numeric values. For example, delay 2, retry 1 and action 1 give 2
		/// | 8 | 64 = 0x4A.
		/// </summary>
		private byte mEncodeFaultResponse( IPmbusFaultResponse faultResponse )
		{
			return
				(byte)(faultResponse.delay_count|
				       mDecodeFaultRetryAction(faultResponse)|
				       mDecodeFaultShutdownAction(faultResponse)
				      );
		}

		[SortedPropertyAttribute(3),
		 PropertyLook( typeof( PropertyRadioButtonLook ) ),
		 PropertyFeel( "radiobutton" )]
		public eFaultRetryAction retry
		{
			get { return (eFaultRetryAction)DataValue.GetBitField( 5, 3 ); }
			set { DataValue.SetBitField( 5, 3, (byte)value ); }
		}

		[SortedPropertyAttribute(1),
		 PropertyLook( typeof( PropertyRadioButtonLook ) ),
		 PropertyFeel( "radiobutton" )]
		public eFaultShutdownAction action
		{
			get { return (eFaultShutdownAction)DataValue.GetBitField( 7, 2 ); }
			set { DataValue.SetBitField( 7, 2, (byte)value ); }
		}
	
		/// <summary>
		/// The validator keeps the grid to 0..7, the range that the three bits read through
		/// GetBitField(2, 3) can hold.
		/// </summary>
		[SortedPropertyAttribute(2),
		 PropertyValidator(typeof( PropertyValidatorMinMax ), new object[] {(int)0, (int)7}),
		 PropertyFeel( "trackbaredit" ),
		 TrackBarSettings(1f,1f,1f)]
		public int delay_count
		{
			get { return DataValue.GetBitField( 2, 3 ); }
			set { DataValue.SetBitField( 2, 3, (byte)value ); }
		}

		[Browsable(false)]
		public PmBusDataValue DataValue 
		{
			// Creating a zero byte here lets objects made by the private or serialization
			// constructor use the bit-field setters without a null check.
			get {
			    if ( mDataValue == null)
			        mDataValue = PmBusDataValue.CreateByte(0);
			    return mDataValue;
			}
		}

		[Browsable(false)]
        public CltPmbusCommand Cmd
        {
            get { return mCmd; }
            set { mCmd = value; }
        }

        
        /// <summary>
        /// These three flags only compare the shutdown action and do not look at retry or delay.
        /// </summary>
        [Browsable(false)]
        public bool IsIgnore
        {
            get { return action == eFaultShutdownAction.Ignore; }
        }

        [Browsable(false)]
        public bool IsDeglitchedOff
        {
            get { return action == eFaultShutdownAction.Deglitched_Off; }
        }
        
        [Browsable(false)]
        public bool IsInhibit
        {
            get { return action == eFaultShutdownAction.Inhibit; }
        }

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	
		/// <summary>
		/// Two responses are equal when their bytes match, whatever their command or page.
		/// </summary>
		public override bool Equals( object obj )
		{
			if( obj is CltFaultResponseBase )
			    return (obj as CltFaultResponseBase).DataValue.ByteValue == DataValue.ByteValue;
			else
			    return base.Equals( obj );
		}

		/// <summary>
		/// Copies another response field by field through the setters, so only this object's byte
		/// changes and the source is left as it was.
		/// </summary>
		public void Write( IPmbusFaultResponse resp)
		{
			delay_count = resp.delay_count;
			retry = resp.retry;
			action = resp.action;
		}

		public virtual IPmbusFaultResponse Read()
		{
			// Reads the live command through the device page, which is null after deserialization
			// or when none was given.
			IPmbusFaultResponse tempResp = CreateFaultResponse(mDevicePage.ReadCommandValue( Cmd ).ByteValue, mDevicePage);
			
			// Copies the decoded fields into this object's own byte, so afterwards DataValue
			// matches the device; the method returns this object, not tempResp.
			retry = tempResp.retry;
			action = tempResp.action;
			delay_count = tempResp.delay_count;

			return this;
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			CltFaultResponseBase deco = this;

			string acString = Enum.GetName(typeof(eFaultShutdownAction),deco.action);
			string rcString = Enum.GetName(typeof(eFaultRetryAction),deco.retry);

			builder.AppendFormat("0x{0:X2} ",deco.DataValue.ByteValue);
			// Sample outputs: Ignore gives "0xNN Ignore", Deglitched_Off with delay 3 gives "0xNN
			// Deglitched_Off Deglitch(3) Retry <name>", Inhibit gives "0xNN Inhibit ", and other
			// actions give "0xNN <name>  Retry <name>" with two spaces.
			if( deco.action == eFaultShutdownAction.Ignore)
			{
				builder.Append(acString);
			}
			else
			{
				if (deco.action == eFaultShutdownAction.Deglitched_Off)
				{
					builder.AppendFormat("{0} Deglitch({1})",acString,deco.delay_count); // output the DeglitchCount for Deglitch_Off
				}
				else
				{
					builder.AppendFormat("{0} ",acString);
				}
				if( deco.action != eFaultShutdownAction.Inhibit) // don't include retry for inhibit
				{
				builder.AppendFormat(" Retry {0}",rcString);
				}
			}
			return builder.ToString();
		}
        
		/// <summary>
		/// Decodes the byte with the same bit positions as the property getters and stores the
		/// result in a fresh zero byte; Cmd stays null.
		/// </summary>
		public static IPmbusFaultResponse CreateFaultResponse( byte faultResp, IDevicePage devicePage )
		{
			CltFaultResponseBase newFaultResponse = new CltFaultResponseBase();
			newFaultResponse.mDevicePage = devicePage;

			ushort byteVal = faultResp;
			newFaultResponse.delay_count = CltNumberTransforms.GetBitField(byteVal, 2, 3);
			newFaultResponse.retry = (eFaultRetryAction)CltNumberTransforms.GetBitField(byteVal, 5, 3);
			newFaultResponse.action = (eFaultShutdownAction)CltNumberTransforms.GetBitField(byteVal, 7, 2);

			return newFaultResponse;
		}
        /// <summary>
        /// Makes a response with a page but no command; its byte reads as zero until it is set.
        /// </summary>
        public static CltFaultResponseBase CreateSimulated(IDevicePage device3)
        {
            return new CltFaultResponseBase { mDevicePage = device3 };
        }

        /// <summary>
        /// Only the byte of value is decoded, so later changes to the result do not reach value.
        /// </summary>
        public static IPmbusFaultResponse CreateSimulated( IDevicePage devicePage, PmBusDataValue value )
        {
            return CreateFaultResponse(value.ByteValue, devicePage);
        }

        /// <summary>
        /// Gives the result no page or command, so it is only good for packing the UI fields into a
        /// byte.
        /// </summary>
        public static CltFaultResponseBase CreateFromUI(UIFaultResponseData data)
        {
            CltFaultResponseBase resp = new CltFaultResponseBase();
            resp.delay_count = data.DeglitchCount;
            resp.retry = data.FaultRetryAction;
            resp.action = data.FaultShutdownAction;

            return resp;
        }
	}
}
