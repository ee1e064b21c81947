/*
 * Declares handlers named after HTML window events, all with empty bodies. Only onhelp returns a
 * value, true, which leaves default help in place; the rest return void and cannot change the
 * event.
 */
using System.Runtime.InteropServices;

namespace BrowserEvents
{
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlWindowEventSink
    {
        public void onafterprint(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onbeforeprint(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onbeforeunload(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onscroll(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onresize(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// Unlike the other handlers, onerror takes the error's description, URL and line number
        /// instead of an event object, and ignores all three.
        /// </summary>
        public void onerror(
            string description,
            string url,
            int line)
        {
        }
        public void onblur(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onfocus(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public bool onhelp(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        public void onunload(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        public void onload(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        internal HtmlWindowEventSink()
        {
        }
    }
}
