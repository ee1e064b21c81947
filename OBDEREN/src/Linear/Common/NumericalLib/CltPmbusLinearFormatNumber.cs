/*
 * CltSettingBase stores a desired value and a derived limited value. Each change to DesiredSetting
 * recomputes ActualLimitedSetting through the subclass's mGetLimitedValue.
 * CltPmbusLinearFormatNumber declares no members.
 */
namespace Linear.Common.NumericalLib
{
    public abstract class CltSettingBase
    {
        private double mDesiredSetting;
        private double mActualLimitedSetting;

        public double DesiredSetting
        {
            get { return mDesiredSetting; }
            set
            {
                // Assigning an equal value skips the recompute. Until DesiredSetting first changes
                // from its initial 0.0, ActualLimitedSetting keeps its default 0 rather than
                // mGetLimitedValue(0).
                if (mDesiredSetting != value)
                {
                    mDesiredSetting = value;
                    mAdjustSetting();
                }
            }
        }
        public double ActualLimitedSetting { get { return mActualLimitedSetting; } }
        protected abstract double mGetLimitedValue(double input);

        protected void mAdjustSetting()
        {
            mActualLimitedSetting = mGetLimitedValue(mDesiredSetting);
        }
    }

    class CltPmbusLinearFormatNumber
    {

    }
}
