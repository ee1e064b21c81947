namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;

    /// <summary>
    /// Base for registers shown as flags of one enum. The single field spans the full 16 bits,
    /// 15..0.
    /// </summary>
    public class EnumFlagsRegModelBase : RegisterModelBase
    {
        private static FieldDef _fieldAll;

        static EnumFlagsRegModelBase()
        {
            // A width of 16 from bit 15 gives the whole word to the flags converter without
            // splitting it.
            _fieldAll = new FieldDef(15, 16);
        }

        public EnumFlagsRegModelBase(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, new FieldDef[] { _fieldAll })
        {
        }
    }

    /// <summary>
    /// The type converter decides how the grid shows the value, using the eMfrCommonObderen4286
    /// flag set. The class itself adds nothing beyond the constructor.
    /// </summary>
    [TypeConverter(typeof(RegModelEnumFlagsConverter<MfrCommonObderen4286.eMfrCommonObderen4286>))]
    public class Obderen4286MfrCommonRegModel : EnumFlagsRegModelBase
    {
        public Obderen4286MfrCommonRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }

    /// <summary>
    /// Same pattern as the common register, but decoded with the eMfrPadsObderen4286 flags.
    /// </summary>
    [TypeConverter(typeof(RegModelEnumFlagsConverter<MfrPadsLiveObderen4286.eMfrPadsObderen4286>))]
    public class Obderen4286MfrPadsLiveStatusRegModel : EnumFlagsRegModelBase
    {
        public Obderen4286MfrPadsLiveStatusRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }

    /// <summary>
    /// STATUS_WORD and the STATUS_* registers below reuse Obderen4286MfrNyiRegModel unchanged.
    /// They differ only by type, which keeps each register bound to its own class.
    /// </summary>
    public class Obderen4286StatusWordRegModel : Obderen4286MfrNyiRegModel
    {
        public Obderen4286StatusWordRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }

    public class Obderen4286StatusVoutRegModel : Obderen4286MfrNyiRegModel
    {
        public Obderen4286StatusVoutRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }

    public class Obderen4286StatusIoutRegModel : Obderen4286MfrNyiRegModel
    {
        public Obderen4286StatusIoutRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }

    public class Obderen4286StatusInputRegModel : Obderen4286MfrNyiRegModel
    {
        public Obderen4286StatusInputRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }

    public class Obderen4286WStatusTemperatureRegModel : Obderen4286MfrNyiRegModel
    {
        public Obderen4286WStatusTemperatureRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }

    public class Obderen4286WStatusCmlRegModel : Obderen4286MfrNyiRegModel
    {
        public Obderen4286WStatusCmlRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }
    }
}
