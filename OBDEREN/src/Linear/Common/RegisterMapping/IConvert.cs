/*
 * Declares a two-way conversion between a field's friendly value type and a raw ushort value.
 */
namespace Linear.Common.RegisterMapping
{
  public interface IConvert<FieldValueType>
  {
    ushort ConvertFriendlyToUShort(FieldValueType friendlyValue);
    FieldValueType ConvertUShortToFriendly(ushort value);
  }
}
