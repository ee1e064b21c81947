/*
 * Models MFR_COMMON as a flags value in EnumFlagsRegModelBase, with the TypeConverter attribute
 * naming MfrCommon.eMfrCommon as the flags enum for its grid converter.
 */
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_COMMON register
    /// </summary>
    [TypeConverter(typeof(RegModelEnumFlagsConverter<MfrCommon.eMfrCommon>))]
    public class MfrCommonRegModel : EnumFlagsRegModelBase
    {
        #region constructors
        public MfrCommonRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
        #endregion constructors
    }
}
