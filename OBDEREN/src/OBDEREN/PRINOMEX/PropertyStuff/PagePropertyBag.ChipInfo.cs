using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen4282IlimAdjustRegModel;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class PagePropertyBag : PropertyBag, IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, IIOutInfo
    {
        #region IChipInfo

        #region chipinfo items 

        /// <summary>
        /// Gets the implicit vout scale.
        /// </summary>
        /// <value>The implicit vout scale.</value>
        public double ImplicitVoutScale { [MethodImpl(MethodImplOptions.NoInlining)] get { return _chipInfo.ImplicitVoutScale; } }

        /// <summary>
        /// Gets a value indicating whether this instance is standard pmbus device.
        /// </summary>
        /// <value><c>true</c> if this instance is standard pmbus device; otherwise, <c>false</c>.</value>
        public bool IsStandardPmbusDevice { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.IsStandardPmbusDevice; }

        /// <summary>
        /// Gets a value indicating whether this instance is388x device.
        /// </summary>
        /// <value><c>true</c> if this instance is388x device; otherwise, <c>false</c>.</value>
        public bool Is388xDevice { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.Is388xDevice; }

        /// <summary>
        /// Gets a value indicating whether this instance has discrete i limit choices.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has discrete i limit choices; otherwise, <c>false</c>.
        /// </value>
        public bool HasDiscreteILimitChoices { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.HasDiscreteILimitChoices; }

        /// <summary>
        /// Gets a value indicating whether this instance is293x device.
        /// </summary>
        /// <value><c>true</c> if this instance is293x device; otherwise, <c>false</c>.</value>
        public bool Is293xDevice { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.Is293xDevice; }

        /// <summary>
        /// Gets the MFR and revision.
        /// </summary>
        /// <value>The MFR and revision.</value>
        public IMfrAndRev MfrAndRev { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.MfrAndRev; }

        /// <summary>
        /// Gets the obderen2974 revision.
        /// </summary>
        /// <value>The obderen2974 revision.</value>
        public eObderen2974Rev Obderen2974Rev { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.Obderen2974Rev; }
        /// <summary>
        /// Gets the name of the chip.
        /// </summary>
        /// <value>The name of the chip.</value>
        public string ChipName { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Name; }

        /// <summary>
        /// Gets the name of the page.
        /// </summary>
        /// <value>The name of the page.</value>
        public string PageName { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Name; }
        /// <summary>
        /// Gets the name of the chip without address.
        /// </summary>
        /// <value>The name of the chip without address.</value>
        public string ChipNameWithoutAddress { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.NameWithoutAddress; }

        /// <summary>
        /// Gets a value indicating whether this instance has user data crc scratchpad.
        /// </summary>
        /// <value><c>true</c> if this instance has user data crc scratchpad; otherwise, <c>false</c>.</value>
        public bool HasUserDataCrcScratchpad { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.HasUserDataCrcScratchpad; }

        /// <summary>
        /// Gets a value indicating whether this instance has valid pmbus capability.
        /// </summary>
        /// <value><c>true</c> if this instance has valid pmbus capability; otherwise, <c>false</c>.</value>
        public bool HasValidPmbusCapability { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.HasValidPmbusCapability; }

        /// <summary>
        /// Gets the programming socket address for type of the chip.
        /// </summary>
        /// <value>The programming socket address for type of the chip.</value>
        public byte ProgrammingSocketAddressForChipType { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.ProgrammingSocketAddressForChipType; }
        /// <summary>
        /// Gets the global address for type of the chip.
        /// </summary>
        /// <value>The global address for type of the chip.</value>
        public byte GlobalAddressForChipType { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.GlobalAddressForChipType; }

        /// <summary>
        /// Gets a value indicating whether this instance is programmable hotswap.
        /// </summary>
        /// <value><c>true</c> if this instance is programmable hotswap; otherwise, <c>false</c>.</value>
        public bool IsProgrammableHotswap { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.IsProgrammableHotswap; }

        /// <summary>
        /// Gets a value indicating whether this instance is programmable bus mux.
        /// </summary>
        /// <value><c>true</c> if this instance is programmable bus mux; otherwise, <c>false</c>.</value>
        public bool IsProgrammableBusMux { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.IsProgrammableBusMux; }

        /// <summary>
        /// Gets a value indicating whether [supports group operation].
        /// </summary>
        /// <value><c>true</c> if [supports group operation]; otherwise, <c>false</c>.</value>
        public bool SupportsGroupOperation { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.SupportsGroupOperation; }

        /// <summary>
        /// Gets a value indicating whether [supports margin].
        /// </summary>
        /// <value><c>true</c> if [supports margin]; otherwise, <c>false</c>.</value>
        public bool SupportsMargin { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.SupportsMargin; }

        /// <summary>
        /// Gets a value indicating whether [supports pseudo margin via vout command].
        /// </summary>
        /// <value><c>true</c> if [supports pseudo margin via vout command]; otherwise, <c>false</c>.</value>
        public bool SupportsPseudoMarginViaVoutCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.SupportsPseudoMarginViaVoutCommand; }

        /// <summary>
        /// Gets a value indicating whether [supports sequenced off].
        /// </summary>
        /// <value><c>true</c> if [supports sequenced off]; otherwise, <c>false</c>.</value>
        public bool SupportsSequencedOff { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.SupportsSequencedOff; }

        /// <summary>
        /// Gets a value indicating whether [supports immediate off].
        /// </summary>
        /// <value><c>true</c> if [supports immediate off]; otherwise, <c>false</c>.</value>
        public bool SupportsImmediateOff { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.SupportsImmediateOff; }

        /// <summary>
        /// Gets a value indicating whether [supports in system programming].
        /// </summary>
        /// <value><c>true</c> if [supports in system programming]; otherwise, <c>false</c>.</value>
        public bool SupportsInSystemProgramming { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.SupportsInSystemProgramming; }

        /// <summary>
        /// Gets a value indicating whether [supports MFR telemetry].
        /// </summary>
        /// <value><c>true</c> if [supports MFR telemetry]; otherwise, <c>false</c>.</value>
        public bool SupportsMfrTelemetry { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.SupportsMfrTelemetry; }

        /// <summary>
        /// Gets a value indicating whether [netlist analysis supported].
        /// </summary>
        /// <value><c>true</c> if [netlist analysis supported]; otherwise, <c>false</c>.</value>
        public bool NetlistAnalysisSupported { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.NetlistAnalysisSupported; }

        /// <summary>
        /// Gets a value indicating whether [temp1 is global].
        /// </summary>
        /// <value><c>true</c> if [temp1 is global]; otherwise, <c>false</c>.</value>
        public bool Temp1IsGlobal { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.Temp1IsGlobal; }

        /// <summary>
        /// Gets a value indicating whether this instance is388x.
        /// </summary>
        /// <value><c>true</c> if this instance is388x; otherwise, <c>false</c>.</value>
        public bool Is388x { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.Is388x; }

        /// <summary>
        /// Gets a value indicating whether this instance is LT717x.
        /// </summary>
        /// <value><c>true</c> if this instance is LT717x; otherwise, <c>false</c>.</value>
        public bool IsLT717x { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.IsLT717x; }

        /// <summary>
        /// Gets a value indicating whether this instance is LT718x.
        /// </summary>
        /// <value><c>true</c> if this instance is LT718x; otherwise, <c>false</c>.</value>
        public bool IsLT718x { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.IsLT718x; }

        /// <summary>
        /// Gets a value indicating whether this instance is ADM127x.
        /// </summary>
        /// <value><c>true</c> if this instance is ADM127x; otherwise, <c>false</c>.</value>
        public bool IsADM127x { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.IsADM127x; }

        /// <summary>
        /// Gets a value indicating whether this instance is293x.
        /// </summary>
        /// <value><c>true</c> if this instance is293x; otherwise, <c>false</c>.</value>
        public bool Is293x { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.Is293x; }

        /// <summary>
        /// Gets a value indicating whether this instance is4284slash3.
        /// </summary>
        /// <value><c>true</c> if this instance is4284slash3; otherwise, <c>false</c>.</value>
        public bool Is4284slash3 { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.Is4284slash3; }

        /// <summary>
        /// Gets a value indicating whether this instance is2937.
        /// </summary>
        /// <value><c>true</c> if this instance is2937; otherwise, <c>false</c>.</value>
        public bool Is2937 { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.Is2937; }

        /// <summary>
        /// Gets the name of the model.
        /// </summary>
        /// <value>The name of the model.</value>
        public string ModelName { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.ModelName; }

        /// <summary>
        /// Gets a value indicating whether this instance has dashboard.
        /// </summary>
        /// <value><c>true</c> if this instance has dashboard; otherwise, <c>false</c>.</value>
        public bool HasDashboard { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.HasDashboard; }

        /// <summary>
        /// Gets a value indicating whether [has read vout current].
        /// </summary>
        /// <value><c>true</c> if [has read vout current]; otherwise, <c>false</c>.</value>
        public bool HasReadVoutCurrent { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.HasReadVoutCurrent; }

        /// <summary>
        /// Gets a value indicating whether [is intolerant to dc1613 block read].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is intolerant to dc1613 block read]; otherwise, <c>false</c>.
        /// </value>
        public bool IsIntolerantToDC1613BlockRead { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.IsIntolerantToDC1613BlockRead; }

        /// <summary>
        /// Gets a value indicating whether [supports programmable base address].
        /// </summary>
        /// <value><c>true</c> if [supports programmable base address]; otherwise, <c>false</c>.</value>
        public bool SupportsProgrammableBaseAddress { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.SupportsProgrammableBaseAddress; }

        /// <summary>
        /// Gets a value indicating whether this instance is block programmable.
        /// </summary>
        /// <value><c>true</c> if this instance is block programmable; otherwise, <c>false</c>.</value>
        public bool IsBlockProgrammable { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.IsBlockProgrammable; }





        /// <summary>
        /// Gets the single rev supported.
        /// </summary>
        /// <value>The single rev supported.</value>
        public eObderen2978Rev SingleSupportedObderen2978Rev { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.Obderen2978Rev; }

        /// <summary>
        /// Gets the single rev supported.
        /// </summary>
        /// <value>The single rev supported.</value>
        public eObderen2974Rev SingleSupportedObderen2974Rev { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.Obderen2974Rev; }

        /// <summary>
        /// Gets the single rev supported.
        /// </summary>
        /// <value>The single rev supported.</value>
        public eFenvanixRev SingleSupportedFenvanixRev { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.FenvanixRev; }

        /// <summary>
        /// Gets a value indicating whether [servo enabled].
        /// </summary>
        /// <value><c>true</c> if [servo enabled]; otherwise, <c>false</c>.</value>
        public bool ServoEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var servoEnabled = false;
                // Only the 297x and 388x families are decoded. Every other chip reports servo as
                // disabled.
                if (_chipInfo.Is297x)
                {
                    // For 297x chips the full MFR_CONFIG word is read. The servo flag is bit 7,
                    // mask 128 = 0x80.
                    var mfrConfigWord = GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.WordValue.EntireWord;
                    ushort servoModeMask = 128;
                    servoEnabled = (mfrConfigWord & servoModeMask) == servoModeMask;
                }
                else if (_chipInfo.Is388xDevice)
                {
                    ushort servoModeMask = 64;
                    // For 388x chips only the low byte of MFR_PWM_MODE is read. The servo flag is
                    // bit 6, mask 64 = 0x40. A different register and bit from the 297x case is
                    // used, so the two branches cannot be merged.
                    servoEnabled = (GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Command).CurrentValue.ByteValue & servoModeMask) == servoModeMask;
                }

                return servoEnabled;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [command plus capable].
        /// </summary>
        /// <value><c>true</c> if [command plus capable]; otherwise, <c>false</c>.</value>
        public bool CommandPlusCapable { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.CommandPlusCapable; }
        /// <summary>
        /// Gets a value indicating whether this instance is page plus capable.
        /// </summary>
        /// <value><c>true</c> if this instance is page plus capable; otherwise, <c>false</c>.</value>
        public bool PagePlusCapable { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.PagePlusCapable; }
        /// <summary>
        /// Gets the command plus command code.
        /// </summary>
        /// <value>The command plus command code.</value>
        public byte CommandPlusCommandCode { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.CommandPlusCommandCode; }
        /// <summary>
        /// Gets the data plus0 command code.
        /// </summary>
        /// <value>The data plus0 command code.</value>
        public byte DataPlus0CommandCode { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.DataPlus0CommandCode; }
        /// <summary>
        /// Gets the data plus1 command code.
        /// </summary>
        /// <value>The data plus1 command code.</value>
        public byte DataPlus1CommandCode { [MethodImpl(MethodImplOptions.NoInlining)] get => _chipInfo.DataPlus1CommandCode; }
        #endregion
        #endregion
        #region IVoutExponent

        /// <summary>
        /// Gets the vout scale factor.
        /// </summary>
        /// <value>The vout scale factor.</value>
        public double VoutScaleFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.VoutScaleFactor; }

        /// <summary>
        /// Gets the total vout scale factor.
        /// </summary>
        /// <value>The total vout scale factor.</value>
        public double TotalVoutScaleFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => VoutScaleFactor * ImplicitVoutScale; }

        /// <summary>
        /// Gets the vout display unit.
        /// </summary>
        /// <value>The vout display unit.</value>
        public string VoutDisplayUnit { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.VoutDisplayUnit; }
        /// <summary>
        /// Gets the vout offset value.
        /// </summary>
        /// <value>The vout offset value.</value>
        public double VoutOffsetValue { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.VoutOffsetValue; }

        /// <summary>
        /// Gets the iout scale factor.
        /// </summary>
        /// <value>The iout scale factor.</value>
        public double IoutScaleFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.IoutScaleFactor; }
        /// <summary>
        /// Gets the iout offset value.
        /// </summary>
        /// <value>The iout offset value.</value>
        public double IoutOffsetValue { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.IoutOffsetValue; }

        #endregion

        #region adc specification stuff

        /// <summary>
        /// Gets the adcv reference.
        /// </summary>
        /// <value>The adcv reference.</value>
        public double ADCVRef { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.ADCVRef; }

        /// <summary>
        /// Gets the ignore in board bring up sequence.
        /// </summary>
        /// <value>The ignore in board bring up sequence.</value>
        public bool IgnoreInBoardBringUpSequence { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.IgnoreInBoardBringUpSequence; }


        /// <summary>
        /// Gets the name of the adc unit.
        /// </summary>
        /// <value>The name of the adc unit.</value>
        public string ADCUnitName { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.ADCUnitName; }

        /// <summary>
        /// Gets the type of the adc sense.
        /// </summary>
        /// <value>The type of the adc sense.</value>
        public eSenseType ADCSenseType { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.ADCSenseType; }


        /// <summary>
        /// Gets a value indicating whether [adc enable polling].
        /// </summary>
        /// <value><c>true</c> if [adc enable polling]; otherwise, <c>false</c>.</value>
        public bool ADCEnablePolling { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.ADCEnablePolling; }
        /// <summary>
        /// Gets the hs gpio2 scale factor.
        /// </summary>
        /// <value>The hs gpio2 scale factor.</value>
        public double HS_Gpio2ScaleFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Gpio2ScaleFactor; }
        /// <summary>
        /// Gets the hs gpio2 offset value.
        /// </summary>
        /// <value>The hs gpio2 offset value.</value>
        public double HS_Gpio2OffsetValue { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Gpio2OffsetValue; }

        /// <summary>
        /// Gets the hs gpio3 scale factor.
        /// </summary>
        /// <value>The hs gpio3 scale factor.</value>
        public double HS_Gpio3ScaleFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Gpio3ScaleFactor; }
        /// <summary>
        /// Gets the hs gpio3 offset value.
        /// </summary>
        /// <value>The hs gpio3 offset value.</value>
        public double HS_Gpio3OffsetValue { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Gpio3OffsetValue; }

        /// <summary>
        /// Gets the obderen2970 ch0a scale factor.
        /// </summary>
        /// <value>The obderen2970 ch0a scale factor.</value>
        public double Obderen2970_Ch0AScaleFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item0ScaleFactor; }
        /// <summary>
        /// Gets the obderen2970 ch0b scale factor.
        /// </summary>
        /// <value>The obderen2970 ch0b scale factor.</value>
        public double Obderen2970_Ch0BScaleFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item1ScaleFactor; }

        /// <summary>
        /// Gets the obderen2970 ch1a scale factor.
        /// </summary>
        /// <value>The obderen2970 ch1a scale factor.</value>
        public double Obderen2970_Ch1AScaleFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item2ScaleFactor; }
        /// <summary>
        /// Gets the obderen2970 ch1b scale factor.
        /// </summary>
        /// <value>The obderen2970 ch1b scale factor.</value>
        public double Obderen2970_Ch1BScaleFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item3ScaleFactor; }

        /// <summary>
        /// Gets the obderen2970 ch0a offset factor.
        /// </summary>
        /// <value>The obderen2970 ch0a offset factor.</value>
        public double Obderen2970_Ch0AOffsetFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item0OffsetFactor; }
        /// <summary>
        /// Gets the obderen2970 ch0b offset factor.
        /// </summary>
        /// <value>The obderen2970 ch0b offset factor.</value>
        public double Obderen2970_Ch0BOffsetFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item1OffsetFactor; }

        /// <summary>
        /// Gets the obderen2970 ch1a offset factor.
        /// </summary>
        /// <value>The obderen2970 ch1a offset factor.</value>
        public double Obderen2970_Ch1AOffsetFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item2OffsetFactor; }
        /// <summary>
        /// Gets the obderen2970 ch1b offset factor.
        /// </summary>
        /// <value>The obderen2970 ch1b offset factor.</value>
        public double Obderen2970_Ch1BOffsetFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item3OffsetFactor; }

        /// <summary>
        /// Gets the name of the obderen2970 ch0a unit.
        /// </summary>
        /// <value>The name of the obderen2970 ch0a unit.</value>
        public string Obderen2970_Ch0AUnitName { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item0UnitName; }
        /// <summary>
        /// Gets the name of the obderen2970 ch0b unit.
        /// </summary>
        /// <value>The name of the obderen2970 ch0b unit.</value>
        public string Obderen2970_Ch0BUnitName { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item1UnitName; }

        /// <summary>
        /// Gets the name of the obderen2970 ch1a unit.
        /// </summary>
        /// <value>The name of the obderen2970 ch1a unit.</value>
        public string Obderen2970_Ch1AUnitName { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item2UnitName; }
        /// <summary>
        /// Gets the name of the obderen2970 ch1b unit.
        /// </summary>
        /// <value>The name of the obderen2970 ch1b unit.</value>
        public string Obderen2970_Ch1BUnitName { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item3UnitName; }

        /// <summary>
        /// Gets the name of the unit.
        /// </summary>
        /// <value>The name of the unit.</value>
        public string Obderen7841_IinUnitName { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item0UnitName; }
        /// <summary>
        /// Gets the name of the unit.
        /// </summary>
        /// <value>The name of the unit.</value>
        public string Obderen7841_IoutUnitName { [MethodImpl(MethodImplOptions.NoInlining)] get => Obderen7841_IinUnitName; }

        /// <summary>
        /// Gets the scale factor.
        /// </summary>
        /// <value>The scale factor.</value>
        public double Obderen7841_IinScaleFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item0ScaleFactor; }
        /// <summary>
        /// Gets the scale factor.
        /// </summary>
        /// <value>The scale factor.</value>
        public double Obderen7841_IoutScaleFactor { [MethodImpl(MethodImplOptions.NoInlining)] get => Obderen7841_IinScaleFactor; }

        /// <summary>
        /// Gets the offset value.
        /// </summary>
        /// <value>The offset value.</value>
        public double Obderen7841_IinOffsetValue { [MethodImpl(MethodImplOptions.NoInlining)] get => _page.Chip.Item0OffsetFactor; }
        /// <summary>
        /// Gets the offset value.
        /// </summary>
        /// <value>The offset value.</value>
        public double Obderen7841_IoutOffsetValue { [MethodImpl(MethodImplOptions.NoInlining)] get => Obderen7841_IinOffsetValue; }

        /// <summary>
        /// Gets the hs gpio mode.
        /// </summary>
        /// <value>The hs gpio mode.</value>
        public eGpioMode HS_GpioMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var mode = eGpioMode.Gpio2;
                // Chips other than Obderen4281 and Obderen4282 always report Gpio2. The
                // ILIM_ADJUST register is read only for these two types.
                if (GetChipInfo.MfrType == eMfrType.Obderen4282 || GetChipInfo.MfrType == eMfrType.Obderen4281)
                {
                    // The GPIO_MODE bit set selects Gpio2, clear selects Gpio3.
                    mode = ((GetFieldValue(CltPmbusCommand.ILIM_ADJUST_OBDEREN4281__SLASH__2.Name).CurrentValue.RawUShortVal & (ushort)eGpioModeMask.Obderen4281_And_Obderen4282_GpioMask) == (ushort)eGpioModeMask.Obderen4281_And_Obderen4282_GpioMask ? eGpioMode.Gpio2 : eGpioMode.Gpio3);
                }
                return mode;
            }
        }

        /// <summary>
        /// Gets the obderen4284 ADC resolution.
        /// </summary>
        /// <value>The obderen4284 ADC resolution.</value>
        public int OBDEREN4284_ADC_Resolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int adcResolution = 0;
                // Only the low three bits select the resolution. Codes 0, 2, 4, 6 and 1 map to
                // 2^8, 2^10, 2^12, 2^14 and 2^16 counts. Codes 3, 5 and 7 match no case, so
                // adcResolution stays 0 and the property returns -1, not a full-scale count.
                switch ((byte)(GetFieldValue(CltPmbusCommand.PGIO_CONFIG_OBDEREN4283__SLASH__4.Name).CurrentValue.RawUShortVal & 0x7))
                {
                    case 0:
                        // Math.Pow returns a double. The cast to int is exact for powers of two up
                        // to 2^16.
                        adcResolution = (int)Math.Pow(2, 8);
                        break;
                    case 2:
                        adcResolution = (int)Math.Pow(2, 10);
                        break;
                    case 4:
                        adcResolution = (int)Math.Pow(2, 12);
                        break;
                    case 6:
                        adcResolution = (int)Math.Pow(2, 14);
                        break;
                    case 1:
                        adcResolution = (int)Math.Pow(2, 16);
                        break;
                }

                // The result is the largest code, not the number of codes. For example, field
                // value 4 gives 2^12 = 4096 and returns 4095, and field value 1 gives 65536 and
                // returns 65535.
                return adcResolution - 1;
            }
        }
        #endregion

        /// <summary>
        /// Gets all fault responses.
        /// </summary>
        /// <value>All fault responses.</value>
        public IEnumerable<FieldValuePair> allFaultResponses
        {
            // This is a lazy iterator. Each read of the property walks the page's field list
            // again, so the retry checks always see current values.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Fault responses are taken from the chip's bag in the page registry, not
                // necessarily from _page. That bag can differ when a chip has several pages.
                foreach (var fvp in Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(_page.Chip).AllCurrentValues)
                {
                    // A field is treated as a fault response only by a substring match on its
                    // name. Renaming a PMBus field so that it no longer contains "FAULT_RESPONSE"
                    // drops it from both retry checks.
                    if (fvp.PmbusCommand.Name.Contains("FAULT_RESPONSE"))
                    {
                        yield return fvp;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [all fault responses are retry].
        /// </summary>
        /// <value><c>true</c> if [all fault responses are retry]; otherwise, <c>false</c>.</value>
        public bool AllFaultResponsesAreRetry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // If no writable fault response exists, either because all are read-only or none
                // match, this loop never runs and the property returns true.
                foreach (var fvp in allFaultResponses)
                {
                    if (fvp.IsReadOnly)
                        continue;
                    // The byte is passed to the constructor and also assigned to DataValue
                    // afterwards. Both steps are kept so that action and retry decode from the
                    // current register byte.
                    var faultResponse = new CltFaultResponseBase(fvp.PmbusCommand, _page, fvp.CurrentValue.ByteValue);
                    faultResponse.DataValue.ByteValue = fvp.CurrentValue.ByteValue;
                    // A response whose action is Inhibit is never counted
                    // against the result, whatever its retry field says. Any other response must
                    // retry infinitely, or the property is false.
                    if (faultResponse.action != eFaultShutdownAction.Inhibit && faultResponse.retry != eFaultRetryAction.Infinite_Retry)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [any fault responses are retry].
        /// </summary>
        /// <value><c>true</c> if [any fault responses are retry]; otherwise, <c>false</c>.</value>
        public bool AnyFaultResponsesAreRetry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no writable fault responses the loop is empty and the property returns
                // false. So AllFaultResponsesAreRetry can be true while this is false.
                foreach (var fvp in allFaultResponses)
                {
                    if (fvp.IsReadOnly)
                        continue;
                    var faultResponse = new CltFaultResponseBase(fvp.PmbusCommand, _page, fvp.CurrentValue.ByteValue);
                    faultResponse.DataValue.ByteValue = fvp.CurrentValue.ByteValue;
                    // The Inhibit action is excluded here too. The first
                    // other response with any retry setting except No_Retry makes the result true.
                    if (faultResponse.action != eFaultShutdownAction.Inhibit && faultResponse.retry != eFaultRetryAction.No_Retry)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the hs VFS out.
        /// </summary>
        /// <value>The hs VFS out.</value>
        public double HS_VfsOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The current-sense full-scale comes from the masked CONTROL register bits. Any
                // masked value outside the four named ranges throws ArgumentOutOfRangeException,
                // so callers must catch that for unexpected register contents.
                switch (GetFieldValue(CltPmbusCommand.CONTROL_OBDEREN4281__SLASH__2.Name).CurrentValue.RawUShortVal & (ushort)eCurrentSenseVoltageRangeMask.Obderen4281_And_Obderen4282_Mask)
                {
                    // The range name carries a longer decimal than the returned 5.5467. The
                    // returned value is what callers receive.
                    case ((ushort)(eCurrentSenseVoltageRange.Obderen4281_And_Obderen4282__Range_05_551333_mV)):
                        return 5.5467;
                    case ((ushort)(eCurrentSenseVoltageRange.Obderen4281_And_Obderen4282__Range_08_320_mV)):
                        return 8.32;
                    case ((ushort)(eCurrentSenseVoltageRange.Obderen4281_And_Obderen4282__Range_16_640_mV)):
                        return 16.64;
                    case ((ushort)(eCurrentSenseVoltageRange.Obderen4281_And_Obderen4282__Range_33_280_mV)):
                        return 33.28;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Gets the hs v range.
        /// </summary>
        /// <value>The hs v range.</value>
        public double HS_VRange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The comparison requires every bit of the mask to be set. A partly set mask falls
                // back to the 25.6 range.
                if ((GetFieldValue(CltPmbusCommand.MFR_CONFIG1.Name).CurrentValue.RawUShortVal & (ushort)eVoltageScaleMask.Obderen4282_And_Obderen4283_VoltageScaleMask) == (ushort)eVoltageScaleMask.Obderen4282_And_Obderen4283_VoltageScaleMask)
                {
                    return 102.4; // bigger range mode
                }

                return 25.6;//smaller range mode 
            }
        }

        /// <summary>
        /// Gets the hs telemetry VFS out.
        /// </summary>
        /// <value>The hs telemetry VFS out.</value>
        public double HS_TelemetryVfsOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For Obderen4281 and Obderen4282 the range is decoded from STATUS_CONTROL, not
                // CONTROL as in HS_VfsOut. The two properties can therefore disagree while a new
                // setting has not yet reached the status register.
                if (_chipInfo.MfrType == eMfrType.Obderen4281 || _chipInfo.MfrType == eMfrType.Obderen4282)
                {
                    switch (GetFieldValue(CltPmbusCommand.STATUS_CONTROL_OBDEREN4281__SLASH__2.Name).CurrentValue.RawUShortVal & (ushort)eCurrentSenseVoltageRangeMask.Obderen4281_And_Obderen4282_Mask)
                    {
                        case ((ushort)(eCurrentSenseVoltageRange.Obderen4281_And_Obderen4282__Range_05_551333_mV)):
                            return 5.5467;
                        case ((ushort)(eCurrentSenseVoltageRange.Obderen4281_And_Obderen4282__Range_08_320_mV)):
                            return 8.32;
                        case ((ushort)(eCurrentSenseVoltageRange.Obderen4281_And_Obderen4282__Range_16_640_mV)):
                            return 16.64;
                        case ((ushort)(eCurrentSenseVoltageRange.Obderen4281_And_Obderen4282__Range_33_280_mV)):
                            return 33.28;
                        default:
                            // An unrecognised masked value throws here rather than returning a
                            // default range.
                            throw new ArgumentOutOfRangeException();
                    }
                }
                // Obderen4283 and Obderen4284 use one fixed telemetry full-scale with no
                // register read.
                if (_chipInfo.Is4283_or_4)
                {
                    return 2.048;
                }
                else
                {
                    // Any chip type other than 4281, 4282, 4283 or 4284 throws
                    // NotImplementedException. Callers must guard on chip type before reading this
                    // property.
                    throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Gets the hs VGPIO scale.
        /// </summary>
        /// <value>The hs VGPIO scale.</value>
        public double HS_VGpioScale { [MethodImpl(MethodImplOptions.NoInlining)] get => HS_GpioMode == eGpioMode.Gpio2 ? HS_Gpio2ScaleFactor : HS_Gpio3ScaleFactor; }

        /// <summary>
        /// Gets the hs VGPIO offset.
        /// </summary>
        /// <value>The hs VGPIO offset.</value>
        public double HS_VGpioOffset { [MethodImpl(MethodImplOptions.NoInlining)] get => HS_GpioMode == eGpioMode.Gpio2 ? HS_Gpio2OffsetValue : HS_Gpio3OffsetValue; }

        /// <summary>
        /// Gets the hs t conversion.
        /// </summary>
        /// <value>The hs t conversion.</value>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public double HS_tConversion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Obderen4283 and Obderen4284 decode the conversion time from the averaging bits
                // of PGIO_CONFIG, which is the same register used for OBDEREN4284_ADC_Resolution.
                if (GetChipInfo.Is4283_or_4)
                {
                    switch ((byte)(GetFieldValue(CltPmbusCommand.PGIO_CONFIG_OBDEREN4283__SLASH__4.Name).CurrentValue.RawUShortVal & (byte)eObderen4281Obderen4283AdcAveragingMask.OBDEREN4281__SLASH__4283_Mask))
                    {
                        case (byte)(eObderen4281Obderen4283AdcAveraging.eSamples256):
                            return 1.004016064257028e-3;
                        case (byte)(eObderen4281Obderen4283AdcAveraging.eSamples1024):
                        // All 1024-sample variants, with or without dither, share one conversion
                        // time.
                        case (byte)(eObderen4281Obderen4283AdcAveraging.eSamples1024Dither1):
                        case (byte)(eObderen4281Obderen4283AdcAveraging.eSamples1024Dither2):
                        case (byte)(eObderen4281Obderen4283AdcAveraging.eSamples1024Dither3):
                            return 1.0030090270812437e-3;
                        case (byte)(eObderen4281Obderen4283AdcAveraging.eSamples4096):
                            return 8e-3;
                        case (byte)(eObderen4281Obderen4283AdcAveraging.eSamples16384):
                            return 64.10256410256411e-3;
                        case (byte)(eObderen4281Obderen4283AdcAveraging.eSamples65536):
                            return 255.7544757033248e-3;
                        default:
                            // Averaging codes without a named case throw rather than returning a
                            // guessed time.
                            throw new ArgumentOutOfRangeException();
                    }
                }
                if (GetChipInfo.MfrType == eMfrType.Obderen4286 || GetChipInfo.MfrType == eMfrType.Obderen4287)
                {
                    // For Obderen4286 and Obderen4287 the high-rail bit picks one of two values,
                    // and the division by 1000 scales the result. For example, with the bit set,
                    // 2.264 / 1000 = 0.002264; with it clear, 0.283 / 1000 = 0.000283.
                    return ((GetFieldValuePair(CltPmbusCommand.MFR_ADC_CONFIG.Name).CurrentValue.RawULongVal & (ulong)eMFR_ADC_CONFIG.HighRail) == (ulong)eMFR_ADC_CONFIG.HighRail ? 2.264 : 0.283) / 1000;
                }
                else
                {
                    // All remaining chip types are decoded from ILIM_ADJUST. Only two
                    // conversion-time codes are known, and any other masked value throws.
                    switch (GetFieldValue(CltPmbusCommand.ILIM_ADJUST_OBDEREN4281__SLASH__2.Name).CurrentValue.RawUShortVal & (ushort)eHSConversionTimeMask.Obderen4281_And_Obderen4282_Mask)
                    {
                        case (ushort)eHSConversionTime.Obderen4281_Or_Obderen4282_0__065535mS:
                            return 0.065535;
                        case (ushort)eHSConversionTime.Obderen4281_Or_Obderen4282_1__0_104858mS:
                            return 1.0486;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }


        /// <summary>
        /// Gets the HS meter mode integrates.
        /// </summary>
        /// <value>The HS meter mode integrates.</value>
        public eHSMeterModeIntegrates HsMeterModeIntegrates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The order of the checks matters. 4283/4284 and 4286/4287 are tested first, and
                // every other chip falls through to the CLOCK_DECIMATOR decode.
                if (GetChipInfo.Is4283_or_4)
                {
                    // For 4283/4284 the meter integrates power only when the fast-timer field
                    // equals the slow setting. Every other fast-timer value means current.
                    if ((GetFieldValuePair(CltPmbusCommand.CONFIG_OBDEREN4283__SLASH__4.Name).CurrentValue.RawULongVal & (ulong)eOBDEREN4283CurrentConfigurationMask.Fast_Timer_Mask) == (ulong)eOBDEREN4283_FastTimerDecode.Slow_113Hz)
                    {
                        return eHSMeterModeIntegrates.Power;
                    }
                    else
                    {
                        return eHSMeterModeIntegrates.Current;
                    }
                }
                else if (GetChipInfo.MfrType == eMfrType.Obderen4286 || GetChipInfo.MfrType == eMfrType.Obderen4287)
                {
                    // For 4286/4287 the meter integrates current only when the current bit of
                    // MFR_METER_CONTROL is set. If the bit is clear, it integrates power.
                    if ((GetFieldValuePair(CltPmbusCommand.MFR_METER_CONTROL.Name).CurrentValue.RawULongVal & (ulong)eOBDEREN4286MeterControlMask.Current) != (ulong)eOBDEREN4286MeterControlMask.Current)
                    {
                        return eHSMeterModeIntegrates.Power;
                    }
                    else
                    {
                        return eHSMeterModeIntegrates.Current;
                    }
                }
                else
                {
                    // For all other chips only the low byte of CLOCK_DECIMATOR is checked. With
                    // the Clk2 bit clear the meter integrates power, and with it set the meter
                    // integrates current.
                    if ((GetFieldValuePair(CltPmbusCommand.CLOCK_DECIMATOR_OBDEREN4281__SLASH__2.Name).CurrentValue.ByteValue & (byte)eHotSwapVoltageScalingMask.Clk2_Mask) != (byte)eHotSwapVoltageScalingMask.Clk2_Mask)
                    {
                        return eHSMeterModeIntegrates.Power;
                    }
                    else
                    {
                        return eHSMeterModeIntegrates.Current;
                    }
                }
            }
        }
    }
}
