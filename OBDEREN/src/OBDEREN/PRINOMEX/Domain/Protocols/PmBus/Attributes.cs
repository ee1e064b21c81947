/*
 * Defines the attributes that tag PMBus commands or members with metadata, plus a MfrType helper
 * that identifies the chip and its revision. PmbusAttribute is the common base; most subclasses
 * carry no data and act only as markers. Others hold one value each: a manufacturer type, a first
 * revision at which the command is available, or a unit type. MfrType maps a model-number string,
 * or a ChipConfig's model number and silicon revision, to eMfrType. It also turns a Version into
 * one packed byte and switches on that byte to pick a per-part revision enum.
 */
using System;
using System.ComponentModel;

using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Derives from Attribute directly, not from PmbusAttribute, so a lookup by PmbusAttribute will
    /// not return it.
    /// </summary>
    [Serializable]
    public class PmbusDefaultValueAttribute : Attribute
    {
        private ushort _defaultValue;

        public PmbusDefaultValueAttribute(ushort defaultValue)
        {
            _defaultValue = defaultValue;
        }

        public ushort DefaultValue
        {
            get
            {
                return _defaultValue;
            }
        }
    }

    /// <summary>
    /// Base type, so one GetCustomAttributes(typeof(PmbusAttribute)) call also returns every
    /// subclass below.
    /// </summary>
    [Serializable]
    public class PmbusAttribute : Attribute
    {
        public PmbusAttribute()
        {
        }
    }

    [Serializable]
    public class PmBusMomentaryAttribute : PmbusAttribute
    {
        public PmBusMomentaryAttribute()
        {
        }
    }

    [Serializable]
    public class PmBusUserCommandAttribute : PmbusAttribute
    {
        public PmBusUserCommandAttribute()
        {
        }
    }


    [Serializable]
    public class EEPromOnly : PmbusAttribute
    {
        public EEPromOnly()
        {
        }
    }

    [Serializable]
    public class PmBusNoRealCommandAttribute : PmbusAttribute
    {
        public PmBusNoRealCommandAttribute()
        {
        }
    }

    [Serializable]
    public class PmBusDoNotVerifyAttribute : PmbusAttribute
    {
        public PmBusDoNotVerifyAttribute()
        {
        }
    }

    [Serializable]
    public class PmBusHiddenStatusAttribute : PmbusAttribute
    {
        public PmBusHiddenStatusAttribute()
        {
        }
    }

    public class MfrType
    {
        /// <summary>
        /// The Version == comparison checks all four components, and new Version(0,0) has Build and
        /// Revision of -1. So a SiliconRev of 2.0.0 does not match 2.0 and stays Obderen3882.
        /// </summary>
        public static eMfrType GetMfrType(ChipConfig chipConfig)
        {
            eMfrType retVal = GetMfrType(chipConfig.ModelNumber.ToString());
            // Obderen3882 parts at silicon revision 0.0 or 2.0 are treated as the separate
            // Obderen3882Pre type.
            if (retVal == eMfrType.Obderen3882)
            {
                if (chipConfig.SiliconRev == new Version(0,0) || chipConfig.SiliconRev == new Version(2,0))
                {
                    retVal = eMfrType.Obderen3882Pre;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Both sides are upper-cased, so "obderen3882" matches Obderen3882. The loop never breaks,
        /// so if two names differ only by case, the later one in enum order wins. With no match the
        /// result is eMfrType.None, and a null string throws on ToUpper.
        /// </summary>
        public static eMfrType GetMfrType(String strModelNumber)
        {
            eMfrType retVal = eMfrType.None;

            foreach (eMfrType type in Enum.GetValues(typeof(eMfrType)))
            {
                if (type.ToString().ToUpper() == strModelNumber.ToUpper())
                {
                    retVal = type;
                }
            }
            return retVal;
        }

        public static Boolean IsBlockProgrammable(eMfrType type)
        {
            return global::PRINOMEX.ChipInfo.MfrIsBlockProgrammable(type);
        }

        /// <summary>
        /// Example: Version 1.1 packs to 0x11 and returns Obderen2978Rev1_1. Any revision other
        /// than 1.0, 1.1 or 2.0 throws NotImplementedException.
        /// </summary>
        public static eObderen2978Rev GetObderen2978Rev(Version version)
        {
            Byte b =vToByte(version);
            switch (b)
            {
                case 0x10:
                    return eObderen2978Rev.Obderen2978Rev1_0;
                case 0x11:
                    return eObderen2978Rev.Obderen2978Rev1_1;
                case 0x20:
                    return eObderen2978Rev.Obderen2978Rev2_0;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same packing as the 2978 lookup: 1.2 packs to 0x12 and returns Rev1_2. Anything outside
        /// 1.0 to 1.2 throws.
        /// </summary>
        public static eObderen2974Rev GetObderen2974Rev(Version version)
        {
            Byte b = vToByte(version);
            switch (b)
            {
                case 0x10:
                    return eObderen2974Rev.Rev1_0;
                case 0x11:
                    return eObderen2974Rev.Rev1_1;
                case 0x12:
                    return eObderen2974Rev.Rev1_2;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Only 2.0 (0x20) is accepted; every other version throws NotImplementedException.
        /// </summary>
        public static eFenvanixRev GetFenvanixRev(Version version)
        {
            Byte b = vToByte(version);
            if (b == 0x20)
            {
                return eFenvanixRev.FenvanixRev2_0;
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Major goes in the high nibble and Minor in the low one, so 2.0 gives (2&lt;&lt;4)|0 =
        /// 0x20. The result is unique only while both parts are in 0 to 15, because larger values
        /// overlap or are cut off by the byte cast.
        /// </summary>
        static Byte vToByte(Version v)
        {
            return (Byte)((v.Major << 4) | (v.Minor));
        }
    }

    /// <summary>
    /// AllowMultiple lets several of these stack on one target, each naming one manufacturer type.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class PmBusMfrAttribute : PmbusAttribute
    {
        private eMfrType _type;

        public PmBusMfrAttribute(eMfrType type)
        {
            _type = type;
        }

        public eMfrType MfrType
        {
            get { return _type; }
        }

    }

    /// <summary>
    /// The first version that includes this command.
    /// </summary>
    [Serializable]
    public class PmbusMfrObderen2978AvailableAtRevAttribute : PmbusAttribute
    {
        private eObderen2978Rev _availableOnOrAfterRev;

        public PmbusMfrObderen2978AvailableAtRevAttribute(eObderen2978Rev availableOnOrAfterRev)
        {
            this._availableOnOrAfterRev = availableOnOrAfterRev;
        }

        public eObderen2978Rev AvailableOnOrAfterRev
        {
            get { return _availableOnOrAfterRev; }
        }
    }

    /// <summary>
    /// The first version that includes this command.
    /// </summary>
    [Serializable]
    public class PmbusMfrFenvanixAvailableAtRevAttribute : PmbusAttribute
    {
        private readonly eFenvanixRev _availableOnOrAfterRev;

        public PmbusMfrFenvanixAvailableAtRevAttribute(eFenvanixRev availableOnOrAfterRev)
        {
            _availableOnOrAfterRev = availableOnOrAfterRev;
        }

        public eFenvanixRev AvailableOnOrAfterRev
        {
            get { return _availableOnOrAfterRev; }
        }

    }

    [Serializable]
    public class PmBusReadOnlyAttribute : PmbusAttribute
    {
        public PmBusReadOnlyAttribute()
        {
        }
    }

    [Serializable]
    public class PmBusUnitTypeAttribute : PmbusAttribute
    {
        private eUnitType mUnitType;

        public PmBusUnitTypeAttribute(eUnitType unitType)
        {
            mUnitType = unitType;
        }

        public eUnitType UnitType
        {
            get
            {
                return mUnitType;
            }
        }
    }

    [Serializable]
    public class PmBusStatusAttribute : PmbusAttribute
    {
        public PmBusStatusAttribute()
        {
        }
    }

    [Serializable]
    public class PmBusPagedAttribute : PmbusAttribute
    {
        public PmBusPagedAttribute()
        {
        }
    }

}
