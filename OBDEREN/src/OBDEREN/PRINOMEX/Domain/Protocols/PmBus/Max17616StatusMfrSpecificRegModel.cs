/*
 * Register model whose type converter is RegModelEnumFlagsConverter over
 * Max17616StatusMfrSpecific.eStatusFlags. The constructor only forwards fvp to
 * EnumFlagsRegModelBase.
 */
using System.Drawing.Design;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(RegModelEnumFlagsConverter<Max17616StatusMfrSpecific.eStatusFlags>))]
    public class Max17616StatusMfrSpecificRegModel : EnumFlagsRegModelBase
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Max17616StatusMfrSpecificRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }
}
