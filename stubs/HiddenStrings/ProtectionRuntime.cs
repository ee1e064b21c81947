// Stand-in for the protection tool's start-up runtime, which the first commit calls but does not hold.
// Every Initialize() does nothing.

namespace zfR33ABPehaUECTATZ
{
    public static class Ex2MgV2OuE9oMg3nqf
    {
        public static void lQVmSXbzOS2Yf() { }
    }
}

namespace HKNOKIFBAAOEMKNAIDOGGEPMCKMLGBMFPCKG
{
    public static class MHFJBDPHHLHPFNMMIDGEOJBOJJKHALBJKOKP
    {
        public static void EHOLJCLPBFPEPKPDCIANFLFNKGONGBAICFNM() { }
    }
}

public static class RuntimeSupport
{
    public static class Bootstrap { public static void Initialize() { } }
    public static class ModuleInitializer { public static void Initialize() { } }
    public static class StartupGuard { public static void Initialize() { } }
    public static class TypeInitializer { public static void Initialize() { } }
}

namespace Startup
{
    public static class ModuleInitializer
    {
        public static void Initialize() { }
    }
}

public static class RuntimeProtection
{
    public static class Bootstrap { public static void Initialize() { } }
}

namespace DEPFKCCHKONGJKENGBCEDGANBNABPCNIMBFF
{
    public static class KEGKMCLJODGLNHNBPEPEIMDAJHHJFLNNHBLO
    {
        public static void FILBJIADJDFDDOGPHNKMPANFNHDCGLBDOOJE() { }
    }
}
