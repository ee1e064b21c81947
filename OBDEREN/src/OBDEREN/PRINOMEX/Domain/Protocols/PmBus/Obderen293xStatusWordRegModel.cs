/*
 * Models a status word that holds six 2-bit channel status fields, V6 down to V1, plus a reserved
 * bit 0. Each field is read through a static FieldDef applied to the shared dataValue. The
 * constructor hands the field list from calcFields to the base class. ValueString returns "No
 * Faults" unless AnyFaults is set; otherwise it visits the channels from V6 down to V1, and
 * appendVFault adds one text entry for each low-limit or high-limit violation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class Obderen293xStatusWordRegModel : RegisterModelBase
    {
		/// <summary>
		/// calcFields runs as an argument to the base constructor. By then the static constructor
		/// has already filled the FieldDef fields, so the list it builds holds no nulls. Each
		/// construction rebuilds the shared _fieldDefs array.
		/// </summary>
		public Obderen293xStatusWordRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		#region protected fields
		static FieldDef[] _fieldDefs;
		static FieldDef fieldV6Status;
		static FieldDef fieldV5Status;
		static FieldDef fieldV4Status;
		static FieldDef fieldV3Status;
		static FieldDef fieldV2Status;
		static FieldDef fieldV1Status;
        static FieldDef fieldReserved0;
        #endregion

		/// <summary>
		/// The first arguments of the six channel fields step down by two, from 12 to 2. The
		/// reserved field sits at 0.
		/// </summary>
		static Obderen293xStatusWordRegModel()
		{
			fieldV6Status = new FieldDef( 12,2);
			fieldV5Status = new FieldDef( 10,2);
			fieldV4Status = new FieldDef(  8,2);
			fieldV3Status = new FieldDef(  6,2);
			fieldV2Status = new FieldDef(  4,2);
			fieldV1Status = new FieldDef(  2,2);
			fieldReserved0 = new FieldDef(  0,1);
		}

		#region public properties
        /// <summary>
        /// 0x1FFE tests bits 12..1, which covers the V1 through V6 fields.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaults => (dataValue.WordValue.EntireWord & 0x1FFE) != 0;

        /// <summary>
        /// Always returns false; no warning bits are decoded from this register.
        /// </summary>
        [Browsable(false)]
        public bool AnyWarns
        {
            get { return false; }
        }
        
        [SortedProperty(1)]
		public eObderen2933VStatus V6Status { get { return fieldV6Status.GetValueAsEnum<eObderen2933VStatus>(dataValue); } set { fieldV6Status.SetValueAsEnum(dataValue, value); } }

		[SortedProperty(2)]
		public eObderen2933VStatus V5Status { get { return fieldV5Status.GetValueAsEnum<eObderen2933VStatus>(dataValue); } set { fieldV5Status.SetValueAsEnum(dataValue, value); } }

		[SortedProperty(3)]
		public eObderen2933VStatus V4Status { get { return fieldV4Status.GetValueAsEnum<eObderen2933VStatus>(dataValue); } set { fieldV4Status.SetValueAsEnum(dataValue, value); } }

		[SortedProperty(4)]
		public eObderen2933VStatus V3Status { get { return fieldV3Status.GetValueAsEnum<eObderen2933VStatus>(dataValue); } set { fieldV3Status.SetValueAsEnum(dataValue, value); } }

		[SortedProperty(5)]
		public eObderen2933VStatus V2Status { get { return fieldV2Status.GetValueAsEnum<eObderen2933VStatus>(dataValue); } set { fieldV2Status.SetValueAsEnum(dataValue, value); } }

		[SortedProperty(6)]
		public eObderen2933VStatus V1Status { get { return fieldV1Status.GetValueAsEnum<eObderen2933VStatus>(dataValue); } set { fieldV1Status.SetValueAsEnum(dataValue, value); } }

		/// <summary>
		/// Read-only and disabled in the grid. Both display strings label the bit as reserved,
		/// whether it reads 1 or 0.
		/// </summary>
		[SortedProperty(7)][PropertyValueDisplayedAs("(1'b 1) RESERVED", "(1'b 0) RESERVED")]
		[Description("b[0] 'Reserved': ignore")]
        [PropertyDisable]
        public bool Reserved0 {get { return fieldReserved0.GetValueAsBool(dataValue); } }

		/// <summary>
		/// Each entry is the channel's string form followed by "/OV flt" or "/UV flt". For example,
		/// if V3 reads 2 and V1 reads 1, the result lists V3 as OV and then V1 as UV. If every
		/// nonzero channel field reads 3 (Reserved), AnyFaults is true but no entry is added, so
		/// the result is an empty string.
		/// </summary>
		public override string ValueString
		{
			get
			{
                // The per-channel list is built only when AnyFaults is true, so it follows the
                // same bit 12..1 test.
                if (!AnyFaults)
                {
                    return "No Faults";
                }
                else
                {
                    List<string> faults=new List<string>();

                    // The order of these calls fixes the order of the output, with V6 first.
                    appendVFault(e2933Chan.V6, V6Status, faults);
                    appendVFault(e2933Chan.V5, V5Status, faults);
                    appendVFault(e2933Chan.V4, V4Status, faults);
                    appendVFault(e2933Chan.V3, V3Status, faults);
                    appendVFault(e2933Chan.V2, V2Status, faults);
                    appendVFault(e2933Chan.V1, V1Status, faults);

                    return string.Join(", ", faults.ToArray());

                }
            }
		}
		#endregion

		#region public methods
		public override string ToString()
		{
			return string.Format("0x{0:X6}", dataValue);
		}
		#endregion

		/// <summary>
		/// The list runs V6 through V1 and then Reserved0, following the descending field
		/// positions.
		/// </summary>
		static FieldDef[] calcFields()
		{
			_fieldDefs = new FieldDef[]
						 {
							 fieldV6Status,
							 fieldV5Status,
							 fieldV4Status,
							 fieldV3Status,
							 fieldV2Status,
							 fieldV1Status,
                             fieldReserved0
						 };

			return _fieldDefs;
		}

        /// <summary>
        /// The outer test drops NoViolation (0) and Reserved (3). As a result, only
        /// LowLimitViolation adds "/UV flt" and only HighLimitViolation adds "/OV flt". A value
        /// outside the four members reaches the default branch and throws NotImplementedException.
        /// </summary>
        private void appendVFault(e2933Chan chan,eObderen2933VStatus vFaultStatus,List<string> faults)
        {
            if (vFaultStatus != 0 && vFaultStatus != eObderen2933VStatus.Reserved)
            {
                switch (vFaultStatus)
                {
                        case eObderen2933VStatus.NoViolation:
                            break;
                        case eObderen2933VStatus.Reserved:
                            break;
                        case eObderen2933VStatus.HighLimitViolation:
                            faults.Add($"{chan}/OV flt");
                            break;
                        case eObderen2933VStatus.LowLimitViolation:
                            faults.Add($"{chan}/UV flt");
                            break;
                        default:
                        throw new NotImplementedException("An enum value is not handled");
                    }
            }
        }
        #region Extended properties
        /// <summary>
        /// Declaration order gives the members the values 0 to 3, equal to the 2-bit codes in their
        /// display strings.
        /// </summary>
        public enum eObderen2933VStatus
		{
			[PropertyValueDisplayedAs("(0x0) no violation")]
			NoViolation,

            [PropertyValueDisplayedAs("(0x1) low limit violation ")]
			LowLimitViolation,

            [PropertyValueDisplayedAs("(0x2) high limit violation")]
			HighLimitViolation,

            [PropertyValueDisplayedAs("(0x3) reserved")]
			Reserved,
		}
		#endregion
    }
}
