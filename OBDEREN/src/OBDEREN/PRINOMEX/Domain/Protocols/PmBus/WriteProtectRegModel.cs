/*
 * Models the one-byte write-protect register as a single enum property whose value selects which
 * commands stay writable. The static constructor creates the one FieldDef descriptor, the property
 * reads and writes dataValue through it, and ValueString maps the current setting back to a text
 * summary.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	using System.ComponentModel;

	using VisualHint.SmartPropertyGrid;

	[TypeConverter(typeof(HexFieldsByteRegConverter)),]
	public class WriteProtectRegModel : RegisterModelByteBase
	{
		/// <summary>
		/// The cast gives the null a type so the call binds to the base constructor taking
		/// FieldDef[]; a null fvp yields a null name.
		/// </summary>
		public WriteProtectRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, (FieldDef[])null)
		{
		}

		#region Static Fields and Constructor
		private static FieldDef _writeProtect;
		private static FieldDef[] _fieldDefinitions;

		/// <summary>
		/// Values are byte codes with one bit set (128, 64 or 32) or zero; SortedProperty on each
		/// member orders the choices from Enable All Writes up to the most restrictive.
		/// </summary>
		public enum eWriteProtect
		{
			[PropertyValueDisplayedAs("Disable All Writes Except: WRITE_PROTECT and PAGE")]
			[SortedProperty(4)]
			DisableAllExceptWriteProtect = 128,
			[PropertyValueDisplayedAs("Disable All Writes Except: WRITE_PROTECT, PAGE, and OPERATION")]
			[SortedProperty(3)]
			DisableAllExceptWriteProtectOperationPage = 64,
			[PropertyValueDisplayedAs("Disable All Writes Except: WRITE_PROTECT, OPERATION, PAGE, ON_OFF_CONFIG, VOUT_COMMAND")]
			[SortedProperty(2)]
			DisableAllExceptWriteProtectOperationPageOnOffConfigVoutCommand = 32,
			[SortedProperty(1)]
			[PropertyValueDisplayedAs("Enable All Writes")]
			EnableAllWrites = 0
		}

		[SortedProperty(1), PropertyFeel("radiobutton"), PropertyLook(typeof(PropertyRadioButtonLook))]
		public eWriteProtect WRITE_PROTECT
		{
			get { return _writeProtect.GetValueAsEnum<eWriteProtect>(dataValue); }
			set { _writeProtect.SetValueAsEnum(dataValue, value); }
		}

		public override string ValueString
		{
			get
			{
				string retVal = string.Empty;
				// A value matching no member falls through every case and leaves the empty string.
				switch (WRITE_PROTECT)
				{
					case eWriteProtect.EnableAllWrites:
						retVal = "Enable All Writes";
						break;
					case eWriteProtect.DisableAllExceptWriteProtect:
						retVal = "Disable All Writes Except: WRITE_PROTECT and PAGE";
						break;
					case eWriteProtect.DisableAllExceptWriteProtectOperationPage:
						retVal = "Disable All Writes Except: WRITE_PROTECT, OPERATION, and PAGE";
						break;
					case eWriteProtect.DisableAllExceptWriteProtectOperationPageOnOffConfigVoutCommand:
						retVal = "Disable All Writes Except: WRITE_PROTECT, OPERATION, PAGE, ON_OFF_CONFIG, VOUT_COMMAND";
						break;
				}
				return retVal;
			}
		}

		private static FieldDef[] buildFieldDefinitions()
		{
			_fieldDefinitions = new FieldDef[] {
				_writeProtect,
				};
			return _fieldDefinitions;
		}

		static WriteProtectRegModel()
		{

			_writeProtect = new FieldDef(7, 8);
		}
		#endregion Static Fields and Constructor
	}
}
