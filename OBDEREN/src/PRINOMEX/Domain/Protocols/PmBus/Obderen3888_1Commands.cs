/*
 * Defines a command set for this device variant by starting from the inherited set and adjusting
 * it. A single shared instance is built in the static constructor and exposed through Instance.
 * The constructor removes three commands, adds the loop-scale command and adds one design-rule
 * warning. When command info is built, the inherited entries are created first and then selected
 * datasheet values are replaced. Both maximum-voltage lookups end in the PagePropertyBag overload.
 */
namespace PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Linear.Common.PmbusNumLib; 
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using OBDEREN.PRINOMEX.PropertyStuff;
    
    public class Obderen3888_1Commands : Obderen3888Commands
    {
        private static Obderen3888_1Commands _instance;
        public static Obderen3888_1Commands Instance => _instance;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Obderen3888_1Commands()
        {
            // Created once when the type is first used, so every caller of Instance shares this
            // object.
            _instance = new Obderen3888_1Commands();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Obderen3888_1Commands() : base()
        {
            // Runs after the base constructor has filled the inherited command list, so these
            // edits change that list.
            removeCommand(CltPmbusCommand.TON_RISE);
            removeCommand(CltPmbusCommand.TOFF_FALL);
            removeCommand(CltPmbusCommand.MFR_SPI_DATA_OBDEREN);

            addCommand(CltPmbusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1);
            _designRules.Add(Obderen3888_1TonMaxFaultCheck.CreateWarning());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetMaximumVoltage(FieldValuePair fvp)
        {
            return getMaximumVoltage(fvp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetMaximumVoltage(PagePropertyBag pageBag)
        {
            // A null bag falls back to a scale of 1, the default MFR_VOUT_MAX and an exponent of
            // -12.
            float vosl = pageBag == null ? 1 : pageBag.GetFieldValue(CltPmbusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1.Name).FloatVal;
            float mfrVoutMax = pageBag == null ? DEFAULT_MFR_VOUT_MAX : pageBag.GetFieldValue(CltPmbusCommand.MFR_VOUT_MAX.Name).FloatVal;
            int exp = pageBag == null ? -12 : pageBag.GetFieldValue(CltPmbusCommand.VOUT_MODE.Name).CurrentValue.VOutExponentValue;
            // Converts 1.1 to a linear word at the VOUT_MODE exponent and multiplies back by
            // 2^exp, so max is 1.1 held to that exponent's step size.
            float max = Convert.ToSingle(Math.Pow(2, exp) * CltNumberTransforms.FloatingPointToLinearWord16(1.1f, 1, 0, exp));
            // A negative scale returns the unscaled max, which is not limited by MFR_VOUT_MAX.
            if (vosl < 0)
            {
                return max;
            }
            else
            {
                // With a scale of 0.5, the result is half of max unless MFR_VOUT_MAX is lower.
                return Math.Min(mfrVoutMax, max * vosl);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
        {
            float vOslMax = 0.4f;
            // The base entries are built first so the calls below can overwrite them.
            base.myCreateCommandInfo(cmds);

            cmds.replaceDatasheetInfo((byte)33, "Notverfügbar", vOslMax);
            cmds.replaceDatasheetInfo((byte)36, "Notverfügbar", 1.1f);
            // 0.4 plus 5% gives 0.42; the next line gives 0.38.
            cmds.replaceDatasheetInfo((byte)37, "Notverfügbar", vOslMax + vOslMax * 0.05d);
            cmds.replaceDatasheetInfo((byte)38, "Notverfügbar", vOslMax - vOslMax * 0.05d);
            cmds.addDatasheetInfo((byte)41, "", (ushort)0xffff);
            cmds.replaceDatasheetInfo((byte)64, "Notverfügbar", vOslMax + vOslMax * 0.1d);
            cmds.replaceDatasheetInfo((byte)66, "Notverfügbar", vOslMax + vOslMax * 0.075d);
            cmds.replaceDatasheetInfo((byte)67, "Notverfügbar", vOslMax - vOslMax * 0.0755d);
            cmds.replaceDatasheetInfo((byte)68, "Notverfügbar", vOslMax - vOslMax * 0.1d);
            cmds.replaceDatasheetInfo((byte)165, "Notverfügbar", 3.75d);
            cmds.replaceDatasheetInfo((byte)212, "Notverfügbar", (ushort)2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override float getMaximumVoltage(FieldValuePair fvp)
        {
            // If WorkingModes is not a PagePropertyBag, the cast yields null and the default
            // values are used.
            return GetMaximumVoltage(fvp.WorkingModes as
                OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag);
        }
    }
}
