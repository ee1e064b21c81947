/*
 * Gives the program an object that satisfies the HTMLStyleElementEvents interface while reacting
 * to none of its events. Every void handler returns at once, and every bool handler returns the
 * constant true, so a caller raising an event through this object gets no side effect and the same
 * answer each time. The class keeps no fields, so calls share no state and may come in any order
 * or any number of times. Because ClassInterfaceType.None is set, COM sees only the implemented
 * interface rather than a generated class interface.
 */
namespace mshtml
{
    using System.CodeDom.Compiler;
    using System.Data.SqlClient;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// With no class interface generated, a public method added here but not declared on
    /// HTMLStyleElementEvents is not reachable by COM callers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLStyleElementEvents_SinkHelper : HTMLStyleElementEvents
    {
        /// <summary>
        /// Internal, so only code in this assembly can construct the sink; the body is empty
        /// because there are no fields to set up. NoInlining, repeated on every member, stops the
        /// JIT from inlining these bodies into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLStyleElementEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Void handlers like this one have no result to report, so an empty body means raising the
        /// event changes nothing here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onerror()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onload()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusout()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate()
        {
        }

        /// <summary>
        /// First of the bool handlers; none of these methods takes parameters or reads state, so
        /// each returns true on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseenter()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend()
        {
        }

        /// <summary>
        /// Paired with onresizeend above; neither records anything, so a start with no matching end
        /// leaves nothing half done.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onresizestart()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmoveend()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmovestart()
        {
            return true;
        }

        /// <summary>
        /// The result goes back to whoever raised the event; fixing it at true means this sink
        /// never gives a different answer from one call to the next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlayoutcomplete()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onbeforeeditfocus()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsinserted()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowsdelete()
        {
        }

        /// <summary>
        /// Under the DHTML event model a false result is what cancels an event's default action, so
        /// returning true here and in the clipboard and drag handlers below leaves those actions in
        /// place; changing any of them to false is where this sink would start to alter the
        /// caller's behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforepaste()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecut()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave()
        {
        }

        /// <summary>
        /// ondragover and ondragenter can be raised many times during one drag; with no state and a
        /// constant result, repeated calls are harmless.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragover()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrag()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onblur()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onscroll()
        {
        }

        /// <summary>
        /// Property-change notifications can arrive often; the empty body keeps each one cheap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpropertychange()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter()
        {
        }

        /// <summary>
        /// The data-binding handlers from here on (onrowexit, onerrorupdate, onbeforeupdate) also
        /// answer true, so a row exit or update is never refused by this sink.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onrowexit()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onerrorupdate()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onafterupdate()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragstart()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange()
        {
        }

        /// <summary>
        /// Selection start is answered with the same fixed true as every other bool handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseout()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown()
        {
        }

        /// <summary>
        /// Among the keyboard and click handlers, onkeyup and onkeydown are void while onkeypress,
        /// ondblclick and onclick return bool; each signature has to match the interface member it
        /// implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onkeypress()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondblclick()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onclick()
        {
            return true;
        }

        /// <summary>
        /// Like the rest, this returns true, so every member the class implements has a body that
        /// completes without throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp()
        {
            return true;
        }
    }
}
