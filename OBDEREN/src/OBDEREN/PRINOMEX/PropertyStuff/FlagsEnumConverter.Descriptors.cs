using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    // Constructors of the flag row descriptors: each row is a bool named after its flag or bit.
    public partial class FlagsEnumConverter
    {
        protected partial class EnumFieldDescriptor
        {
            // The component is a value of the flags enum type, so ComponentType is that enum.
            public EnumFieldDescriptor(Type enumType, string flagName, ITypeDescriptorContext context)
                : base(enumType, flagName, typeof(bool))
            {
                fContext = context;
            }
        }
    }

    public partial class OnOffConfigFlagsConverter<T>
    {
        protected partial class SingleBitFieldDescriptor
        {
            // The component is the register's PmBusDataValue; the row reads and writes bit bitNum.
            public SingleBitFieldDescriptor(int bitNum, string bitName, ITypeDescriptorContext context, BoolColorDef colorDef)
                : base(typeof(PmBusDataValue), bitName, typeof(bool))
            {
                _bitNumber = bitNum;
                fContext = context;
                _boolColorDef = colorDef;
            }
        }
    }
}
