/*
 * Implements every member of the HTMLMapEvents interface with a body that does no work, so an
 * instance can be passed wherever that interface is expected. Void methods are empty, and each
 * bool method returns the constant true without reading anything. The class has no fields, so
 * calls may come in any order, repeatedly or never, and no call affects another. To add behaviour,
 * fill in a body here, keeping each signature exactly as the interface declares it or the class
 * stops compiling.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace mshtml
{
    /// <summary>
    /// With ClassInterfaceType.None, COM interop generates no class interface for this type. COM
    /// callers therefore reach the object only through the interfaces it implements, and any public
    /// method added outside HTMLMapEvents is invisible to them.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLMapEvents_SinkHelper : HTMLMapEvents
    {
        #region Methods

        /// <summary>
        /// NoInlining keeps the JIT from folding this empty body into its caller, so each
        /// invocation stays a real call to this method. The same attribute is repeated on every
        /// member below, including the constructor.
        /// </summary>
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
        /// The bool handlers, starting here, differ from the void ones only in handing back a
        /// value. That value is the literal true, so a caller gets the same result for every such
        /// event regardless of when or how often it fires.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel()
        {
            // The result is fixed at true. Changing it to false would change what every caller
            // receives for this event, so see how the returned value is used before altering it.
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
        /// The context-menu and clipboard handlers that follow (paste, copy, cut and their before
        /// forms) all return true and do nothing else.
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
        /// In the data-binding group, onrowexit, onerrorupdate and onbeforeupdate return true,
        /// while onrowenter, onafterupdate and the dataset handlers are void. The split comes from
        /// the interface signatures, not from any logic in this class.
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
        /// onkeypress returns a bool while onkeyup and onkeydown above it are void, again matching
        /// the declared signatures. None of the three looks at any key.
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
        /// The constructor is internal, so only code in the same assembly can create an instance.
        /// It takes no arguments and sets nothing, since the class holds no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLMapEvents_SinkHelper()
        {
        }

        #endregion
    }
}
