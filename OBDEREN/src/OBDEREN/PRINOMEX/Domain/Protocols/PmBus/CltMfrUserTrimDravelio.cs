/*
 * Exposes three 3-bit speed fields of the MFR_USER_TRIM_DRAVELIO word as integer properties for a
 * SmartPropertyGrid, reading and writing them through the getField and setField helpers of
 * WordDataValueBase. Each setter consults chkPassword before changing the cached word.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region
    public class CltMfrUserTrimDravelio
    {
        /// <summary>
        /// Concrete class to be used by the UI
        /// </summary>
        [Serializable]
        public class DataValue : WordDataValueBase,  ISerializable
        {
            /// <summary>
            /// Stores mapping of OBDEREN_Field bit positions
            /// </summary>
            private CltPmbusCommand mCommand;
            /// <summary>
            /// Width 3 matches the 0 to 7 range that the validators put on the three speed
            /// properties.
            /// </summary>
            private static readonly FieldDef mVCLKspeed = new FieldDef(2, 3);
            private static readonly FieldDef mVDIOspeed = new FieldDef(5, 3);
            private static readonly FieldDef mVALERTspeed = new FieldDef(8, 3);
            private static readonly FieldDef mReserved = new FieldDef(15, 7);
            
            /// <summary>
            /// Data Value Constructor
            /// </summary>
            /// <param name="devicePage">The parent device page</param>
            /// <param name="dv">Actual dataValue parsed from PMBus</param>
            public DataValue(IDevicePage devicePage, PmBusDataValue dv)
                : base(devicePage, dv)
            {
                mCommand = CltPmbusCommand.MFR_USER_TRIM_DRAVELIO;
            }

            #region Smart Property Grid Interface
            /// <summary>
            /// Always returns true, so each setter below writes its value.
            /// </summary>
            private bool chkPassword()
            {
                return true;
            }
            /// <summary>
            /// The 0 to 7 validator keeps input within what a 3-bit field holds before the setter
            /// casts it to byte; a value such as 9 would not fit three bits.
            /// </summary>
            [SortedProperty(1)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0, 7)]
            public int VCLK_SPEED
            {
                get { return getField(mVCLKspeed); }
                set
                {
                    if (chkPassword())  // check if password is unlocked.
                        setField(mVCLKspeed, (byte)value);
                }
            }
            [SortedProperty(2)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0, 7)]
            public int VDIO_SPEED
            {
                get { return getField(mVDIOspeed); }
                set
                {
                    // Unlike the other two setters, a failed check writes the current field value
                    // back, so setField still runs but the field keeps its value.
                    int newvalue = value;
                    if (!chkPassword())
                        newvalue = getField(mVDIOspeed);
                    setField(mVDIOspeed, (byte)newvalue);
                }
            }
            [SortedProperty(3)]
            [PropertyValidator(typeof(PropertyValidatorMinMax), 0, 7)]
            public int VALERT_SPEED
            {
                get { return getField(mVALERTspeed); }
                set
                {
                    if (chkPassword())  // check if password is unlocked.
                        setField(mVALERTspeed, (byte)value);
                }
            }
            #endregion
        }
    }
    #endregion
}
