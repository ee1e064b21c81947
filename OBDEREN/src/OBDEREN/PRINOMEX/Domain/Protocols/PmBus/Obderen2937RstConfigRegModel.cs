/*
 * Models a sixteen-bit register for a property grid: a three-bit delay code in bits 15 to 13 and
 * thirteen one-bit enables in bits 12 to 0. The structure matches the on/off control model. A
 * static constructor builds each field's FieldDef, and calcFields collects them for the
 * RegisterModelBase constructor. Each property reads and writes its field of the inherited
 * dataValue through its FieldDef. The delay code is exposed as the eRSTDelay enum and edited with
 * radio buttons, while the enables are checkboxes. ValueString is overridden to format dataValue
 * using the same field list.
 */
using VisualHint.SmartPropertyGrid;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml.Serialization;
using System.Drawing.Design;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Attached at class level, so the component model converts every instance through
    /// HexFieldsRegConverter.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937RstConfigRegModel:RegisterModelBase
    {
        /// <summary>
        /// A null fvp gives a null register name and is passed on as null. calcFields runs on each
        /// construction, refreshing the shared _fieldDefs before the base constructor gets it.
        /// </summary>
        public Obderen2937RstConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Static and shared by all instances. ValueString reads it, and it is null until
        /// calcFields has run for the first instance.
        /// </summary>
        private static FieldDef[] _fieldDefs;
        
        /// <summary>
        /// The layout is set in the static constructor. The delay takes bits 15:13 and the
        /// supervisor-fault enable takes bit 12. The OV enables for v6 down to v1 take bits 11 to
        /// 6, and the UV enables for v6 down to v1 take bits 5 to 0.
        /// </summary>
        private static FieldDef fieldRSTDelay;
        private static FieldDef fieldSVFaultPullsFault;
        private static FieldDef fieldPropagateV6OV;
        private static FieldDef fieldPropagateV5OV;
        private static FieldDef fieldPropagateV4OV;
        private static FieldDef fieldPropagateV3OV;
        private static FieldDef fieldPropagateV2OV;
        private static FieldDef fieldPropagateV1OV;
        private static FieldDef fieldPropagateV6UV;
        private static FieldDef fieldPropagateV5UV;
        private static FieldDef fieldPropagateV4UV;
        private static FieldDef fieldPropagateV3UV;
        private static FieldDef fieldPropagateV2UV;
        private static FieldDef fieldPropagateV1UV;

        /// <summary>
        /// Members take the implicit values 0 to 7 in declaration order, and these values are the
        /// 3-bit codes in the captions. Reordering or inserting members would therefore change
        /// which delay each code maps to. Example: bits 15:13 reading 100 give 4, which is ms51,
        /// shown as 51 ms.
        /// </summary>
        public enum eRSTDelay
        {
            [PropertyValueDisplayedAs("(3'b 000) 0 ms")]
            ms0,
            [PropertyValueDisplayedAs("(3'b 001) 1.6 ms")]
            ms1p6,
            [PropertyValueDisplayedAs("(3'b 010) 6.4 ms")]
            ms6p4,
            [PropertyValueDisplayedAs("(3'b 011) 26 ms")]
            ms26,
            [PropertyValueDisplayedAs("(3'b 100) 51 ms")]
            ms51,
            [PropertyValueDisplayedAs("(3'b 101) 205 ms")]
            ms205,
            [PropertyValueDisplayedAs("(3'b 110) 410 ms")]
            ms410,
            /// <summary>
            /// Named after about 1638 ms and shown as 1.64 s. Code 111 is the largest value three
            /// bits can hold, so no member lies beyond it.
            /// </summary>
            [PropertyValueDisplayedAs("(3'b 111) 1.64 s")]
            ms1638
        }


        /// <summary>
        /// Runs before the first instance exists, so every FieldDef is assigned before calcFields
        /// puts them into the array.
        /// </summary>
        static Obderen2937RstConfigRegModel()
        {
            // Going by the display name b[15:13], 15 is the top bit and 3 the width, so the field
            // covers bits 15, 14 and 13.
            fieldRSTDelay = new FieldDef(15, 3);
            fieldSVFaultPullsFault = new FieldDef(12, 1);
            fieldPropagateV6OV = new FieldDef(11, 1);
            fieldPropagateV5OV = new FieldDef(10, 1);
            fieldPropagateV4OV = new FieldDef(9, 1);
            fieldPropagateV3OV = new FieldDef(8, 1);
            fieldPropagateV2OV = new FieldDef(7, 1);
            fieldPropagateV1OV = new FieldDef(6, 1);
            fieldPropagateV6UV = new FieldDef(5, 1);
            fieldPropagateV5UV = new FieldDef(4, 1);
            fieldPropagateV4UV = new FieldDef(3, 1);
            fieldPropagateV3UV = new FieldDef(2, 1);
            fieldPropagateV2UV = new FieldDef(1, 1);
            fieldPropagateV1UV = new FieldDef(0, 1);
        }
         
        /// <summary>
        /// 0xFFFF sets all sixteen bits. Unlike the on/off control model, every field here, the
        /// delay code included, lies inside the mask.
        /// </summary>
        public override ulong VerificationMask 
		{
			get
			{
                return 0xFFFF;
			}
		}
		
        /// <summary>
        /// Edited as a radio-button list of the eight eRSTDelay captions. Sort indexes in this
        /// class start at 1.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [DisplayName("rstb_delay (b[15:13])")]
        [SortedProperty(1)]
        public eRSTDelay rstb_delay
        {
            // The enum's numeric value serves as the 3-bit code in both directions, which is why
            // the member order in eRSTDelay must follow the codes.
            get { return fieldRSTDelay.GetValueAsEnum<eRSTDelay>(dataValue); }
            set { fieldRSTDelay.SetValueAsEnum<eRSTDelay>(dataValue, value); }
        }
        
        /// <summary>
        /// The grid label is sv_fault_enable, while code refers to the property as
        /// sv_fault_pulls_fault; both stand for bit 12.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Supervisor Fault pulls FAULTB", "(1'b 0) Supervisor Fault does NOT pull FAULTB")]
        [DisplayName("sv_fault_enable (b[12])")]
        [SortedProperty(2)]
        public Boolean sv_fault_pulls_fault
        {
            get { return fieldSVFaultPullsFault.GetValueAsBool(dataValue); }
            set { fieldSVFaultPullsFault.SetValueAsBool(dataValue, value); }
        }
        /// <summary>
        /// The twelve propagate properties share one pattern. The OV enables run from v6 down to v1
        /// in bits 11 to 6, each with a sort index one above the previous. Set means the fault ANDs
        /// into RSTB; clear means it has no effect.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v6_ov_enable (b[11])")]
        [SortedProperty(3)]
        public Boolean propagate_v6_ov
        {
            get { return fieldPropagateV6OV.GetValueAsBool(dataValue); }
            set { fieldPropagateV6OV.SetValueAsBool(dataValue, value); }
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v5_ov_enable (b[10])")]
        [SortedProperty(4)]
        public Boolean propagate_v5_ov
        {
            get { return fieldPropagateV5OV.GetValueAsBool(dataValue); }
            set { fieldPropagateV5OV.SetValueAsBool(dataValue, value); }
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v4_ov_enable (b[9])")]
        [SortedProperty(5)]
        public Boolean propagate_v4_ov
        {
            get { return fieldPropagateV4OV.GetValueAsBool(dataValue); }
            set { fieldPropagateV4OV.SetValueAsBool(dataValue, value); }
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v3_ov_enable (b[8])")]
        [SortedProperty(6)]
        public Boolean propagate_v3_ov
        {
            get { return fieldPropagateV3OV.GetValueAsBool(dataValue); }
            set { fieldPropagateV3OV.SetValueAsBool(dataValue, value); }
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v2_ov_enable (b[7])")]
        [SortedProperty(7)]
        public Boolean propagate_v2_ov
        {
            get { return fieldPropagateV2OV.GetValueAsBool(dataValue); }
            set { fieldPropagateV2OV.SetValueAsBool(dataValue, value); }
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v1_ov_enable (b[6])")]
        [SortedProperty(8)]
        public Boolean propagate_v1_ov
        {
            get { return fieldPropagateV1OV.GetValueAsBool(dataValue); }
            set { fieldPropagateV1OV.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// The UV enables start here, again from v6 down to v1, now in bits 5 to 0 with sort
        /// indexes 9 to 14.
        /// </summary>
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v6_uv_enable (b[5])")]
        [SortedProperty(9)]
        public Boolean propagate_v6_uv
        {
            get { return fieldPropagateV6UV.GetValueAsBool(dataValue); }
            set { fieldPropagateV6UV.SetValueAsBool(dataValue, value); }
        }

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v5_uv_enable (b[4])")]
        [SortedProperty(10)]
        public Boolean propagate_v5_uv
        {
            get { return fieldPropagateV5UV.GetValueAsBool(dataValue); }
            set { fieldPropagateV5UV.SetValueAsBool(dataValue, value); }
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v4_uv_enable (b[3])")]
        [SortedProperty(11)]
        public Boolean propagate_v4_uv
        {
            get { return fieldPropagateV4UV.GetValueAsBool(dataValue); }
            set { fieldPropagateV4UV.SetValueAsBool(dataValue, value); }
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v3_uv_enable (b[2])")]
        [SortedProperty(12)]
        public Boolean propagate_v3_uv
        {
            get { return fieldPropagateV3UV.GetValueAsBool(dataValue); }
            set { fieldPropagateV3UV.SetValueAsBool(dataValue, value); }
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v2_uv_enable (b[1])")]
        [SortedProperty(13)]
        public Boolean propagate_v2_uv
        {
            get { return fieldPropagateV2UV.GetValueAsBool(dataValue); }
            set { fieldPropagateV2UV.SetValueAsBool(dataValue, value); }
        }
        
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("(1'b 1) Logically ANDs into RSTB output", "(1'b 0) Does not affect RSTB output")]
        [DisplayName("v1_uv_enable (b[0])")]
        [SortedProperty(14)]
        public Boolean propagate_v1_uv
        {
            get { return fieldPropagateV1UV.GetValueAsBool(dataValue); }
            set { fieldPropagateV1UV.SetValueAsBool(dataValue, value); }
        }

        
        /// <summary>
        /// Formats dataValue as a binary string, passing the static field list so the text follows
        /// this register's field boundaries. The list is set by calcFields during construction, so
        /// it is in place once any instance exists.
        /// </summary>
        public override string ValueString
        {
            get
            {
                return SMBusMessageBinary.ConvertU64ToBinaryString(dataValue, _fieldDefs);
            }
        }

        /// <summary>
        /// Orders the fields from the highest bits to the lowest, matching the property sort order.
        /// A new array replaces the shared static on each call.
        /// </summary>
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { 
                fieldRSTDelay,
                fieldSVFaultPullsFault,
                fieldPropagateV6OV,
                fieldPropagateV5OV,
                fieldPropagateV4OV,
                fieldPropagateV3OV,
                fieldPropagateV2OV,
                fieldPropagateV1OV,
                fieldPropagateV6UV,
                fieldPropagateV5UV,
                fieldPropagateV4UV,
                fieldPropagateV3UV,
                fieldPropagateV2UV,
                fieldPropagateV1UV
            };
            return _fieldDefs;
        }
    }
}
