// Stand-in for the protection tool's start-up runtime, which the first commit calls but does not hold.
// Every Initialize() does nothing.

namespace zfR33ABPehaUECTATZ
{
    public static class Ex2MgV2OuE9oMg3nqf
    {
        public static void lQVmSXbzOS2Yf() { }
    }
}

namespace fXpp3x1EOjhSVwuGF6g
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
    public static class Loader { public static void Initialize() { } }
    public static class ModuleInitializer { public static void Initialize() { } }
    public static class StartupGuard { public static void Initialize() { } }
    public static class TypeInitializer { public static void Initialize() { } }
}

public static class ProtectionRuntime
{
    public static class Bootstrap { public static void Initialize() { } }
}

public static class RuntimeBootstrap
{
    public static class Instance { public static void Initialize() { } }
}

public static class RuntimeGuard
{
    public static void Initialize() { }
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
