using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    // Grid converters of the register value wrappers: raw hex, then the wrapper's text, expandable
    // into the wrapper's fields.

    /// <summary>
    /// MFR_PWM_MODE of the 3882
    /// </summary>
    public class CltMfrPwmModeObderen3882Converter : CltDataValueWrapperConverter<CltPwmModeObderen3882DataValue>
    {
    }

    /// <summary>
    /// MFR_PWM_MODE of the 3882-1
    /// </summary>
    public class CltMfrPwmModeObderen3882_1Converter : CltDataValueWrapperConverter<CltPwmModeObderen3882_1DataValue>
    {
    }

    /// <summary>
    /// MFR_PWM_MODE of the 3884
    /// </summary>
    public class CltMfrPwmModeObderen3884Converter : CltDataValueWrapperConverter<CltPwmModeObderen3884DataValue>
    {
    }

    /// <summary>
    /// MFR_PWM_MODE of the 3886
    /// </summary>
    public class CltMfrPwmModeObderen3886Converter : CltDataValueWrapperConverter<CltPwmModeObderen3886DataValue>
    {
    }

    /// <summary>
    /// MFR_PWM_COMP
    /// </summary>
    public class CltMfrPwmCompConverter : CltDataValueWrapperConverter<CltMfrPwmCompDataValue>
    {
    }

    /// <summary>
    /// MFR_PWM_COMP of the 7132
    /// </summary>
    public class CltMfrPwmCompObderen7132Converter : CltDataValueWrapperConverter<CltMfrPwmCompObderen7132DataValue>
    {
    }

    /// <summary>
    /// MFR_PWM_COMP of the 3888
    /// </summary>
    public class CltMfrPwmCompObderen3888Converter : CltDataValueWrapperConverter<CltMfrPwmCompObderen3888DataValue>
    {
    }

    /// <summary>
    /// VOUT_SCALE_LOOP of the 3888-1
    /// </summary>
    public class CltVoutScaleLoopObderen3888_1Converter : CltDataValueWrapperConverter<CltMfrObderen3888_1VoutScaleLoopDataValue>
    {
    }

    /// <summary>
    /// MFR_DELAY_TIME_UNIT of the LTP8800
    /// </summary>
    public class CltMfrDelayTimeUnitLtp8800Converter : CltDataValueWrapperConverter<CltMfrDelayTimeUnitLtp8800DataValue>
    {
    }

    /// <summary>
    /// MFR_SR_SETTING of the LTP8800
    /// </summary>
    public class CltMfrSRSettingLtp8800Converter : CltDataValueWrapperConverter<CltMfrSRSettingLtp8800DataValue>
    {
    }

    /// <summary>
    /// MFR_DEEP_LLM_DISABLE_SETTING of the LTP8800
    /// </summary>
    public class CltMfrDeepLLMDisableSettingLtp8800Converter : CltDataValueWrapperConverter<CltMfrDeepLLMDisableSettingLtp8800Value>
    {
    }

    /// <summary>
    /// MFR_VOUT_OV_FAST_SETTING of the LTP8800
    /// </summary>
    public class CltLtp8800MfrOvFastSettingConverter : CltDataValueWrapperConverter<CltLtp8800MfrFastFaultSettingDataValue>
    {
    }

    /// <summary>
    /// MFR_PWM_CONFIG of the 3882
    /// </summary>
    public class CltMfrPhaseObderen3882Converter : CltDataValueWrapperConverter<CltMfrPhaseObderen3882DataValue>
    {
    }

    /// <summary>
    /// MFR_PWM_CONFIG of the pre-release 3882
    /// </summary>
    public class CltMfrPhaseObderen3882PreConverter : CltDataValueWrapperConverter<CltMfrPhaseObderen3882PreDataValue>
    {
    }

    /// <summary>
    /// MFR_PWM_CONFIG of the 3884
    /// </summary>
    public class CltMfrPhaseObderen3884Converter : CltDataValueWrapperConverter<CltMfrPhaseObderen3884DataValue>
    {
    }

    /// <summary>
    /// MFR_PWM_CONFIG of the 3886
    /// </summary>
    public class CltMfrPhaseObderen3886Converter : CltDataValueWrapperConverter<CltMfrPhaseObderen3886DataValue>
    {
    }

    /// <summary>
    /// MFR_PWM_CONFIG of the 3887
    /// </summary>
    public class CltMfrPhaseObderen3887Converter : CltDataValueWrapperConverter<CltMfrPhaseObderen3887DataValue>
    {
    }

    /// <summary>
    /// MFR_LOAD_EMULATION
    /// </summary>
    public class CltMfrLoadEmulationConverter : CltDataValueWrapperConverter<CltMfrLoadEmulationDataValue>
    {
    }

    /// <summary>
    /// MFR_EIN_CONFIG
    /// </summary>
    public class CltMfrEinConfigV1Converter : CltDataValueWrapperConverter<CltMfrEinConfigV1DataValue>
    {
    }

    /// <summary>
    /// MFR_EIN_CONFIG_V2
    /// </summary>
    public class CltMfrEinConfigV2Converter : CltDataValueWrapperConverter<CltMfrEinConfigV2DataValue>
    {
    }

    /// <summary>
    /// MFR_PG_CONFIG
    /// </summary>
    public class CltMfrPgConfigConverter : CltDataValueWrapperConverter<CltMfrPgConfigDataValue>
    {
    }

    /// <summary>
    /// MFR_PG_GPO
    /// </summary>
    public class CltMfrPgGpoConverter : CltDataValueWrapperConverter<CltMfrPgGpoDataValue>
    {
    }

    /// <summary>
    /// MFR_GPS_DATA
    /// </summary>
    public class CltMfrGpsDataConverter : CltDataValueWrapperConverter<CltMfrGpsDataValue>
    {
    }

    /// <summary>
    /// MFR_CONFIG of the 2972
    /// </summary>
    public class CltObderen2972MfrConfigConverter : CltDataValueWrapperConverter<CltObderen2972MfrConfigDataValue>
    {
    }

    /// <summary>
    /// MFR_CONFIG of the 2974
    /// </summary>
    public class CltObderen2974MfrConfigConverter : CltDataValueWrapperConverter<CltObderen2974MfrConfigDataValue>
    {
    }

    /// <summary>
    /// MFR_CONFIG of the 2977
    /// </summary>
    public class CltObderen2977MfrConfigConverter : CltDataValueWrapperConverter<CltObderen2977MfrConfigDataValue>
    {
    }

    /// <summary>
    /// MFR_CONFIG of the 2978
    /// </summary>
    public class CltObderen2978MfrConfigConverter : CltDataValueWrapperConverter<CltObderen2978MfrConfigDataValue>
    {
    }

    /// <summary>
    /// MFR_ADC_CONTROL of the LT717x
    /// </summary>
    public class CltMfrAdcControlLt717xConverter : CltDataValueWrapperConverter<CltMfrAdcControlLt717xDataValue>
    {
    }

    /// <summary>
    /// MFR_FIRST_FAULT
    /// </summary>
    public class CltMfrFirstFaultConverter : CltDataValueWrapperConverter<CltMfrFirstFaultValue>
    {
    }

    /// <summary>
    /// VOUT_MODE
    /// </summary>
    public class CltVoutModeConverter : CltDataValueWrapperConverter<CltVOutModeValue>
    {
    }

    /// <summary>
    /// MFR_PWM_MODE of the LT717x
    /// </summary>
    public class CltMfrPwmModeLt717xConverter : CltExpandableWordWrapperConverter<CltPwmModeLt717xDataValue>
    {
    }

    /// <summary>
    /// MFR_CHAN_CONFIG of the LT717x
    /// </summary>
    public class CltMfrChanConfigLT717xConverter : CltExpandableWordWrapperConverter<CltMfrChanConfigLt717xDataValue>
    {
    }
}
