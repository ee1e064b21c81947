namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public partial class CltMfrPwmConfigDravelio
    {
        public partial class DataValue
        {
            public enum eISUMPathSelect
            {
                Reconstruction=0x0,
                LowPass=0x1,
                Bypass1=0x2,
                Bypass2=0x3,
            };
            

            public enum eISUMFilter
            {
                MHzHalf=0x0,
                MHz1=0x1,
                MHz2=0x2,
                MHz4=0x3,
            };
            

            public enum eDVIDGain
            {
                Minus15=0x00,
                Minus10=0x01,
                Minus5=0x02,
                Zero=0x03,
                Plus5=0x04,
                Plus10=0x05,
                Plus15=0x06,
                Plus20=0x07,
            };
            

            public enum eVcResistance
            {
                VcRes0 = 0,
                VcRes1,
                VcRes2,
                VcRes3,
                VcRes4,
                VcRes5,
                VcRes6,
                VcRes7
            };
            

            public enum eVcBoost
            {
                VcBoost1=0x0,
                VcBoost2=0x1,
                VcBoost3=0x2,
                VcBoost4=0x3,
            };
            

            public enum eVcGm
            {
                VcGm0=0x0,
                VcGm1=0x1,
                VcGm2=0x2,
                VcGm3=0x3,
                VcGm4=0x4,
                VcGm5=0x5,
                VcGm6=0x6,
            };
            

            public enum eDecayExit
            {
                Decay20mV=0x0,
                Decay30mV=0x1,
                Decay40mV=0x2,
                Decay50mV=0x3,
            };
            

            public enum eCurrentSharingStepSize
            {
                PlusMinus1=0x0,
                PlusMinus2=0x1,
                PlusMinus3=0x2,
                PlusMinus4=0x3,
            };
            
        }
    }
}
