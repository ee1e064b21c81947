/*
 * Receives MSHTML document events through one handler method per event, each taking an
 * IHTMLEventObj, and does no work in any of them. Every bool-returning handler returns a constant
 * true and every void handler has an empty body, so the sink never alters how the document reacts
 * to an event. The class keeps no fields and no shared state, so handlers can be called in any
 * order, any number of times, without affecting one another.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace LorveRia.Shell
{
    /// <summary>
    /// With ClassInterfaceType.None, interop generates no automatic class interface for this type,
    /// so COM callers reach these methods only through whatever interfaces the class implements
    /// rather than through a generated dispatch layout.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlDocumentEventSink
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink; it
        /// initialises nothing because the class has no fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HtmlDocumentEventSink()
        {
        }
        /// <summary>
        /// In MSHTML's event model, a false result from a cancelable handler cancels the event's
        /// default action; this one always returns true, so wheel scrolling goes ahead, and because
        /// eventObj is never read, a null argument changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onmousewheel(mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        /// <summary>
        /// A void handler cannot cancel through its return value, and the empty body leaves the end
        /// of a resize exactly as the document produced it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresizeend(mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// Start-phase handlers such as this one and onmovestart return true, so a resize or move
        /// is allowed to begin; the matching end and progress handlers are empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)
        ]
        public bool onresizestart
            (mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)
        ]
        public void onmoveend
            (mshtml.IHTMLEventObj eventObj)
        {
        }
        [MethodImpl
            (MethodImplOptions.NoInlining)]
        public
            bool onmovestart
            (mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true lets the user select a control element in the document as usual.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncontrolselect(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmove(
                mshtml.IHTMLEventObj eventObj
            )
        {
        }

        /// <summary>
        /// The focusout and focusin handlers are both empty, so focus can move between elements
        /// with no side effects, and the order in which the pair arrives does not matter.
        /// </summary>
        [MethodImpl(
            MethodImplOptions.NoInlining)
        ]
        public void onfocusout
                (
                    mshtml.IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocusin(
            mshtml.IHTMLEventObj eventObj
        )
        {
        }

        /// <summary>
        /// The before-activate and before-deactivate checks both return true, so every activation
        /// change is permitted; the ondeactivate and onactivate notifications that follow do
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate(mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate(mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondeactivate(
                mshtml.IHTMLEventObj eventObj
        )
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onactivate(mshtml.IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseleave(mshtml.IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(
            MethodImplOptions.NoInlining
        )]
        public void onmouseenter
            (mshtml.IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// Page and layout-completion notifications carry nothing to cancel, and both bodies are
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onpage(
            mshtml.IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(
            MethodImplOptions
                .NoInlining)
        ]
        public void
        onlayoutcomplete
            (
            mshtml.IHTMLEventObj eventObj
            )
        {
        }

        /// <summary>
        /// Nothing waits on ready-state changes here, so no work is deferred until the document
        /// finishes loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onreadystatechange(mshtml.IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// The data-binding notifications for cell changes, inserted rows and deleted rows are all
        /// empty, so bound data changes produce no reaction in this sink.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void oncellchange(
                mshtml.IHTMLEventObj eventObj
        )
        {
        }

        [MethodImpl(
            MethodImplOptions.NoInlining
        )]
        public
            void
                onrowsinserted
            (
            mshtml.IHTMLEventObj eventObj
        )
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)
        ]
        public void onrowsdelete(mshtml.IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// Returning true leaves the document's own context menu in place instead of suppressing
        /// it.
        /// </summary>
        [MethodImpl(
            MethodImplOptions.NoInlining
        )]
        public
            bool oncontextmenu
                (
                mshtml.IHTMLEventObj eventObj
            )
        {
            return true;
        }
        /// <summary>
        /// All the clipboard handlers, from onpaste through onbeforecut, return true, so paste,
        /// copy and cut operations and their before-phase checks run with their default behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onpaste(
                mshtml.IHTMLEventObj eventObj
            )
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            bool onbeforepaste
            (mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncopy(
            mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onbeforecopy(mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool oncut(mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            bool onbeforecut
                (
                mshtml.IHTMLEventObj eventObj
            )
        {
            return true;
        }
        /// <summary>
        /// Among the drag-and-drop handlers, ondrop, ondragover, ondragenter and ondrag return
        /// true, so no drop target or drag step is refused; ondragleave and ondragend are empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondrop(
                mshtml.IHTMLEventObj eventObj
            )
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            void ondragleave(mshtml.IHTMLEventObj eventObj)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            bool ondragover
                (
                mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ondragenter(mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondragend(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            bool ondrag(
                mshtml.IHTMLEventObj eventObj
            )
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onresize(
            mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// Blur, focus and scroll notifications have empty bodies, so no element position or focus
        /// state is recorded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void onblur(
            mshtml.IHTMLEventObj eventObj
            )
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfocus
            (
            mshtml.IHTMLEventObj eventObj
        )
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            void
            onscroll(mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// Property changes, lost mouse capture and data-set completion or arrival are
        /// notifications only, and all of them are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)
        ]
        public void onpropertychange
            (mshtml.IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onlosecapture(mshtml.IHTMLEventObj eventObj)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete
            (mshtml.IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondataavailable(
                mshtml.IHTMLEventObj eventObj
            )
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ondatasetchanged(
                mshtml.IHTMLEventObj eventObj
            )
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onrowenter(
            mshtml.IHTMLEventObj eventObj)
        {
        }

        /// <summary>
        /// The row-exit, error-update and before-update checks return true, so the sink never
        /// vetoes a data-bound row change or update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            bool onrowexit
                (
                mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining
        )
        ]
        public
            bool onerrorupdate
                (
                mshtml.IHTMLEventObj eventObj
            )
        {
            return true;
        }

        [MethodImpl(
            MethodImplOptions.NoInlining
        )]
        public
            void onafterupdate
                (
                mshtml.IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(
            MethodImplOptions.NoInlining)]
        public bool onbeforeupdate(mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true here and in onselectstart lets dragging and text selection begin
        /// normally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)
        ]
        public
            bool ondragstart
                (
                mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onfilterchange(
                mshtml.IHTMLEventObj eventObj
        )
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool onselectstart(mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// The mouse button, movement, over and out handlers are empty and read no coordinates or
        /// button state from eventObj.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseup(mshtml.IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousedown(mshtml.IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmousemove
            (mshtml.IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onmouseover(mshtml.IHTMLEventObj eventObj)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void
            onmouseout(mshtml.IHTMLEventObj eventObj)
        {
        }
        /// <summary>
        /// The key-up and key-down handlers are empty, while onkeypress returns true, so no
        /// keystroke is suppressed.
        /// </summary>
        [MethodImpl(
            MethodImplOptions.NoInlining
        )]
        public void onkeyup(
                    mshtml.IHTMLEventObj eventObj
        )
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onkeydown
            (mshtml.IHTMLEventObj eventObj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining
        )]
        public
            bool onkeypress
            (
            mshtml.IHTMLEventObj eventObj
            )
        {
            return true;
        }

        /// <summary>
        /// Double-click and click both return true, so link navigation and other default click
        /// actions proceed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            bool ondblclick
            (
            mshtml.IHTMLEventObj eventObj
            )
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)
        ]
        public bool onclick(mshtml.IHTMLEventObj eventObj)
        {
            return true;
        }

        /// <summary>
        /// Returning true leaves the document's default help action uncancelled, like every other
        /// bool-returning handler in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining
        )]
        public
            bool onhelp
                (
                mshtml.IHTMLEventObj eventObj
            )
        {
            return true;
        }
    }
}
