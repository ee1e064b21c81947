/*
 * Models a 16-bit fault-response register as named bit fields shown in a property grid. The
 * constructor passes the command name and the static field table from calcFields to
 * RegisterModelBase. Each property reads or writes its own slice of the inherited dataValue
 * through a FieldDef. Bits 13..10 hold read-back status, and the lower bits hold the response,
 * retry and delay settings. Reading ValueString first recolors the FAULTB status field, and
 * GetRegisterColor applies the same pin-level rule to the whole register.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;
using Font = System.Drawing.Font;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937StatusFaultResponseRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null pair gives a null name instead of throwing, because of the ?: guard. calcFields
        /// runs on every construction and rewrites the shared static array.
        /// </summary>
        public Obderen2937StatusFaultResponseRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// The four values 0..3 exactly fill the 2-bit field at bits 4..3 declared by
        /// fieldFaultResponseAction.
        /// </summary>
        public enum eFaultResponseAction
        {
            [PropertyValueDisplayedAs("(2'b 00) Ignore/Continue Operating")]
            Ignore = 0,
            [PropertyValueDisplayedAs("(2'b 01) Immediate Off, Retry after Discharge")]
            ImmediateOffRetryAfterDecay = 1,
            [PropertyValueDisplayedAs("(2'b 10) Immediate Off, Retry after Delay")]
            ImmediateOffRetryAfterDelay = 2,
            [PropertyValueDisplayedAs("(2'b 11) Immediate Off, Retry after Delay THEN Discharge")]
            ImmediateOffRetryAfterDecayAndTime = 3
        }

        /// <summary>
        /// Members are numbered from 0 in declaration order, and that order is the 3-bit code. For
        /// example, Retry3x is 3 (3'b 011), so reordering the members changes the encoding.
        /// </summary>
        public enum eFaultRetryAction
        {
            [PropertyValueDisplayedAs("(3'b 000) No Retry")]
            NoRetry,
            [PropertyValueDisplayedAs("(3'b 001) Retry 1x")]
            Retry1x,
            [PropertyValueDisplayedAs("(3'b 010) Retry 2x")]
            Retry2x,
            [PropertyValueDisplayedAs("(3'b 011) Retry 3x")]
            Retry3x,
            [PropertyValueDisplayedAs("(3'b 100) Retry 4x")]
            Retry4x,
            [PropertyValueDisplayedAs("(3'b 101) Retry 5x")]
            Retry5x,
            [PropertyValueDisplayedAs("(3'b 110) Retry 6x")]
            Retry6x,
            [PropertyValueDisplayedAs("(3'b 111) Infinite Retry")]
            InfiniteRetry
        }

        private static FieldDef[] _fieldDefs;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            _fieldDefs = new[]
            {
                fieldStatusRetryCount,
                fieldStatusFaultPinLevel,
                fieldFaultBMask,
                fieldSystemFreezeControl,
                fieldRetryDelay,
                fieldFaultResponseAction,
                fieldFaultRetryAction
            };
            return _fieldDefs;
        }

#pragma warning disable 1591

        /// <summary>
        /// The first FieldDef argument matches the top bit in the display names and the second is
        /// the width. So (13, 3) spans bits 13..11, and (7, 3) spans bits 7..5.
        /// </summary>
        private static FieldDef fieldStatusRetryCount = new FieldDef(13, 3);
        private static FieldDef fieldStatusFaultPinLevel = new FieldDef(10, 1);
        private static FieldDef fieldFaultBMask = new FieldDef(9, 1);
        private static FieldDef fieldSystemFreezeControl = new FieldDef(8, 1);
        private static FieldDef fieldRetryDelay = new FieldDef(7, 3);
        private static FieldDef fieldFaultResponseAction = new FieldDef(4, 2);
        private static FieldDef fieldFaultRetryAction = new FieldDef(2, 3);

        /// <summary>
        /// 0x03FF selects bits 9..0, which covers the FAULTB mask, freeze, delay, response and
        /// retry fields. It leaves out the status bits 13..10 (retry_count and faultb_state).
        /// </summary>
        public override ulong VerificationMask {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0x03FF; }
        }

        public override List<string> ExtraLtProdFields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new List<string> { "STATUS_FAULTB_RESPONSE" }; }
        }

        [SortedProperty(1)]
        [DisplayName("retry_count (b[13:11] -- status)")]
        [PropertyDisable]
        public byte status_retry_count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (byte)fieldStatusRetryCount.GetValue(dataValue); }
        }

        [PropertyFeel("checkbox")]
        [DisplayName("faultb_state (b[10] -- status)")]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) FAULTB pin is high", "(1'b 0) FAULTB pin is low.")]
        [SortedProperty(2)]
        public bool faultb_state
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldStatusFaultPinLevel.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldStatusFaultPinLevel.SetValueAsBool(dataValue, value); }
        }

        /// <summary>
        /// updateColors runs before formatting, so the field color follows the current pin level
        /// each time the text is read. dataValue prints as four hex digits, for example 0x0400 when
        /// only bit 10 is set.
        /// </summary>
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                updateColors();
                return String.Format("0x{0:X4}", dataValue);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRegisterColor()
        {
            // A low FAULTB pin counts as a failure. With bit 10 clear, for example dataValue
            // 0x0000, the register gets the bad color, while 0x0400 gets the good color.
            bool isFailed = !faultb_state;

            Color noErr = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.GoodColor);
            Color err = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.BadColor);

            return isFailed ? err : noErr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateColors()
        {
            Color noErr = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.GoodColor);
            Color err = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.BadColor);

            setFieldColor("FaultbState", faultb_state ? noErr : err);
        }
    }
}
