// Stand-in for IHTMLDocument and HTMLStyleSheetsCollection of Microsoft's mshtml interop assembly
// (Microsoft.mshtml.dll), which is not served here. The program's IHTMLDocument2
// (OBDEREN/src/mshtml/IHTMLDocument2.cs) derives from IHTMLDocument and hides its styleSheets.

namespace mshtml
{
    public interface IHTMLDocument
    {
        HTMLStyleSheetsCollection styleSheets { get; }
    }

    public interface HTMLStyleSheetsCollection
    {
    }
}
