/*
 * Models a 24-bit configuration register as named bit fields for display and editing in a property
 * grid. Static FieldDefLong descriptors give each field's position and width, and calcFields
 * passes the full list to the base class at construction. Each property reads or writes its field
 * in the dataValue held by the base, through an enum whose member order follows the binary codes
 * or through a bool for a single bit. VerificationMask supplies the 24-bit mask with bit 8, the
 * power-on-reset flag, flipped out.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Attaches HexFields3ByteRegConverter for the register as a whole; the fields below span three
    /// bytes, bit positions 0 to 23.
    /// </summary>
    [TypeConverter(typeof(HexFields3ByteRegConverter))]
    public class Obderen4284ConfigRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp is passed on with a null register name rather than reading PmbusCommand.
        /// calcFields runs first, as a base-constructor argument, which is why it is static and
        /// touches only static fields.
        /// </summary>
        public Obderen4284ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        /// <summary>
        /// Members keep the default values 0 to 15 in declaration order, matching the 4-bit codes
        /// in their display strings, so reordering or inserting a member would shift every code.
        /// Each entry names two limits, the FAST one twice the first, e.g. code 0101 gives 20 mV
        /// and 40 mV.
        /// </summary>
        public enum eIlim { 
            [PropertyValueDisplayedAs("(4'b 0000) 15mV, 30mV(FAST)")] Ilim15_30,
            [PropertyValueDisplayedAs("(4'b 0001) 16mV, 32mV(FAST)")] Ilim16_32,
            [PropertyValueDisplayedAs("(4'b 0010) 17mV, 34mV(FAST)")] Ilim17_34,
            [PropertyValueDisplayedAs("(4'b 0011) 18mV, 36mV(FAST)")] Ilim18_36,
            [PropertyValueDisplayedAs("(4'b 0100) 19mV, 38mV(FAST)")] Ilim19_38,
            [PropertyValueDisplayedAs("(4'b 0101) 20mV, 40mV(FAST)")] Ilim20_40,
            [PropertyValueDisplayedAs("(4'b 0110) 21mV, 42mV(FAST)")] Ilim21_42,
            [PropertyValueDisplayedAs("(4'b 0111) 22mV, 44mV(FAST)")] Ilim22_44,
            [PropertyValueDisplayedAs("(4'b 1000) 23mV, 46mV(FAST)")] Ilim23_46,
            [PropertyValueDisplayedAs("(4'b 1001) 24mV, 48mV(FAST)")] Ilim24_48,
            [PropertyValueDisplayedAs("(4'b 1010) 25mV, 50mV(FAST)")] Ilim25_50,
            [PropertyValueDisplayedAs("(4'b 1011) 26mV, 52mV(FAST)")] Ilim26_52,
            [PropertyValueDisplayedAs("(4'b 1100) 27mV, 54mV(FAST)")] Ilim27_54,
            [PropertyValueDisplayedAs("(4'b 1101) 28mV, 56mV(FAST)")] Ilim28_56,
            [PropertyValueDisplayedAs("(4'b 1110) 29mV, 58mV(FAST)")] Ilim29_58,
            [PropertyValueDisplayedAs("(4'b 1111) 30mV, 60mV(FAST)")] Ilim30_60
        };
        /// <summary>
        /// Codes 00 to 11 map to members 0 to 3 in order; code 00 is shown as 100 with foldback
        /// disabled.
        /// </summary>
        public enum eFb
        {
            [PropertyValueDisplayedAs("(2'b 00) 100 (foldback disabled)")] Fb100,
            [PropertyValueDisplayedAs("(2'b 01) 50")] Fb50,
            [PropertyValueDisplayedAs("(2'b 10) 20")] Fb20,
            [PropertyValueDisplayedAs("(2'b 11) 10")] Fb10
        };
        
        /// <summary>
        /// Four thresholds for codes 00 to 11; as in the other enums, declaration order sets each
        /// member's numeric code.
        /// </summary>
        public enum eVdth
        {
            [PropertyValueDisplayedAs("(2'b 00) 72mV")] mv72,
            [PropertyValueDisplayedAs("(2'b 01) 102mV")] mv102,
            [PropertyValueDisplayedAs("(2'b 10) 143mV")] mv143,
            [PropertyValueDisplayedAs("(2'b 11) 203mV")] mv203
        };
        /// <summary>
        /// The delay roughly doubles with each code, from 0.256 s at 00 to 2.05 s at 11.
        /// </summary>
        public enum eFtbDl
        {
            [PropertyValueDisplayedAs("(2'b 00) 0.256s")] s0p256,
            [PropertyValueDisplayedAs("(2'b 01) 0.512s")] s0p512,
            [PropertyValueDisplayedAs("(2'b 10) 1.02s")] s1p02,
            [PropertyValueDisplayedAs("(2'b 11) 2.05s")] s2p05
        };
        /// <summary>
        /// Eight members for a 3-bit field; delays roughly double per code, from 0.512 s at 000 to
        /// 65.5 s at 111.
        /// </summary>
        public enum eCoolingDl
        {
            [PropertyValueDisplayedAs("(3'b 000) 0.512s")] CoolingDl_0p512,
            [PropertyValueDisplayedAs("(3'b 001) 1.02s")] CoolingDl_1p02,
            [PropertyValueDisplayedAs("(3'b 010) 2.05s")] CoolingDl_2p05,
            [PropertyValueDisplayedAs("(3'b 011) 4.10s")] CoolingDl_4p10,
            [PropertyValueDisplayedAs("(3'b 100) 8.19s")] CoolingDl_8p19,
            [PropertyValueDisplayedAs("(3'b 101) 16.4s")] CoolingDl_16p4,
            [PropertyValueDisplayedAs("(3'b 110) 32.8s")] CoolingDl_32p8,
            [PropertyValueDisplayedAs("(3'b 111) 65.5s")] CoolingDl_65p5
        };

        /// <summary>
        /// Rates fall by a factor of four per code: 2048, 512, 128 and 32 kbit/s for codes 00 to
        /// 11.
        /// </summary>
        public enum eBc
        {
            [PropertyValueDisplayedAs("(2'b 00) 2048 kbits/s")] kbps2048,
            [PropertyValueDisplayedAs("(2'b 01) 512 kbits/s")] kbps512,
            [PropertyValueDisplayedAs("(2'b 10) 128 kbits/s")] kbps128,
            [PropertyValueDisplayedAs("(2'b 11) 32 kbits/s")] kbps32
        };

        /// <summary>
        /// Shared by all instances and reassigned by calcFields on every construction.
        /// </summary>
        private static FieldDefLong[] _FieldDefLongs;
        
        /// <summary>
        /// The first argument is a position within a byte plus 16 or 8, grouping fields by byte:
        /// +16 for the top byte, +8 for the middle one, nothing for the bottom. The second is the
        /// width, which matches the bit counts in the enum display strings, e.g. 4 for ILIM and 3
        /// for COOLING_DL. Fields are declared from the top byte down.
        /// </summary>
        private static FieldDefLong fieldIlim = new FieldDefLong(7 + 16, 4);
        private static FieldDefLong fieldFb = new FieldDefLong(3+16, 2);
        private static FieldDefLong field = new FieldDefLong(2 + 16, 2);
        private static FieldDefLong fieldStfb = new FieldDefLong(1 + 16, 1);
        private static FieldDefLong fieldLpfb = new FieldDefLong(0 + 16, 1);
        private static FieldDefLong fieldVdth = new FieldDefLong(7 + 8, 2);
        private static FieldDefLong fieldFtdbDl = new FieldDefLong(5 + 8, 2);
        private static FieldDefLong fieldCoolingDl = new FieldDefLong(3 + 8, 3);
        private static FieldDefLong fieldPorb = new FieldDefLong(0 + 8, 1);
        private static FieldDefLong fieldExtFiltTurnOff = new FieldDefLong(7, 1);
        private static FieldDefLong fieldVpwrSelect = new FieldDefLong(6, 1);
        private static FieldDefLong fieldFastI2cEn = new FieldDefLong(5, 1);
        private static FieldDefLong fieldBc = new FieldDefLong(4, 2);
        private static FieldDefLong fieldTickOverflowAlert = new FieldDefLong(2, 1);
        private static FieldDefLong fieldMeterOverflowAlert = new FieldDefLong(1, 1);
        private static FieldDefLong fieldIntegrateI = new FieldDefLong(0, 1);

        private ulong _verificationMask;

        /// <summary>
        /// Get and set work directly on the inherited dataValue with no cached copy, so the
        /// property always reflects the current register contents. The enum conversion depends on
        /// eIlim's member values equalling the raw 4-bit codes.
        /// </summary>
        [SortedProperty(0)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public Obderen4284ConfigRegModel.eIlim ILIM
        {
            get
            {
                return fieldIlim.GetValueAsEnum<Obderen4284ConfigRegModel.eIlim>(dataValue);
            }
            set
            {
                fieldIlim.SetValueAsEnum<Obderen4284ConfigRegModel.eIlim>(dataValue, value);
            }
        }

        /// <summary>
        /// Two-bit foldback field below ILIM in the top byte; eFb's member order gives its codes.
        /// </summary>
        [SortedProperty(1)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eFb FB
        {
            get
            {
                return fieldFb.GetValueAsEnum<Obderen4284ConfigRegModel.eFb>(dataValue);
            }
            set
            {
                fieldFb.SetValueAsEnum<Obderen4284ConfigRegModel.eFb>(dataValue, value);
            }
        }

        /// <summary>
        /// The two display strings come in 1-then-0 order, true first and then false for the single
        /// bit; the other boolean properties follow the same pattern.
        /// </summary>
        [SortedProperty(2)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Brick-Wall Foldback during Startup Controlled by FB[32] and Foldback after Start-up Disabled","(1'b 0)  Brick-Wall Foldback during startup and Normal Foldback after Start-up Controlled by FB[3-2] ")]
        public bool STFB
        {
            get
            {
                return fieldStfb.GetValueAsBool(dataValue);
            }
            set
            {
                fieldStfb.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Lowest position of the top byte; true enables load power foldback after start-up.
        /// </summary>
        [SortedProperty(3)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Load Power Foldback after Startup Enabled", "(1'b 0) Load Power Foldback after Startup Disabled")]
        public bool LPFB
        {
            get
            {
                return fieldLpfb.GetValueAsBool(dataValue);
            }
            set
            {
                fieldLpfb.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Two-bit field at the top of the middle byte; its codes follow eVdth's member order.
        /// </summary>
        [SortedProperty(4)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eVdth VDTH
        {
            get
            {
                return fieldVdth.GetValueAsEnum<Obderen4284ConfigRegModel.eVdth>(dataValue);
            }
            set
            {
                fieldVdth.SetValueAsEnum<Obderen4284ConfigRegModel.eVdth>(dataValue, value);
            }
        }

        [SortedProperty(5)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eFtbDl FTBD_DL
        {
            get
            {
                return fieldFtdbDl.GetValueAsEnum<Obderen4284ConfigRegModel.eFtbDl>(dataValue);
            }
            set
            {
                fieldFtdbDl.SetValueAsEnum<Obderen4284ConfigRegModel.eFtbDl>(dataValue, value);
            }
        }

        [SortedProperty(6)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs("(1'b 1) Brick-Wall Foldback during Start-upControlled by FB[32] and Foldback after Start-up Disabled", "(1'b 0)  Brick-Wall Foldback during start-up and Normal Foldback after Start-up Controlled by FB[3-2] ")]
        public eCoolingDl COOLING_DL
        {
            get
            {
                return fieldCoolingDl.GetValueAsEnum<Obderen4284ConfigRegModel.eCoolingDl>(dataValue);
            }
            set
            {
                fieldCoolingDl.SetValueAsEnum<Obderen4284ConfigRegModel.eCoolingDl>(dataValue, value);
            }
        }


        /// <summary>
        /// XOR with 0x100 flips bit 8 of the 24-bit mask from createFullMask, the position given to
        /// fieldPorb (0 + 8). The PORB text says that bit resets to 0 on power-on reset, so a
        /// read-back there can differ from what was written.
        /// </summary>
        public override ulong VerificationMask
        {
            get
            {
                return createFullMask(24) ^ 0x100UL;
            }
        }

        /// <summary>
        /// This bit reports device state: per its display text, 1 means no reset has happened since
        /// it was written to 1, and 0 means a power-on reset occurred.
        /// </summary>
        [SortedProperty(7)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Reset has NOT occurred since write to 1 (RESETS to 0)", "(1'b 0) POR has occurred")]
        public bool PORB
        {
            get
            {
                return fieldPorb.GetValueAsBool(dataValue);
            }
            set
            {
                fieldPorb.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Decides what happens to the MOSFET after an external fault: true turns it off, false
        /// keeps it on.
        /// </summary>
        [SortedProperty(8)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Turns MOSFET Off Following an External Fault", "(1'b 0) Keep MOSFET On Following an External Fault")]
        public bool EXT_FAULT_TURN_OFF
        {
            get
            {
                return fieldExtFiltTurnOff.GetValueAsBool(dataValue);
            }
            set
            {
                fieldExtFiltTurnOff.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Selects which input the power multiplication uses: true picks DRNS, false picks RTNS.
        /// </summary>
        [SortedProperty(12)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) DRNS Used for Power Multiplication", "(1'b 0) RTNS Used for Power Multiplication")]
        public bool VPWR_SELECT
        {
            get
            {
                return fieldVpwrSelect.GetValueAsBool(dataValue);
            }
            set
            {
                fieldVpwrSelect.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Two-bit field in the bottom byte; members 0 to 3 are the raw rate codes.
        /// </summary>
        [SortedProperty(13)]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]        
        public eBc BC
        {
            get
            {
                return fieldBc.GetValueAsEnum<Obderen4284ConfigRegModel.eBc>(dataValue);
            }
            set
            {
                fieldBc.SetValueAsEnum<Obderen4284ConfigRegModel.eBc>(dataValue, value);
            }
        }

        /// <summary>
        /// Single enable bit for the tick overflow alert; true enables it.
        /// </summary>
        [SortedProperty(14)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Tick Overflow Alert Enabled", "(1'b 0) Tick Overflow Alert Disabled")]
        public bool TICK_OVERFLOW_ALERT
        {
            get
            {
                return fieldTickOverflowAlert.GetValueAsBool(dataValue);
            }
            set
            {
                fieldTickOverflowAlert.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Single enable bit for the energy meter overflow alert; true enables it.
        /// </summary>
        [SortedProperty(15)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Energy Meter Overflow Alert Enabled", "(1'b 0) Energy Meter Overflow Alert Disabled")]
        public bool METER_OVERFLOW_ALERT
        {
            get
            {
                return fieldMeterOverflowAlert.GetValueAsBool(dataValue);
            }
            set
            {
                fieldMeterOverflowAlert.SetValueAsBool(dataValue, value);
            }
        }

        /// <summary>
        /// Chooses what is integrated: true selects current, false selects power, as the display
        /// strings state.
        /// </summary>
        [SortedProperty(16)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("(1'b 1) Integrate Current", "(1'b 0) Integrate Power")]
        public bool INTEGRATE_I{
            get
            {
                return fieldIntegrateI.GetValueAsBool(dataValue);
            }
            set
            {
                fieldIntegrateI.SetValueAsBool(dataValue, value);
            }
        }
        public override string ValueString
        {
            get
            {
                return string.Format(
                    ""
                    );
            }
        }


        /// <summary>
        /// Static because it runs as a base-constructor argument, before the instance exists. C#
        /// has run the static field initializers by then, so every descriptor is already non-null.
        /// The array lists all sixteen descriptors from the top byte down, and is rebuilt on each
        /// call.
        /// </summary>
        private static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new FieldDefLong[]
            {
                fieldIlim, fieldFb, field, fieldStfb, fieldLpfb, 
                fieldVdth, fieldFtdbDl, fieldCoolingDl, fieldPorb,
                fieldExtFiltTurnOff, fieldVpwrSelect,fieldFastI2cEn,fieldBc,fieldTickOverflowAlert,fieldMeterOverflowAlert,fieldIntegrateI
            };

            return _FieldDefLongs;
        }
    }
}
