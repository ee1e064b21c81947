/*
 * Register codes grouped by block. The fault codes sit at 0, 8, 16 and 17, and the VDD and V12
 * blocks each run ADC, OV and UV upward from 40 and 56.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum eObderen2970Command
    {
        FAULT_OBDEREN2970 = 0,
        FAULT_EN_OBDEREN2970 = 8,
        FAULT_INDEX_OBDEREN2970 = 16,
        FAULT_LA_OBDEREN2970 = 17,
        IO_OBDEREN2970 = 23,
        ADC_MON_OBDEREN2970 = 24,
        VDD_ADC_OBDEREN2970 = 40,
        VDD_OV_OBDEREN2970,
        VDD_UV_OBDEREN2970,
        V12_ADC_OBDEREN2970 = 56,
        V12_OV_OBDEREN2970,
        V12_UV_OBDEREN2970,
        /// <summary>
        /// CH0_A runs from 64 to 68 and CH0_B from 72 to 74. CH1 repeats this layout 16 higher, so
        /// CH1_A_SERVO is 67 + 16 = 83.
        /// </summary>
        CH0_A_ADC_OBDEREN2970 = 64,
        CH0_A_OV_OBDEREN2970,
        CH0_A_UV_OBDEREN2970,
        CH0_A_SERVO_OBDEREN2970,
        CH0_A_IDAC_OBDEREN2970,
        CH0_B_ADC_OBDEREN2970 = 72,
        CH0_B_OV_OBDEREN2970,
        CH0_B_UV_OBDEREN2970,
        CH1_A_ADC_OBDEREN2970 = 80,
        CH1_A_OV_OBDEREN2970,
        CH1_A_UV_OBDEREN2970,
        CH1_A_SERVO_OBDEREN2970,
        CH1_A_IDAC_OBDEREN2970,
        CH1_B_ADC_OBDEREN2970 = 88,
        CH1_B_OV_OBDEREN2970,
        CH1_B_UV_OBDEREN2970,
        TEMP_ADC_OBDEREN2970 = 104
    }
}
