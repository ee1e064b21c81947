/*
 * Abstract register model that adds no members of its own and passes the name, field-value pair
 * and field definitions straight to RegisterModelBase.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public abstract class ConvertibleRegisterModelBase : RegisterModelBase
    {
        public ConvertibleRegisterModelBase( string name, FieldValuePair fvp, FieldDef[] fieldDefs )
            : base( name, fvp, fieldDefs )
        {
        }
    }
}
