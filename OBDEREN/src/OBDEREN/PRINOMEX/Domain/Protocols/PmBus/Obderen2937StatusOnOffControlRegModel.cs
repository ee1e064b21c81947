/*
 * Models an on/off control register. Bit 7 reports the internal ON state, and bits 6..0 hold
 * single-bit configuration flags. The constructor hands the command name and the static field
 * table from calcFields to RegisterModelBase, and on_state reads bit 7 of the inherited dataValue
 * through its FieldDef. ValueString refreshes the OnState field color before formatting.
 * GetRegisterColor applies the same rule to the whole register, using the off color rather than an
 * error color when ON is low.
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
    public class Obderen2937StatusOnOffControlRegModel : RegisterModelBase
    {
        public Obderen2937StatusOnOffControlRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FieldDef[] calcFields()
        {
            // Entries are listed from bit 7 down to bit 0, and each one is a single bit wide,
            // matching the FieldDef declarations below.
            _fieldDefs = new[] { fieldStatusOnState, fieldMarginOn, fieldRequireDischarge, fieldOnOffControl, fieldRespectOnOffCommand, fieldRespectOnPin, fieldOnPinIsActiveLow, fieldSequenceDownIsTimeBased };
            return _fieldDefs;
        }

#pragma warning disable 1591

        private static FieldDef fieldStatusOnState = new FieldDef(7, 1);

        private static FieldDef fieldMarginOn = new FieldDef(6, 1);
        private static FieldDef fieldRequireDischarge = new FieldDef(5, 1);
        private static FieldDef fieldOnOffControl = new FieldDef(4, 1);
        private static FieldDef fieldRespectOnOffCommand = new FieldDef(3, 1);
        private static FieldDef fieldRespectOnPin = new FieldDef(2, 1);
        private static FieldDef fieldOnPinIsActiveLow = new FieldDef(1, 1);
        private static FieldDef fieldSequenceDownIsTimeBased = new FieldDef(0, 1);

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                updateColors();
                return String.Format("0x{0:X4}", dataValue);
            }
        }

        /// <summary>
        /// 0x007F selects bits 6..0, the configuration flags, and leaves out the read-only on_state
        /// bit 7.
        /// </summary>
        public override ulong VerificationMask {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0x007F; }
        }

        public override List<string> ExtraLtProdFields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return new List<string> { "STATUS_ON_OFF_CONFIG" }; }
        }

        /// <summary>
        /// The property is disabled and marked as read-only status in the grid, even though a
        /// setter exists.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PmBusStatus]
        [SortedProperty(0)]
        [PropertyValueDisplayedAs("(1'b 1) Internal ON is high", "(1'b 0) Internal ON is low")]
        [DisplayName("on_state (b[7])")]
        [PropertyDisable]
        [PmBusReadOnly]
        public bool on_state
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fieldStatusOnState.GetValueAsBool(dataValue); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { fieldStatusOnState.SetValueAsBool(dataValue, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRegisterColor()
        {
            Color noErr = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.GoodColor);
            Color off = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.OffColor);

            // Only bit 7 decides the color. For example, dataValue 0x0080 gives the good color,
            // and 0x007F gives the off color even with every flag set.
            return on_state ? noErr : off;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateColors()
        {
            Color noErr = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.GoodColor);
            Color off = PmbusConstants.ColorDefs.GetColor(PmbusConstants.ColorDefs.eStatusColor.OffColor);

            setFieldColor("OnState", on_state ? noErr : off);
        }
    }
}
