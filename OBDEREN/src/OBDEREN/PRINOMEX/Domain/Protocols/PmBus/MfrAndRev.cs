using System;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A part type with its revision (null when the part has only one). Used as a key, e.g. of
    /// CustomCommandRegistry, so two instances with the same type and revision are equal.
    /// </summary>
    [Serializable]
    public class MfrAndRev : IMfrAndRev, IEquatable<MfrAndRev>
    {
        private readonly eMfrType _mfrType;
        private readonly object _revData;

        public MfrAndRev(eMfrType mfrType)
            : this(mfrType, null)
        {
        }

        public MfrAndRev(eMfrType mfrType, object revData)
        {
            _mfrType = mfrType;
            _revData = revData;
        }

        public eMfrType MfrType
        {
            get { return _mfrType; }
        }

        public object RevData
        {
            get { return _revData; }
        }

        public bool Is2971Flavor
        {
            get { return global::PRINOMEX.ChipInfo.MfrIs2971Flavor(_mfrType); }
        }

        public bool IsDerivedFromObderen2972
        {
            get { return global::PRINOMEX.ChipInfo.MfrIsDerivedFrom2972(_mfrType); }
        }

        public bool Equals(MfrAndRev other)
        {
            if (ReferenceEquals(other, null)) return false;
            return _mfrType == other._mfrType && Equals(_revData, other._revData);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as MfrAndRev);
        }

        public override int GetHashCode()
        {
            return ((int)_mfrType * 397) ^ (_revData == null ? 0 : _revData.GetHashCode());
        }

        public override string ToString()
        {
            return _revData == null ? _mfrType.ToString() : _mfrType + " " + _revData;
        }
    }
}
