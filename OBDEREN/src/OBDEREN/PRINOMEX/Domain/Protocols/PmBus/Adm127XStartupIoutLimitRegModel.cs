/*
 * Models a 16-bit startup current-limit register, using RegisterModelBase and
 * HexFieldsRegConverter rather than the byte variants. The static constructor marks bits 15 to 4
 * as reserved and bits 3 to 0 as a limit code. The single property exposes that code through the
 * eStartupLimit enum via the inherited dataValue, so the grid shows a list of fractions of ISTART.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Adm127XStartupIoutLimitRegModel : RegisterModelBase
    {
        public Adm127XStartupIoutLimitRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _FieldDefs;
        private static FieldDef fldReserved;
        private static FieldDef fldStartupLimit;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // The reserved field is included so that, together with the limit field, the array
            // describes all 16 bits.
            _FieldDefs = new FieldDef[] { fldReserved, fldStartupLimit };
            return _FieldDefs;
        }

        [SortedProperty(3)]
        [PropertyFeel("list")]
        public eStartupLimit STRT_UP_IOUT_LIM
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return fldStartupLimit.GetValueAsEnum<eStartupLimit>(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)] set { fldStartupLimit.SetValueAsEnum<eStartupLimit>(dataValue, value); }
        }

        #region eStartupLimit
        /// <summary>
        /// Members take the default values 0 to 15, matching the 4-bit codes in their display
        /// strings, so member value n means (n+1)/16 of ISTART. Example: code 0111 is 7, which maps
        /// to m8, shown as 8/16 x ISTART.
        /// </summary>
        public enum eStartupLimit
        {
            [PropertyValueDisplayedAs("(4'b 0000) 1/16 x ISTART = Current limit during startup")]
            m1,
            [PropertyValueDisplayedAs("(4'b 0001) 2/16 x ISTART = Current limit during startup")]
            m2,
            [PropertyValueDisplayedAs("(4'b 0010) 3/16 x ISTART = Current limit during startup")]
            m3,
            [PropertyValueDisplayedAs("(4'b 0011) 4/16 x ISTART = Current limit during startup")]
            m4,
            [PropertyValueDisplayedAs("(4'b 0100) 5/16 x ISTART = Current limit during startup")]
            m5,
            [PropertyValueDisplayedAs("(4'b 0101) 6/16 x ISTART = Current limit during startup")]
            m6,
            [PropertyValueDisplayedAs("(4'b 0110) 7/16 x ISTART = Current limit during startup")]
            m7,
            [PropertyValueDisplayedAs("(4'b 0111) 8/16 x ISTART = Current limit during startup")]
            m8,
            [PropertyValueDisplayedAs("(4'b 1000) 9/16 x ISTART = Current limit during startup")]
            m9,
            [PropertyValueDisplayedAs("(4'b 1001) 10/16 x ISTART = Current limit during startup")]
            m10,
            [PropertyValueDisplayedAs("(4'b 1010) 11/16 x ISTART = Current limit during startup")]
            m11,
            [PropertyValueDisplayedAs("(4'b 1011) 12/16 x ISTART = Current limit during startup")]
            m12,
            [PropertyValueDisplayedAs("(4'b 1100) 13/16 x ISTART = Current limit during startup")]
            m13,
            [PropertyValueDisplayedAs("(4'b 1101) 14/16 x ISTART = Current limit during startup")]
            m14,
            [PropertyValueDisplayedAs("(4'b 1110) 15/16 x ISTART = Current limit during startup")]
            m15,
            /// <summary>
            /// Value 15 (code 1111) is the highest member and means the full ISTART with no
            /// fraction.
            /// </summary>
            [PropertyValueDisplayedAs("(4'b 1111) ISTART = Current limit during startup")]
            m16
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Adm127XStartupIoutLimitRegModel()
        {
            // Read as (highest bit, width): 15 with width 12 covers bits 15 to 4, and 3 with width
            // 4 covers bits 3 to 0.
            fldReserved = new FieldDef(15, 12);
            fldStartupLimit = new FieldDef(3, 4);
        }
    }
}
