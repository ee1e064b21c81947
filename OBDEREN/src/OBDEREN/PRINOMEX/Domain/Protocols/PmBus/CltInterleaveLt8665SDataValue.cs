/*
 * Presents one word-sized PMBus value as three bit fields for editing in a property grid: group
 * id, number in group and interleave order. Each field is read and written through the base
 * class's getField and setField, using the static FieldDef layouts. Writing NUMBER_IN_GROUP
 * re-checks the stored interleave order against the values InterleaveOrderDisplayPairs lists for
 * that group size. If the stored order is no longer listed, it is reset to 0, so the two fields
 * stay consistent after each group-size edit.
 */
using System;
using Linear.Common.PmbusNumLib;
using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltInterleaveLt8665SDataValue : WordDataValueBase
    {
        private static readonly FieldDef _groupIdNumber;
        private static readonly FieldDef _numberInGroup;
        private static readonly FieldDef _interleaveOrder;

        public CltInterleaveLt8665SDataValue(IDevicePage devicePage, PmBusDataValue dv) : base(devicePage, dv)
        {

        }

        [SortedProperty(1)]
        public ushort GROUP_ID_NUMBER
        {
            get
            {
                return getField(_groupIdNumber);
            }
            set
            {
                setField(_groupIdNumber, value);
            }
        }

        [SortedProperty(2)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true, new object[] { eNumberInGroup.e1, "1", eNumberInGroup.e2, "2", eNumberInGroup.e3, "3", eNumberInGroup.e4, "4", eNumberInGroup.e6, "6", eNumberInGroup.e8, "8" })]
        public eNumberInGroup NUMBER_IN_GROUP
        {
            get
            {
                return (eNumberInGroup)getField(_numberInGroup);
            }
            set
            {
                // The enum's numeric value is the group size itself, so e6 writes 6, which fits
                // the four-bit field. The write must come before FixInterleaveOrderValue, because
                // that method reads NUMBER_IN_GROUP back from the field to decide which orders are
                // valid.
                setField(_numberInGroup, (ushort)(int)value);
                FixInterleaveOrderValue();
            }
        }

        [SortedProperty(3)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public ushort INTERLEAVE_ORDER
        {
            get
            {
                return getField(_interleaveOrder);
            }
            set
            {
                setField(_interleaveOrder, value);
            }
        }

        /// <summary>
        /// Returns a flat array that alternates a value with its display text, so even indexes hold
        /// values and odd indexes hold labels. A group size outside the six enum members leaves the
        /// result null. Values are boxed as ushort because getValidInerleaveOrderValues unboxes
        /// them with a (ushort) cast, and unboxing a boxed int that way throws
        /// InvalidCastException.
        /// </summary>
        public static object[] InterleaveOrderDisplayPairs(eNumberInGroup numberInGroup)
        {
            System.Object[] retObject = null;
            switch (numberInGroup)
            {
                case eNumberInGroup.e1:
                    retObject = new object[] { (ushort)0, "0 (No interleaving)" };
                    break;
                case eNumberInGroup.e2:
                    retObject = new object[] { (ushort)0, "0" };
                    break;
                case eNumberInGroup.e3:
                    retObject = new object[] { (ushort)0, "0 (No interleaving)", (ushort)2, "2 (Phase 0: CHx, Phase 1: CHz, Phase 2:CHy)" };
                    break;
                case eNumberInGroup.e4:
                    retObject = new object[] { (ushort)0, "0 (No interleaving)", (ushort)1, "1 (Phase 0: CHx, Phase 1: CHz, Phase 2:CHy, Phase 3: CHw)" };
                    break;
                case eNumberInGroup.e6:
                    retObject = new object[] { (ushort)0, "0", (ushort)1, "1", (ushort)2, "2" };
                    break;
                case eNumberInGroup.e8:
                    retObject = new object[] { (ushort)0, "0", (ushort)1, "1", (ushort)2, "2", (ushort)3, "3" };
                    break;
            }
            return retObject;
        }
        /// <summary>
        /// Return collection of i_interleave[1:0] values that are valid for the specified number_in_group
        /// </summary>
        /// <param name="numberInGroup">numberInGroup constraint value</param>
        /// <returns>valid collection of i_interleave[1:0] values</returns>
        private List<ushort> getValidInerleaveOrderValues(eNumberInGroup numberInGroup)
        {
            object[] displayPairs = InterleaveOrderDisplayPairs(numberInGroup);
            List<ushort> retList = new List<ushort>();
            // Stepping by 2 visits only the value slots; for e6 the six entries yield 0, 1 and 2.
            for (int i = 0; i < displayPairs.Length; i += 2)
            {
                retList.Add((ushort)displayPairs[i]);
            }
            return retList;
        }
        /// <summary>
        /// If value of i_interleave[1:0] is no longer valid for the value of i_number_in_group the value of i_interleave[1:0] is adjusted downwards to zero
        /// </summary>
        private void FixInterleaveOrderValue()
        {
            // Example: with INTERLEAVE_ORDER at 2, switching to e4 allows only 0 and 1, so the
            // order drops to 0; switching to e8 keeps 2, since 0 to 3 are allowed.
            if (!getValidInerleaveOrderValues(NUMBER_IN_GROUP).Contains(INTERLEAVE_ORDER))
            {
                INTERLEAVE_ORDER = 0;
            }
        }

        static CltInterleaveLt8665SDataValue()
        {
            // Each FieldDef takes a start bit and a width. The start bits 11, 7 and 3 are four
            // apart and every width is 4, so counted downward from the start bit the fields fill
            // adjacent nibbles without overlap.
            _groupIdNumber = new FieldDef(11, 4);
            _numberInGroup = new FieldDef(7, 4);
            _interleaveOrder = new FieldDef(3, 4);
        }

        /// <summary>
        /// There are no members for 5 or 7, so a raw field value of 5 or 7 casts to an unnamed enum
        /// value.
        /// </summary>
        public enum eNumberInGroup
        {
            e1 = 1,
            e2 = 2,
            e3 = 3,
            e4 = 4,
            e6 = 6,
            e8 = 8,
        }
    }
}
