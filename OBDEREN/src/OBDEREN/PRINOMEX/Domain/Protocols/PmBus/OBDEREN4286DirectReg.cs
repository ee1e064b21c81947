/*
 * Four register models turn a raw register code into a real-world reading and back, for display in
 * a property grid: two channel currents, input power and temperature. All four derive from
 * RegisterModelObderen4286DirectBase and differ only in the m, b and unit overrides and in the
 * digits they show. RealWorldValue passes the stored codeValue through the base's codeToValue and
 * valueToCode, so the code is the only state these classes hold. The current and power overrides
 * read _fvp.WorkingModes on every access, so a changed sense or range setting changes the shown
 * value at once. ValueString formats RealWorldValue with NumUtil.FormatNum and the model's unit.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;

using Linear.Common;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Current model for channel 1. Its m is built from HSRSense1Value, and every other member
    /// matches the channel-2 model below, so edits to one usually belong in both.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286Ch1CurrentRegModel : RegisterModelObderen4286DirectBase
    {
        #region Internal members
        /// <summary>
        /// NoInlining keeps this frame visible when stepping in a debugger. fvp goes unchanged to
        /// the base, and the m getter later reads the working modes through _fvp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        public Obderen4286Ch1CurrentRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        #endregion

        #region Display properties

        /// <summary>
        /// The getter converts the stored code on each read, and the setter replaces that code.
        /// Amps are never stored, only derived.
        /// </summary>
        [DisplayName("Value in Amps (A)")]
        [SortedProperty(3)]
        [TypeConverter(typeof(OBDEREN.PRINOMEX.PropertyStuff.SciCurrentConverter3))]
        public double RealWorldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return (this.codeToValue(this.codeValue));
            }
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            set
            {
                this.codeValue = this.valueToCode(value);
            }
        }

        #endregion

        #region Implementation and convenience functions
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                // Passes 3 as FormatNum's digit argument with the unit "A". The temperature model
                // passes 1.
                return (string.Format("{0}", NumUtil.FormatNum(this.RealWorldValue, 3, this.unit)));
            }
        }

        protected override float m
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                // Fixed step per code before the sense value is applied. 0.9765625e-6 is exactly
                // 1/1024000.
                float gptLSB = 0.9765625e-6f;
                // Dividing the step by the channel-1 sense value gives the amps per code. With
                // HSRSense1Value at 0.001, m = 0.9765625e-6 / 0.001 = 0.0009765625. It is
                // recomputed on every read, so it always reflects the current working mode.
                float m = (float)(gptLSB / _fvp.WorkingModes.HSRSense1Value);
                return (m);
            }
        }

        protected override float b
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                // b is fixed at zero here, as in the channel-2 and power models. Only the
                // temperature model uses a non-zero b.
                return (0.0f);
            }
        }

        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return ("A");
            }
        }

        #endregion
    }

    /// <summary>
    /// Current model for channel 2. It is identical to the channel-1 model except that m divides by
    /// HSRSense2Value.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286Ch2CurrentRegModel : RegisterModelObderen4286DirectBase
    {
        #region Internal members
        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        public Obderen4286Ch2CurrentRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        #endregion

        #region Display properties

        [DisplayName("Value in Amps (A)")]
        [SortedProperty(3)]
        [TypeConverter(typeof(OBDEREN.PRINOMEX.PropertyStuff.SciCurrentConverter3))]
        public double RealWorldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return (this.codeToValue(this.codeValue));
            }
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            set
            {
                this.codeValue = this.valueToCode(value);
            }
        }

        #endregion

        #region Implementation and convenience functions
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return (string.Format("{0}", NumUtil.FormatNum(this.RealWorldValue, 3, this.unit)));
            }
        }

        protected override float m
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                float gptLSB = 0.9765625e-6f;
                // Example: an HSRSense2Value of 0.002 gives m = 0.9765625e-6 / 0.002 =
                // 0.00048828125.
                float m = (float)(gptLSB / _fvp.WorkingModes.HSRSense2Value);
                return (m);
            }
        }

        protected override float b
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return (0.0f);
            }
        }

        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return ("A");
            }
        }
        #endregion
    }

    /// <summary>
    /// Power model in watts. Its m depends on both HSRSenseValue and HS_VRange, so changing either
    /// working mode rescales the shown power.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286PinRegModel : RegisterModelObderen4286DirectBase
    {
        #region Internal members
        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        public Obderen4286PinRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        #endregion

        #region Display properties

        [DisplayName("Value in Watts (W)")]
        [SortedProperty(3)]
        [TypeConverter(typeof(OBDEREN.PRINOMEX.PropertyStuff.SciPowerConverter3))]
        public double RealWorldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return (this.codeToValue(this.codeValue));
            }
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            set
            {
                this.codeValue = this.valueToCode(value);
            }
        }

        #endregion

        #region Implementation and convenience functions
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return (string.Format("{0}", NumUtil.FormatNum(this.RealWorldValue, 3, this.unit)));
            }
        }

        protected override float m
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                // The DAC coefficient of 4 multiplies into the denominator of m below.
                double DAC_Coefficient = 4.0d;
                double RSENSE = _fvp.WorkingModes.HSRSenseValue;
                // Computed in double as 1 / ((4 * (25.6 / HS_VRange)) * RSENSE) * 0.0001. With
                // HS_VRange 25.6 and RSENSE 0.001, that is 1 / (4 * 1 * 0.001) * 0.0001 = 250 *
                // 0.0001 = 0.025. Halving HS_VRange to 12.8 doubles the inner factor and gives
                // 0.0125.
                double m = 1 / ((DAC_Coefficient * (25.6 / _fvp.WorkingModes.HS_VRange)) * RSENSE) * 0.0001;
                
                // Narrowed to float because the overridden member is float.
                return ((float)m);
            }
        }

        protected override float b
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return (0.0f);
            }
        }

        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return ("W");
            }
        }
        #endregion
    }

    /// <summary>
    /// Temperature model in °C. It is the only one here whose m and b ignore the working modes.
    /// </summary>
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen4286TempRegModel : RegisterModelObderen4286DirectBase
    {
        #region Internal members
        [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
        public Obderen4286TempRegModel(FieldValuePair fvp)
            : base(fvp)
        {
        }

        #endregion

        #region Display properties

        [DisplayName("Value in °C")]
        [SortedProperty(3)]
        [TypeConverter(typeof(OBDEREN.PRINOMEX.PropertyStuff.SciTempConverter3))]
        public double RealWorldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return (this.codeToValue(this.codeValue));
            }
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            set
            {
                this.codeValue = this.valueToCode(value);
            }
        }

        #endregion

        #region Implementation and convenience functions
        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                // Uses one digit, where the current and power models use three.
                return (string.Format("{0}", NumUtil.FormatNum(this.RealWorldValue, 1, this.unit)));
            }
        }

        /// <summary>
        /// m is the constant 1, so no working-mode value enters this conversion.
        /// </summary>
        protected override float m
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                float m = 1.0f;
                return (m);
            }
        }

        protected override float b
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                // The fixed -273 is the only non-zero b among the four models.
                float b = -273.0f;
                return (b);
            }
        }

        protected override string unit
        {
            [MethodImpl(MethodImplOptions.NoInlining)] // For code stepping
            get
            {
                return ("°C");
            }
        }
        #endregion
    }
}
