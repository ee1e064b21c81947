using Linear.Common.Interfaces;
using System.Linq;

namespace PRINOMEX
{
    /// <summary>
    /// Fluent helpers that wrap a chip info in one decorator each; the original object is never
    /// modified, so a caller can chain them and still keep the unwrapped parent.
    /// </summary>
    public static class MyExtensions
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IChipInfo WithSpecificVoutMode(this IChipInfo chipInfo, int exponent)
        {
            // Only VoutModeExponent changes; every other member still reads through to chipInfo.
            return new ChipInfoWithSpecificVoutMode(chipInfo, exponent);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IChipInfo WithImplicitVoutScale(this IChipInfo chipInfo, double implicitVoutScale)
        {
            // Only ImplicitVoutScale changes; every other member still reads through to chipInfo.
            return new ChipInfoWithImplicitVoutScale(chipInfo, implicitVoutScale);
        }
    }

    /// <summary>
    /// Builds per-page chip info for the 2971 family from the shared parent object held by the
    /// device property state.
    /// </summary>
    public class Obderen2971ChipInfoFactory
    {
        // Returns page-specialized IChipInfo objects from the parent 2971 IChipInfo object contained in
        // a device property state's chip info object.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IChipInfo Create(IChipInfo chipInfo, int page)
        {
            // Both values are derived from MfrType read off the incoming object, so wrapping an
            // already specialized object gives the same result as wrapping its parent.
            int exponent = getExponent(chipInfo.MfrType, page);

            double implicitVoutScale = getImplicitVoutScale(chipInfo.MfrType, page);

            // The scale wrapper is outermost, but each wrapper overrides a different member, so
            // reversing the order gives the same values.
            return chipInfo.WithSpecificVoutMode(exponent).WithImplicitVoutScale(implicitVoutScale);
        }

        // Returns chip info object that is not page-specialized. I.e. the parent IChipInfo object
        // from inside the device property state.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IChipInfo Create(IChipInfo chipInfo)
        {
            // The parent is returned as is, so its own exponent and scale are kept.
            return chipInfo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static int getExponent(eMfrType mfrType, int page)
        {           
            // Only the Obderen2971_3 variant on page 1 uses 2^(-13); a raw 8192 there reads as 1.0,
            // while with -10 it would read as 8.0.
            if (mfrType == eMfrType.Obderen2971_3 && page == 1)
            {
                return -13;
            }

            // The decimal point for all other 297x parts is: 2^(-10)
            return -10;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double getImplicitVoutScale(eMfrType mfrType, int page)
        {

            // Implicit transfer function isn't externally visible (meaning LTPP doesn't "see" or need to apply it in the
            // conversion of raw to real phyiscal value). So tell the foundation library to:
            // always cancel out that transfer function when performing raw to real conversions.
            if(mfrType == eMfrType.Obderen2971_2 || (mfrType == eMfrType.Obderen2971_1 && page == 1))
            {
                // Applies to every page of Obderen2971_2, but only to page 1 of Obderen2971_1; any other
                // type or page gets 1, leaving values unscaled.
                return -1;
            }

            return 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static  int[] getExponents(eMfrType mfrType)
        {
            // Index 0 is page 0 and index 1 is page 1; only two pages are covered.
            return new int[]{getExponent(mfrType, 0), getExponent(mfrType, 1)};
        }

    }
}
