/*
 * Describes one command for packing: its PMBus data type, whether it holds a value per page, an
 * optional name and a user-accessibility flag. The name-less constructor leaves the name null, so
 * derived types such as ExtendedCommandInfo override Name to fall back to the command code.
 * DataType and Paged stay settable after construction.
 */
using Linear.common.mh.LabInterfaces;

namespace Linear.Common.ObderenPackingLibrary
{
    public abstract class CommandInfoBase
    {
        protected bool _isUserAccessible = true;
        private readonly string _name;
        private PMBusDataType _dataType;
        private bool _paged;

        protected CommandInfoBase(PMBusDataType dataType, bool paged)
        {
            _dataType = dataType;
            _paged = paged;
        }

        protected CommandInfoBase(PMBusDataType dataType, string name, bool paged)
        {
            _dataType = dataType;
            _name = name;
            _paged = paged;
        }

        /// <summary>
        /// Returns null when the name-less constructor was used.
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
        }

        public PMBusDataType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        /// <summary>
        /// _isUserAccessible starts true here, so it stays true unless a derived type clears it,
        /// and Hidden is then true.
        /// </summary>
        public bool Hidden
        {
            get { return !_isUserAccessible; }
        }

        public bool Paged
        {
            get { return _paged; }
            set { _paged = value; }
        }
    }
}
