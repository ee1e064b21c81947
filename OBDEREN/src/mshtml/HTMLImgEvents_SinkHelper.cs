/*
 * Supplies an implementation of the HTMLImgEvents interface in which each handler either does
 * nothing or returns true, so an instance can be handed to code that expects that interface
 * without reacting to any event. The class keeps no fields and shares no state, so handlers may be
 * called in any order and any number of times with the same outcome. Methods with a void result
 * simply return, and methods with a bool result return the constant true no matter how often or in
 * which order they are invoked. Instances can only be constructed from inside this assembly.
 */
namespace mshtml
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface for this type,
    /// so COM callers reach these methods only through the implemented HTMLImgEvents interface and
    /// its member layout; adding extra public methods here does not expose them to COM clients.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLImgEvents_SinkHelper : HTMLImgEvents
    {

        #region None-Variant methods

        /// <summary>
        /// NoInlining, repeated on every member, keeps each handler as its own method body that the
        /// JIT compiler will not fold into its callers; removing it from one handler would let that
        /// handler be treated differently from the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onabort()
        {
        }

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
        /// Handlers declared with a bool result, starting here, answer true on each call; the value
        /// is fixed and computed from nothing, so a caller checking it sees the same answer every
        /// time.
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
        /// onresizestart returns true while its partner onresizeend returns nothing; the start and
        /// end pairs in this class, like onmovestart and onmoveend, differ only in whether the
        /// interface gives them a result.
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
        /// Changing any of these constants to false alters what the invoking side receives for that
        /// event; the signatures themselves must stay as they are because they have to match the
        /// implemented interface members exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontextmenu()
        {
            return true;
        }

        /// <summary>
        /// The clipboard handlers (paste, copy, cut and their before variants) each return true and
        /// read nothing, so no clipboard content is inspected here.
        /// </summary>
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

        /// <summary>
        /// Drag handlers mix result types: ondrop, ondragover, ondragenter, ondrag and ondragstart
        /// return true, while ondragleave and ondragend are void.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragleave()
        {
        }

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
        /// onrowexit, onerrorupdate and onbeforeupdate return true, whereas neighbouring data
        /// handlers such as onrowenter and onafterupdate have no result.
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
        /// Among the keyboard handlers only onkeypress has a result; onkeyup and onkeydown are void
        /// and return immediately.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp()
        {
            return true;
        }

        /// <summary>
        /// The internal constructor limits creation to code in this assembly; it takes no arguments
        /// and initialises nothing because the class holds no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLImgEvents_SinkHelper()
        {
        }
        #endregion
    }
}
