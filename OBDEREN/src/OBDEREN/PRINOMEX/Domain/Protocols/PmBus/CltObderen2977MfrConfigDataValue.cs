/*
 * Adapts the CltObderen2978MfrConfigDataValue view for a part where the bits the base calls
 * RESERVED14 and RESERVED15 have meaning. The class-level PropertyHide attributes remove the
 * base's reserved entries from the grid. Two checkbox properties expose those same bits under new
 * names. All reads and writes go through the base class's mGetBit/mSetBit and its flag enum, so
 * the held word and device access stay with the base.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.Serialization;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltObderen2978MfrConfigDataValue;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    [PropertyHide("RESERVED14")]
    [PropertyHide("RESERVED15")]
    public class CltObderen2977MfrConfigDataValue : CltObderen2978MfrConfigDataValue
    {
        public CltObderen2977MfrConfigDataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv)
        { }

        protected  CltObderen2977MfrConfigDataValue(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}

        /// <summary>
        /// Backed by the base mask RESERVED15, and SortedProperty(1) puts it first in the grid.
        /// True passes 0x01 to mSetBit and false passes 0x00.
        /// </summary>
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool TrackingSlave
        {
            get
            {
                return mGetBit(eObderen2978MfrConfigBit.RESERVED15);
            }
            set
            {
                mSetBit(eObderen2978MfrConfigBit.RESERVED15, value == true ? (UInt16)0x01 : (UInt16)0x00);
            }
        }

        /// <summary>
        /// Backed by the base mask RESERVED14 and listed second, taking the place of the hidden
        /// reserved entry.
        /// </summary>
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool SequenceOffOnFault
        {
            get
            {
                return mGetBit(eObderen2978MfrConfigBit.RESERVED14);
            }
            set
            {
                mSetBit(eObderen2978MfrConfigBit.RESERVED14, value == true ? (UInt16)0x01 : (UInt16)0x00);
            }
        }

    }
}
