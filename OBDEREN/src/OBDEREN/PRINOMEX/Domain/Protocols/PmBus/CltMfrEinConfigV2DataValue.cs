/*
 * Exposes one flag of the configuration byte as the HD_MODE checkbox, and serves as the base for
 * the version 1 type, which adds the gain field.
 */
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.Serialization;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]    
    public class CltMfrEinConfigV2DataValue : CltMfrEinConfigDataValue, ISerializable 
    {
        public CltMfrEinConfigV2DataValue(IDevicePage devicePage, PmBusDataValue dv) : base (devicePage, dv)
        {
         
        }


        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x1 (HD Mode)", "0x0 (SD Mode)")]
        [SortedProperty(1)]
        public bool HD_MODE
        {
            // Mask 4 means bit 2 (0x04) of the byte; true is shown as HD mode, false as SD mode.
            get { return mGetBit(4); }
            set { mSetBit(4, (byte)(value? 1 : 0)); }
        }

        public override string ToString()
        {

            if (HD_MODE == false)
                return "0x0 (SD Mode)";


            return "0x1 (HD Mode)";


        }

    }
}
