/*
 * The static constructor runs its one call once; calling the empty Initialize is what triggers it.
 */
namespace ModuleInitialization
{
    internal static class ModuleInitializer
    {
        static ModuleInitializer()
        {
            HKNOKIFBAAOEMKNAIDOGGEPMCKMLGBMFPCKG.MHFJBDPHHLHPFNMMIDGEOJBOJJKHALBJKOKP.EHOLJCLPBFPEPKPDCIANFLFNKGONGBAICFNM();
        }

        internal static void Initialize() { }
    }
}
