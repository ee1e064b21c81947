// Stand-in for IHTMLEventObj of Microsoft's mshtml interop assembly (Microsoft.mshtml.dll), which is
// not served here. The program's event sinks only receive it as the handlers' argument and read no
// member of it.

namespace mshtml
{
    public interface IHTMLEventObj
    {
    }
}
