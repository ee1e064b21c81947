/*
 * Delegates both operations to BitFieldDefinition: AnyChange compares the field values read from
 * two 16-bit words, and MaskValue lets the field combine the two words.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class BitMasker
    {
        public static bool AnyChange(ushort initialValue, ushort proposedValue, BitFieldDefinition field)
        {
            return field.GetFieldValue(initialValue) != field.GetFieldValue(proposedValue);
        }

        public static ushort MaskValue(ushort initialValue, ushort proposedValue, BitFieldDefinition field)
        {
            return field.MaskFieldValue(initialValue, proposedValue);
        }
    }
}
