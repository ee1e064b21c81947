using System;
using System.ComponentModel;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Base of the objects the property grid edits in place of a bare PmBusDataValue: each wrapper hands out
    /// the data value it shows, and knows the FieldValuePair (and so the page) it belongs to.
    /// </summary>
    [Serializable]
    public abstract class PmbusDataValueWrapperBase
    {
        [NonSerialized]
        private FieldValuePair _fieldValuePair;

        protected abstract PmBusDataValue mGetPmbusDataValue();

        [Browsable(false)]
        public PmBusDataValue PmBusDataValue
        {
            get { return mGetPmbusDataValue(); }
        }

        [Browsable(false)]
        public FieldValuePair FieldValuePair
        {
            get { return _fieldValuePair; }
        }

        [Browsable(false)]
        public IPageRef PageRef
        {
            get { return _fieldValuePair == null ? null : _fieldValuePair.WorkingModes.PageRef; }
        }

        public void SetFieldValuePair(FieldValuePair fieldValuePair)
        {
            _fieldValuePair = fieldValuePair;
        }
    }
}
