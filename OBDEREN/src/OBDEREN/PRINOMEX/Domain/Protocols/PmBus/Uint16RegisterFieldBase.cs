/*
 * Exposes one bit field of a FieldValuePair's current data value as a ushort property. Each get or
 * set goes straight through the FieldDef to CurrentValue, so nothing is cached here.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Uint16RegisterFieldBase
    {
        #region Private Members

        private FieldValuePair _fvp;

        private FieldDef _fieldDef;

        #endregion

        public Uint16RegisterFieldBase(FieldValuePair fvp, FieldDef def)
        {
            _fieldDef = def;
            _fvp = fvp;
        }

        public ushort Value
        {
            get { return _fieldDef.GetValue(_fvp.CurrentValue); }
            set { _fieldDef.SetValue(_fvp.CurrentValue, System.Convert.ToUInt16(value)); }
        }
    }
}
