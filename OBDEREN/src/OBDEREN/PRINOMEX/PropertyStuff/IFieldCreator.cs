/*
 * Builds a PropertyDescriptor for one numbered and named bit of a field. It uses the descriptor
 * context and a BoolColorDef, and exposes the EnumType it works with.
 */
using System;
using System.ComponentModel;


namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public interface IFieldCreator
    {
        Type EnumType { get; } 

        PropertyDescriptor CreateSingleBitFieldDescriptor(int bitNum, string bitName, ITypeDescriptorContext context, BoolColorDef colorDef);
           
    }
}
