namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// ILIM_ADJUST of the Obderen4281/4282: GPIO_MODE is bit 1 (Obderen4282IlimAdjustRegModel).
    /// </summary>
    public enum eGpioModeMask
    {
        Obderen4281_And_Obderen4282_GpioMask = 0x02,
    }

    /// <summary>
    /// CONTROL and STATUS_CONTROL of the Obderen4281/4282: the range code sits in bits 1-0, the
    /// one field the two registers share (Obderen4282StatusControlRegModel).
    /// </summary>
    public enum eCurrentSenseVoltageRangeMask
    {
        Obderen4281_And_Obderen4282_Mask = 0x03,
    }

    public enum eCurrentSenseVoltageRange
    {
        Obderen4281_And_Obderen4282__Range_05_551333_mV = 0,
        Obderen4281_And_Obderen4282__Range_08_320_mV = 1,
        Obderen4281_And_Obderen4282__Range_16_640_mV = 2,
        Obderen4281_And_Obderen4282__Range_33_280_mV = 3,
    }

    /// <summary>
    /// MFR_CONFIG1: VRANGE_SELECT is bit 1, set for the 102.4 V range (Obderen4286MfrConfig1RegModel).
    /// </summary>
    public enum eVoltageScaleMask
    {
        Obderen4282_And_Obderen4283_VoltageScaleMask = 0x02,
    }

    /// <summary>
    /// PGIO_CONFIG of the Obderen4283/4284: the ADC field is bits 2-0 (Obderen4284PgioConfigRegModel).
    /// </summary>
    public enum eObderen4281Obderen4283AdcAveragingMask
    {
        OBDEREN4281__SLASH__4283_Mask = 0x07,
    }

    public enum eObderen4281Obderen4283AdcAveraging
    {
        eSamples256 = 0,
        eSamples1024 = 1,
        eSamples1024Dither1 = 2,
        eSamples1024Dither2 = 3,
        eSamples1024Dither3 = 4,
        eSamples4096 = 5,
        eSamples16384 = 6,
        eSamples65536 = 7,
    }

    /// <summary>
    /// MFR_ADC_CONFIG of the Obderen4286/4287: bit 7 is 15_BIT_MODE (Obderen4286MfrAdcConfigRegModel).
    /// </summary>
    public enum eMFR_ADC_CONFIG
    {
        HighRail = 0x80,
    }

    /// <summary>
    /// ILIM_ADJUST of the Obderen4281/4282: bit 0 picks the 16-bit ADC mode (Obderen4282IlimAdjustRegModel).
    /// </summary>
    public enum eHSConversionTimeMask
    {
        Obderen4281_And_Obderen4282_Mask = 0x01,
    }

    public enum eHSConversionTime
    {
        Obderen4281_Or_Obderen4282_0__065535mS = 0,
        Obderen4281_Or_Obderen4282_1__0_104858mS = 1,
    }

    /// <summary>
    /// CONFIG of the Obderen4283/4284: bit 0 is INTEGRATE_I (Obderen4284ConfigRegModel).
    /// </summary>
    public enum eOBDEREN4283CurrentConfigurationMask
    {
        Fast_Timer_Mask = 0x01,
    }

    public enum eOBDEREN4283_FastTimerDecode
    {
        Slow_113Hz = 0x00,
    }

    /// <summary>
    /// MFR_METER_CONTROL of the Obderen4286: SEL_METER_I is bit 5 (Obderen4286MfrMeterControlRegModel).
    /// </summary>
    public enum eOBDEREN4286MeterControlMask
    {
        Current = 0x20,
    }

    /// <summary>
    /// CLOCK_DECIMATOR of the Obderen4281/4282: COULOMB_METER is bit 7 (Obderen4282ClockDecimatorRegModel).
    /// </summary>
    public enum eHotSwapVoltageScalingMask
    {
        Clk2_Mask = 0x80,
    }
}
