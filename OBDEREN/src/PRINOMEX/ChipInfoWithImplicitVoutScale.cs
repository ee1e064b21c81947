/*
 * Replaces one answer of a wrapped chip info: ImplicitVoutScale returns the value fixed at
 * construction, while every other query still reaches the wrapped object through
 * ChipInfoDecorator. Obderen2971ChipInfoFactory creates it with -1 or 1, depending on manufacturer
 * type and page.
 */
using Linear.Common.Interfaces;

namespace PRINOMEX
{
    public class ChipInfoWithImplicitVoutScale : ChipInfoDecorator
    {
        
        private readonly double _implicitVoutScale;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ChipInfoWithImplicitVoutScale(IChipInfo chipInfo, double implicitVoutScale) : base(chipInfo)
        {
            _implicitVoutScale = implicitVoutScale;
        }

        public override double ImplicitVoutScale
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _implicitVoutScale;
            }
        }


    }
}
