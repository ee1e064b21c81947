using System;
using System.ComponentModel;
using System.Linq;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.CompilerServices;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// PMBus 0x32, VIN over voltage Fault Response
	/// </summary>
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class FaultResponseRegModel : RegisterModelByteBase
	{
		#region Static fields and properties
		static FieldDef[] _fieldDefinitions;
		static readonly FieldDef _action;
		static readonly FieldDef _retry;
		static readonly FieldDef _delayCount;
		#endregion Static fields and properties

		#region Attributes
		FaultResponseDefinitionBase _fieldResponseDefinition;
		#endregion Attributes

		#region properties
		#region fields

		/// <summary>
		/// Bits 7 and 6
		/// </summary>
		[PropertyFeel("radiobutton")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[SortedProperty(1)]
		public virtual eFaultShutdownAction action
		{
			get { return _action.GetValueAsEnum<eFaultShutdownAction>(dataValue); }
			set { _action.SetValueAsEnum<eFaultShutdownAction>(dataValue, value); }
		}


		/// <summary>
		/// bits 5,4 and 3
		/// </summary>
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PropertyFeel("radiobutton")]
		[SortedProperty(3)]
		public virtual eFaultRetryAction retry
		{
			get { return _retry.GetValueAsEnum<eFaultRetryAction>(dataValue); }
			set { _retry.SetValueAsEnum<eFaultRetryAction>(dataValue, value); }
		}

		/// <summary>
		/// Bits 2,1 and 0
		/// </summary>
		[TrackBarSettings(1f, 1f, 1f)]
		[PropertyValidator(typeof(PropertyValidatorMinMax), (byte)0, (byte)7)]
		[PropertyFeel("trackbaredit")]
		[SortedProperty(2)]
		public virtual byte delay_count
		{
			get { return (byte)_delayCount.GetValue(dataValue); }
			set { _delayCount.SetValue(dataValue, value); }
		}

		#endregion fields

		public override string ValueString
		{
			get
			{
				string outStr;
				string shutdownAction = shutdownActionString();
				string retryAction = retryActionString();

				// Deglitched actions also show delay count; immediate off or "Ignore" show action
				// and retry; anything else shows the action alone.
				if (isDeglitchedOff())
					outStr = string.Format("{0}\r\nDelay count: {1} cycles\r\n{2}", shutdownAction, delay_count, retryAction);
				else if ((action == eFaultShutdownAction.Immediate_Off) || shutdownAction.Equals("Ignore"))
					outStr = string.Format("{0}\r\n{1}", shutdownAction, retryAction);
				else //shutdown delayed or set by user or does not contain "Shutdown"
					outStr = shutdownAction;

				return outStr;
			}
		}
		#endregion properties

		#region public methods
		/// <summary>
		/// Enables delay_count and retry depending on the shutdown action.
		/// </summary>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		public override bool EnableProperty(string propertyName)
		{
			// Delay count matters for any delayed action or a deglitched one, so it is disabled
			// only for plain immediate off.
			if (propertyName == "delay_count")
				return (action != eFaultShutdownAction.Immediate_Off) || isDeglitchedOff();
			else if (propertyName == "retry")
				return action != 0;
			else
				return base.EnableProperty(propertyName);
		}
		#endregion public methods
		#region Utilities
		static FieldDef[] buildFieldDefinitions()
		{
			_fieldDefinitions = new FieldDef[]{
				_action, _retry, _delayCount
			};
			return _fieldDefinitions;
		}
		/// <summary>
		/// Returns the shutdownAction as a string, if there is no information on the chip this method will find it.
		/// </summary>
		/// <returns></returns>
		private string shutdownActionString()
		{
			// With no chip-specific definition the enum name is shown with underscores as spaces;
			// otherwise the chip's own name for that action is used.
			return _fieldResponseDefinition == null ?
				action.ToString().Replace("_", " ") : _fieldResponseDefinition.ShutdownFieldDefs[action].Name;
		}
		/// <summary>
		/// Returns the retryAction as a string, if there is no information on the chip this method will find it.
		/// </summary>
		/// <returns></returns>
		private string retryActionString()
		{
			return _fieldResponseDefinition == null ?
				retry.ToString() : _fieldResponseDefinition.GetRetryActionName(retry);
		}
		/// <summary>
		/// Checkes the shutdownAction for Deglitched. This works either way, if shutdownDef is nulll or not.
		/// </summary>
		/// <returns></returns>
		private bool isDeglitchedOff()
		{
			// The name check catches chip-defined actions whose text mentions a deglitch even when
			// the enum value differs.
			return (action == eFaultShutdownAction.Deglitched_Off) || shutdownActionString().Contains("Deglitch");
		}
		#endregion Utilities

		public FaultResponseRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, buildFieldDefinitions())
		{
		}

		#region static constructors
		static FaultResponseRegModel()
		{
			// Bits 7..6: argument is (top bit, width) in FieldDef, unlike FieldDefLong above.
			_action = new FieldDef(7, 2);
			// Bits 5..3.
			_retry = new FieldDef(5, 3);
			// Bits 2..0, giving the 0..7 range enforced by the validator on delay_count.
			_delayCount = new FieldDef(2, 3);
		}

		public FaultResponseRegModel()
			: this(null)
		{
		}
		#endregion static constructors

	}
}
