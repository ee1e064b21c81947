/*
 * Replaces only VoutModeExponent of a wrapped chip info with an exponent fixed at construction,
 * while every other query passes through ChipInfoDecorator. Obderen2971ChipInfoFactory supplies
 * -13 for Obderen2971_3 page 1 and -10 otherwise.
 */
using Linear.Common.Interfaces;

namespace PRINOMEX
{
    public class ChipInfoWithSpecificVoutMode : ChipInfoDecorator
    {
        private readonly int _exponent;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ChipInfoWithSpecificVoutMode(IChipInfo chipInfo, int exponent):
            base(chipInfo)
        {
            _exponent = exponent;
        }

        public override int VoutModeExponent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return _exponent;
            }
        }
    }
}
