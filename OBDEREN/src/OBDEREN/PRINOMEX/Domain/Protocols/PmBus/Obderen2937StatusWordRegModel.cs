/*
 * Decodes a 16-bit status word held in dataValue into twelve bit fields and shows them as
 * property-grid rows, each with its own color. Each property reads or writes its bits through a
 * static FieldDef. The base constructor receives the array built by calcFields. Reading
 * ValueString first calls updateColors to recolor the rows, then formats the hex value.
 * GetRegisterColor gives one color for the whole register: bad for any fault, warn for a written
 * monitor backup, otherwise good. The two 2-bit sequencing fields decode into eSequencingtStatus
 * and are colored by getSequenceColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using static OBDEREN.PRINOMEX.PmbusConstants;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class Obderen2937StatusWordRegModel : RegisterModelBase
	{
		/// <summary>
		/// When fvp is null, the base receives a null register name instead of dereferencing
		/// PmbusCommand. calcFields runs on every construction, so each instance is handed a
		/// freshly built field array.
		/// </summary>
		public Obderen2937StatusWordRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		/// <summary>
		/// Holds the array most recently built by calcFields. In this class it is only written;
		/// instances take the array from the constructor argument instead.
		/// </summary>
		private static FieldDef[] _fieldDefs=null;
		/// <summary>
		/// The display names pair (15, 3) with b[15:13] and (11, 2) with b[11:10], so the first
		/// argument is the top bit and the second is the width. Taken together, the twelve fields
		/// cover bits 15 down to 0 with no gaps or overlaps.
		/// </summary>
		private static FieldDef fieldSequenceChannelFault = new FieldDef(15, 3);
		private static FieldDef fieldMonitorBackupStatus = new FieldDef(12, 1);
		private static FieldDef fieldDeviceSequencingStatus = new FieldDef(11, 2);
		private static FieldDef fieldGroupSequencingStatus = new FieldDef(9, 2);
		private static FieldDef fieldSequenceUpFault = new FieldDef(7, 1);
		private static FieldDef fieldSequenceDownFault = new FieldDef(6, 1);
		private static FieldDef fieldVoutOV = new FieldDef(5, 1);
		private static FieldDef fieldVoutUV = new FieldDef(4, 1);
		private static FieldDef fieldSupervisorFault = new FieldDef(3, 1);
		private static FieldDef fieldAllDischarged = new FieldDef(2, 1);
		private static FieldDef fieldControlFault = new FieldDef(1, 1);
		private static FieldDef fieldOther = new FieldDef(0, 1);

		public override ulong VerificationMask
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// 0xFFFF, so all sixteen bits of the status word are in the mask.
				return 65535uL;
			}
		}

		/// <summary>
		/// A three-bit channel fault code with no setter. Any nonzero value from 1 to 7 counts as a
		/// fault in both GetRegisterColor and updateColors.
		/// </summary>
		[DisplayName("sf_channel (b[15:13])")]
		[SortedProperty(1)]
		[PropertyDisable]
		public byte sf_channel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (byte)Obderen2937StatusWordRegModel.fieldSequenceChannelFault.GetValue(dataValue);
			}
		}

		[SortedProperty(2)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) MONITOR_BACKUP Written", "(1'b 0) MONITOR_BACKUP Empty" })]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[DisplayName("mb_state (b[12])")]
		[PropertyDisable]
		public bool mb_state
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen2937StatusWordRegModel.fieldMonitorBackupStatus.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWordRegModel.fieldMonitorBackupStatus.SetValueAsBool(dataValue, value);
			}
		}

		[SortedProperty(3)]
		[DisplayName("local_seq_status (b[11:10])")]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PropertyFeel("radiobutton")]
		[PropertyDisable]
		public Obderen2937StatusWordRegModel.eSequencingtStatus local_seq_status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Bits 11:10 map to an enum member by numeric value. For example, binary 10 reads
				// as 2 and gives SequencingDownInProgress.
				return Obderen2937StatusWordRegModel.fieldDeviceSequencingStatus.GetValueAsEnum<Obderen2937StatusWordRegModel.eSequencingtStatus>(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWordRegModel.fieldDeviceSequencingStatus.SetValueAsEnum<Obderen2937StatusWordRegModel.eSequencingtStatus>(dataValue, value);
			}
		}

		[SortedProperty(4)]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[DisplayName("group_seq_status (b[9:8])")]
		[PropertyFeel("radiobutton")]
		[PropertyDisable]
		public Obderen2937StatusWordRegModel.eSequencingtStatus group_seq_status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Uses the same decoding as local_seq_status but on bits 9:8. The two fields share
				// eSequencingtStatus, so a change to the enum affects both.
				return Obderen2937StatusWordRegModel.fieldGroupSequencingStatus.GetValueAsEnum<Obderen2937StatusWordRegModel.eSequencingtStatus>(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWordRegModel.fieldGroupSequencingStatus.SetValueAsEnum<Obderen2937StatusWordRegModel.eSequencingtStatus>(dataValue, value);
			}
		}

		[SortedProperty(5)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[DisplayName("seq_up_fault (b[7])")]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Maximum Risetime Fault", "(1'b 0) OK" })]
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		public bool seq_up_fault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen2937StatusWordRegModel.fieldSequenceUpFault.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWordRegModel.fieldSequenceUpFault.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[DisplayName("seq_down_fault (b[6])")]
		[SortedProperty(6)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Maximum Falltime Fault", "(1'b 0) OK" })]
		[PropertyDisable]
		public bool seq_down_fault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen2937StatusWordRegModel.fieldSequenceDownFault.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWordRegModel.fieldSequenceDownFault.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Supervisor Fault Caused by mapped OV condition", "(1'b 0) OK" })]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[DisplayName("ov_fault (b[5])")]
		[SortedProperty(7)]
		[PropertyDisable]
		public bool ov_fault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen2937StatusWordRegModel.fieldVoutOV.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWordRegModel.fieldVoutOV.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[DisplayName("uv_fault (b[4])")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Supervisor Fault Caused by mapped UV condition", "(1'b 0) OK" })]
		[SortedProperty(8)]
		[PropertyDisable]
		public bool uv_fault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen2937StatusWordRegModel.fieldVoutUV.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWordRegModel.fieldVoutUV.SetValueAsBool(dataValue, value);
			}
		}

		[DisplayName("sv_fault (b[3])")]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Supervisor fault occurred", "(1'b 0) OK" })]
		[PropertyDisable]
		[SortedProperty(9)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool sv_fault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen2937StatusWordRegModel.fieldSupervisorFault.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWordRegModel.fieldSupervisorFault.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// A set bit 2 means every sequenced voltage is discharged, so unlike the neighbouring
		/// flags a 1 here is not a fault. Neither GetRegisterColor nor updateColors looks at this
		/// field.
		/// </summary>
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) All Sequenced voltages are below discharge thresholds", "(1'b 0) One or more sequenced voltages are above discharge thresholds" })]
		[DisplayName("discharge (b[2])")]
		[SortedProperty(10)]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool discharge
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen2937StatusWordRegModel.fieldAllDischarged.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWordRegModel.fieldAllDischarged.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyDisable]
		[DisplayName("seq_control_fault (b[1])")]
		[SortedProperty(11)]
		[PropertyValueDisplayedAs(new string[] { "(1'b 1) Sequence CONTROL fault occurred", "(1'b 0) OK" })]
		public bool seq_control_fault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen2937StatusWordRegModel.fieldControlFault.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWordRegModel.fieldControlFault.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyValueDisplayedAs(new string[] { "(1'b 1) External or SHARE_CLK Fault Occurred", "(1'b 0) OK" })]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[DisplayName("other_fault (b[0])")]
		[SortedProperty(12)]
		public bool other_fault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Obderen2937StatusWordRegModel.fieldOther.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Obderen2937StatusWordRegModel.fieldOther.SetValueAsBool(dataValue, value);
			}
		}

		public override string ValueString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Recolors the rows on every read as a side effect, so the grid colors follow the
				// current dataValue whenever the value text is fetched.
				updateColors();
				// X4 pads to four hex digits, so a value of 0xA5 shows as 0x00A5.
				return $"0x{this.dataValue:X4}";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetRegisterColor()
		{
			// Only fault bits feed this flag; discharge and the two sequencing fields never change
			// the register color. For example, 0x1000 (bit 12 only) returns warn, while 0x1020
			// also sets bit 5 and returns bad, because faults are checked first.
			bool anyFault = seq_control_fault || seq_down_fault || seq_up_fault || sv_fault || sf_channel != 0 || other_fault || ov_fault || uv_fault;
			bool monitorBackupWarning = mb_state;
			Color goodColor = ColorDefs.GetColor(ColorDefs.eStatusColor.GoodColor);
			Color badColor = ColorDefs.GetColor(ColorDefs.eStatusColor.BadColor);
			Color warnColor = ColorDefs.GetColor(ColorDefs.eStatusColor.WarnColor);
			if (anyFault)
			{
				return badColor;
			}
			// This branch is reached only when no fault bit is set, so any fault outranks a
			// written monitor backup.
			if (monitorBackupWarning)
			{
				return warnColor;
			}
			return goodColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static FieldDef[] calcFields()
		{
			// Lists the fields from the top bit down to bit 0. This is the array passed to the
			// base constructor.
			FieldDef[] fieldDefs = new FieldDef[12]
			{
				fieldSequenceChannelFault, fieldMonitorBackupStatus, fieldDeviceSequencingStatus, fieldGroupSequencingStatus, fieldSequenceUpFault, fieldSequenceDownFault, fieldVoutOV, fieldVoutUV, fieldSupervisorFault, fieldAllDischarged,
				fieldControlFault, fieldOther
			};
			_fieldDefs = fieldDefs;
			return _fieldDefs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateColors()
		{
			// The three colors are fetched once and reused for every row below.
			Color goodColor = ColorDefs.GetColor(ColorDefs.eStatusColor.GoodColor);
			Color badColor = ColorDefs.GetColor(ColorDefs.eStatusColor.BadColor);
			Color warnColor = ColorDefs.GetColor(ColorDefs.eStatusColor.WarnColor);
			// These strings must match the property names exactly, because they are the only link
			// between a color and its grid row. discharge is the one field not colored here.
			setFieldColor("group_seq_status", getSequenceColor(group_seq_status));
			setFieldColor("local_seq_status", getSequenceColor(local_seq_status));
			// A written monitor backup is colored as a warning, not a fault, which matches
			// GetRegisterColor.
			setFieldColor("mb_state", mb_state ? warnColor : goodColor);
			setFieldColor("other_fault", other_fault ? badColor : goodColor);
			setFieldColor("ov_fault", ov_fault ? badColor : goodColor);
			setFieldColor("seq_control_fault", seq_control_fault ? badColor : goodColor);
			setFieldColor("seq_down_fault", seq_down_fault ? badColor : goodColor);
			setFieldColor("seq_up_fault", seq_up_fault ? badColor : goodColor);
			// sf_channel is a three-bit code, so it is tested against zero rather than used as a
			// flag.
			setFieldColor("sf_channel", sf_channel != 0 ? badColor : goodColor);
			setFieldColor("sv_fault", sv_fault ? badColor : goodColor);
			setFieldColor("uv_fault", uv_fault ? badColor : goodColor);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Color getSequenceColor(Obderen2937StatusWordRegModel.eSequencingtStatus groupSeqStatus)
		{
			// For example, 01 in bits 11:10 gives SequencingUpInProgress and WarnColor, 00 gives
			// OffColor, and 11 gives GoodColor. ready has the same value as DoneSequencingDown, so
			// it hits the first arm. Any value outside the four members throws.
			return groupSeqStatus switch
			{
				Obderen2937StatusWordRegModel.eSequencingtStatus.DoneSequencingDown => ColorDefs.GetColor(ColorDefs.eStatusColor.OffColor), 
				Obderen2937StatusWordRegModel.eSequencingtStatus.SequencingUpInProgress => ColorDefs.GetColor(ColorDefs.eStatusColor.WarnColor), 
				Obderen2937StatusWordRegModel.eSequencingtStatus.SequencingDownInProgress => ColorDefs.GetColor(ColorDefs.eStatusColor.WarnColor), 
				Obderen2937StatusWordRegModel.eSequencingtStatus.DoneSequencingUp => ColorDefs.GetColor(ColorDefs.eStatusColor.GoodColor), 
				_ => throw new ArgumentOutOfRangeException("version"), 
			};
		}

		/// <summary>
		/// Member order sets the numeric values 0 to 3 (ready repeats 0), which must match the
		/// two-bit codes in the display strings. Reordering the members would misdecode both sequencing fields.
		/// </summary>
		public enum eSequencingtStatus
		{
			[PropertyValueDisplayedAs("(2'b 00) Sequence Down Complete")]
			DoneSequencingDown,
			[PropertyValueDisplayedAs("(2'b 01) Sequence Up in Progress")]
			SequencingUpInProgress,
			[PropertyValueDisplayedAs("(2'b 10) Sequence Down in Progress")]
			SequencingDownInProgress,
			[PropertyValueDisplayedAs("(2'b 11) Sequence Up Complete")]
			DoneSequencingUp,
			/// <summary>
			/// Another name for DoneSequencingDown: sequenced down, ready to sequence up.
			/// </summary>
			[PropertyValueDisplayedAs("(2'b 00) Sequence Down Complete")]
			[PropertyHide]
			ready = DoneSequencingDown
		}
	}
}
