/*
 * Shows one PMBus byte as a phase angle in degrees for the property grid, stored as a count of
 * 15-degree steps through the field helpers of ByteDataValueBase.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;
using System.IO.Ports;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.PropertyStuff;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [global::System.Serializable()]
    public class CltMfrPwmPhaseLt717xDataValue : ByteDataValueBase, System.Runtime.Serialization.ISerializable
    {
        #region FIELDS
        /// <summary>
        /// An 8-bit field, as wide as the byte, holding the step count.
        /// </summary>
        private static readonly FieldDef _fieldPhase = new FieldDef(7, 8);

        #endregion

        #region CTORS
        public CltMfrPwmPhaseLt717xDataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv)
        {


        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// The 0 to 345 limit matches raw steps 0 to 23. The setter truncates: writing 100 stores
        /// 100 / 15 = 6, which reads back as 90.
        /// </summary>
        [PropertyValidator(typeof(PropertyValidatorMinMax), 0, 345)]
        [PmBusUnitType(eUnitType.Degrees)]
        [SortedProperty(1)]
        public int PHASE
        {
            get { return mGetField(_fieldPhase) * 15; }
            set { mSetField(_fieldPhase, (byte)(value / 15)); }
        }

        #endregion
        #region ToString stuff

        /// <summary>
        /// Returns only the phase in degrees as text, for example "90".
        /// </summary>
        public override string ToString()
        {
            List<string> l = new List<string>();
            StringBuilder resultString = new StringBuilder();

            //Get state of bits
            l.Add(PHASE.ToString());


            return String.Join(",", l.ToArray());
        }

        #endregion
    }
}
