/*
 * Supplies a do-nothing implementation of the form-element event interface. Every handler that
 * returns bool returns the constant true, and every void handler has an empty body, so no event
 * data is read or kept. The class has no fields, so instances share no state and the handlers may
 * be called in any order, or never. Every member, the constructor included, is marked NoInlining,
 * so the JIT keeps each one as its own call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated for COM. COM clients can
    /// therefore reach this object only through HTMLFormElementEvents, and any extra public method
    /// added here stays invisible to them.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLFormElementEvents_SinkHelper : mshtml.HTMLFormElementEvents
    {
        /// <summary>
        /// The constructor is internal and takes no arguments, so only code in this assembly can
        /// create an instance. It sets nothing because the class holds no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HTMLFormElementEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Returns true without looking at any input, as onsubmit below also does. The result is a
        /// constant, so every reset notification gets the same answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onreset()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onsubmit()
        {
            return true;
        }

        /// <summary>
        /// The focus and activation members from here through onactivate return nothing and have
        /// empty bodies, so calling them has no effect.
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
        /// Of the mouse members here, onmousewheel returns true while onmouseleave and onmouseenter
        /// are void and empty. The bool members are the only ones whose result reaches the caller.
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

        /// <summary>
        /// Resize and move come in pairs. The start members return true, while the end members, and
        /// onmove, do nothing.
        /// </summary>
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

        /// <summary>
        /// The before-activation and before-deactivation members return true, unlike onactivate and
        /// ondeactivate, which return nothing.
        /// </summary>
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

        /// <summary>
        /// onpage, onlayoutcomplete, onbeforeeditfocus and onreadystatechange take no arguments and
        /// leave no trace when called.
        /// </summary>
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

        /// <summary>
        /// The row and cell change members take no parameters, so no information about which rows
        /// or cells changed reaches this class.
        /// </summary>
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
        /// Each clipboard member from oncontextmenu through onbeforecut returns true. The before
        /// and after members of each pair return the same constant.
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

        /// <summary>
        /// Among the drag members, ondrop, ondragover, ondragenter and ondrag return true, while
        /// ondragleave and ondragend are void.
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

        /// <summary>
        /// In this data-binding group, onrowexit, onerrorupdate and onbeforeupdate are the only
        /// members that return a value, and each returns true.
        /// </summary>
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
        /// onselectstart returns true, while the mouse button and movement members after it are
        /// void and empty.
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

        /// <summary>
        /// Of the keyboard members, only onkeypress returns a value; onkeyup and onkeydown are
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeyup()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown()
        {
        }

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
        /// onhelp, like onclick and ondblclick just above, returns true, and it is the last member
        /// in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onhelp()
        {
            return true;
        }
    }
}
