// Stand-in for InputSimulator's WindowsInput.Native.VirtualKeyCode (the Windows virtual-key codes). The code
// only passes it as a parameter type and names no key, so it declares none.
namespace WindowsInput.Native
{
    public enum VirtualKeyCode : ushort
    {
    }
}
