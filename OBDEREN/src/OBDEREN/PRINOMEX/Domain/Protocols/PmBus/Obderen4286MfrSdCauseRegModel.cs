/*
 * Presents one manufacturer register that holds a shutdown-cause code as a single enum property in
 * the property grid. The constructor gives the base class the command name and the field list from
 * calcFields. HS_SHUTDOWN_CAUSE reads and writes its field in the inherited dataValue, and
 * ToString shows that enum's display label.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Design;
using LorveRia.Plugin;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsByteRegConverter))]
    public class Obderen4286MfrSdCauseRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp is allowed: the name passed to the base is then null instead of being read
        /// from fvp.PmbusCommand.
        /// </summary>
        public Obderen4286MfrSdCauseRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Members have no explicit values, so they are numbered 0 to 15 in declaration order,
        /// which keeps each one matched to the hex code in its label; inserting or reordering
        /// members would shift every later code.
        /// </summary>
        public enum eHsShutdownCause
        {
            [PropertyValueDisplayedAs("(0x00) None")]
            None,
            [PropertyValueDisplayedAs("(0x01) OPERATION command")]
            OperationCommand,
            [PropertyValueDisplayedAs("(0x02) EN/EN# pin")]
            EnPin,
            [PropertyValueDisplayedAs("(0x03) REBOOT or restart")]
            RebootOrRestart,
            [PropertyValueDisplayedAs("(0x04) INTVCC_UVLO")]
            IntVccUvlo,
            [PropertyValueDisplayedAs("(0x05) TSD (thermal shutdown)")]
            Tsd,
            [PropertyValueDisplayedAs("(0x06) VDD_UVLO")]
            VddUvlo,
            [PropertyValueDisplayedAs("(0x07) OT_FAULT")]
            OtFault,
            [PropertyValueDisplayedAs("(0x08) IOUT_OC_FAULT")]
            IoutOcFault,
            [PropertyValueDisplayedAs("(0x09) PIN_OP2_FAULT")]
            PinOp2Fault,
            [PropertyValueDisplayedAs("(0x0A) PIN_OP1_FAULT")]
            PinOp1Fault,
            [PropertyValueDisplayedAs("(0x0B) FET_BAD_FAULT")]
            FetBadFault,
            [PropertyValueDisplayedAs("(0x0C) VIN_UV_FAULT")]
            VinUvFault,
            [PropertyValueDisplayedAs("(0x0D) VIN_OV_FAULT")]
            VinOvFault,
            [PropertyValueDisplayedAs("(0x0E) PGI_FAULT")]
            PgiFault,
            [PropertyValueDisplayedAs("(0x0F) COMM_FAULT")]
            CommFault
        }

        private static FieldDefLong[] _FieldDefLongs = null;

        /// <summary>
        /// Static and shared by every instance; this same object goes into the field list, so the
        /// property and the base class address one field definition.
        /// </summary>
        private static FieldDefLong fieldHsShutdownCause = new FieldDefLong(3, 4);

        [SortedProperty(4)]
        public eHsShutdownCause HS_SHUTDOWN_CAUSE
        {
            get { return fieldHsShutdownCause.GetValueAsEnum<eHsShutdownCause>(this.dataValue); }
            set { fieldHsShutdownCause.SetValueAsEnum<eHsShutdownCause>(this.dataValue, value); }
        }

        /// <summary>
        /// Returns the label text; for example, a stored code of 5 gives "(0x05) TSD (thermal
        /// shutdown)".
        /// </summary>
        public override string ToString()
        {
            return EnumHelper.GetDisplayValue(HS_SHUTDOWN_CAUSE);
        }

        /// <summary>
        /// Runs inside the constructor's base-call arguments, so it must be static; each
        /// construction builds a new one-element array and overwrites _FieldDefLongs with it.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[]
            {fieldHsShutdownCause
        };
            return _FieldDefLongs;
        }
    }
}
