/*
 * Presents a tick-counter register in the property grid as a single read-only value with no
 * editable fields, because calcFields hands the base class an empty array. TICK_COUNTER is
 * computed again on every read from the stored pair by the tick-counter converter, and ValueString
 * is always empty.
 */
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4282TickCounterRegModel : RegisterModelBase
    {
        /// <summary>
        /// When fvp is null, the base receives a null name instead of dereferencing PmbusCommand.
        /// calcFields must be static because it runs inside the base constructor call, before the
        /// instance exists.
        /// </summary>
        public Obderen4282TickCounterRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }


        /// <summary>
        /// calcFields replaces this on every construction.
        /// </summary>
        static FieldDef[] _fieldDefs = null;

        [SortedProperty(2)]
        [PropertyDisable]
        public Double TICK_COUNTER
        {
            get
            {
                return CltObderen4282TickCounterConverter.GetTickCount(_fvp);
            }
        }

        public override string ValueString
        {
            get
            {
                // An empty format string yields an empty summary.
                return String.Format("");
            }
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[]
            {
            };
            return _fieldDefs;
        }
    }

}
