/*
 * Models the snapshot-control register as a request flag, a read-only done flag, a GPI trigger
 * flag and a snapshot source selector. Each writable property first reads its current value from
 * dataValue. Only when the new value differs does it ask isWritable, which looks up MFR_ADC_CONFIG
 * on the same page and refuses the write while that register's top bit is set. A refused write
 * leaves dataValue unchanged and raises an error dialog at most once every two seconds per
 * instance.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Design;
using LorveRia.Plugin;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrSsControlRegModel : RegisterModelLongFieldsBase
    {
        public Obderen4286MfrSsControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Values are explicit, 0 to 5, matching the binary codes in the labels; codes 6 and 7 have
        /// no member.
        /// </summary>
        public enum eSnapshotSelect
        {
            [PropertyValueDisplayedAs("(3'b 000) VOUT or VIN")]
            VinOrVout = 0,
            [PropertyValueDisplayedAs("(3'b 001) ADIN1")]
            Adin1 = 1,
            [PropertyValueDisplayedAs("(3'b 010) ADIN2")]
            Adin2 = 2,
            [PropertyValueDisplayedAs("(3'b 011) VDS")]
            Vds = 3,
            [PropertyValueDisplayedAs("(3'b 100) CH1_IOUT")]
            Ch1Iout = 4,
            [PropertyValueDisplayedAs("(3'b 101) CH2_IOUT")]
            Ch2Iout = 5,
        }

        private static FieldDefLong[] _FieldDefLongs = null;

        private static FieldDefLong fieldReqAdcSs = new FieldDefLong(7, 1);
        private static FieldDefLong fieldSsDone = new FieldDefLong(6, 1);
        private static FieldDefLong fieldGpiSsEn = new FieldDefLong(5, 1);
        /// <summary>
        /// All four definitions go into the field list from calcFields, including fieldSsDone, even
        /// though SS_DONE has no setter.
        /// </summary>
        private static FieldDefLong fieldSnapshotSelect = new FieldDefLong(2, 3);

        /// <summary>
        /// Starts at DateTime.MinValue, so the first refusal always shows the dialog; later
        /// refusals are silent until more than two seconds have passed.
        /// </summary>
        private DateTime lastErrorMessage;

        /// <summary>
        /// Depends on MFR_ADC_CONFIG. If no value for it is found on the page, writes are allowed.
        /// If its byte has bit 7 set, for example 0x83 &amp; 0x80 == 0x80, every write is rejected.
        /// </summary>
        private bool isWritable()
        {
            var a = (_fvp.WorkingModes as PagePropertyBag).GetFieldValue(CltPmbusCommand.MFR_ADC_CONFIG.Name);
            if (a != null && (a.CurrentValue.ByteValue & 0x80) == 0x80)
            {
                // Throttles the dialog so that repeated set attempts from the grid within two
                // seconds produce only one message.
                if ((DateTime.Now - lastErrorMessage).TotalSeconds > 2)
                {
                    lastErrorMessage = DateTime.Now;
                    System.Windows.Forms.MessageBox.Show("Command is NOT writable while MFR_ADC_CONFIG:CTRL_MODE is in AUTOMATIC mode – set MFR_ADC_CONFIG:CTRL_MODE to MANUAL mode to write this register's value.",
                        "MFR_ADC_CONFIG:CTRL_MODE in AUTOMATIC mode",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    lastErrorMessage = DateTime.Now;
                }
                return false;
            }
            return true;
        }

        [PropertyFeel("checkbox")]
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Request ADC Snapshot", "(1'b 0) No Action Requested")]
        public bool REQ_ADC_SS
        {
            get { return fieldReqAdcSs.GetValueAsBool(this.dataValue); }
            set
            {
                // Comparing first means that setting the current value again never calls
                // isWritable and so never shows the dialog.
                if (REQ_ADC_SS != value)
                {
                    if (isWritable())
                    {
                        fieldReqAdcSs.SetValueAsBool(this.dataValue, value);
                    }
                }
            }
        }

        /// <summary>
        /// Having no setter and carrying PropertyDisable keep this flag display-only in the grid.
        /// </summary>
        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Snapshot complete", "(1'b 0) Snapshot not complete")]
        public bool SS_DONE
        {
            get { return fieldSsDone.GetValueAsBool(this.dataValue); }
        }

        [PropertyFeel("checkbox")]
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Snapshot on rising edge of GPI", "(1'b 0) No Snapshot Action on GPI")]
        public bool GPI_SS_EN
        {
            get { return fieldGpiSsEn.GetValueAsBool(this.dataValue); }
            set
            {
                if (GPI_SS_EN != value)
                {
                    if (isWritable())
                    {
                        fieldGpiSsEn.SetValueAsBool(this.dataValue, value);
                    }
                }
            }
        }

        [PropertyFeel("radiobutton")]
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eSnapshotSelect SNAPSHOT_SELECT
        {
            get { return fieldSnapshotSelect.GetValueAsEnum<eSnapshotSelect>(this.dataValue); }
            set
            {
                if (SNAPSHOT_SELECT != value)
                {
                    if (isWritable())
                    {
                        fieldSnapshotSelect.SetValueAsEnum<eSnapshotSelect>(this.dataValue, value);
                    }
                }
            }
        }

        public override string ValueString
        {
            get
            {
                return string.Format("{0}", Fields);
            }
        }

        private static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[]
            {fieldReqAdcSs, 
            fieldSsDone, 
            fieldGpiSsEn, 
            fieldSnapshotSelect
        };
            return _FieldDefLongs;
        }
    }
}
