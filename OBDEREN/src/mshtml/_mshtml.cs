/*
 * Provides two event sink classes that implement the document and object-element event interfaces
 * with no behaviour of their own: every void handler has an empty body and every bool handler
 * returns true. Neither class has fields or shared state. Calls can therefore arrive in any order
 * and any number of times without changing anything. ClassInterfaceType.None stops the runtime
 * from generating a class interface, so COM callers reach these objects only through the
 * interfaces they implement.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
namespace mshtml
{
    #region Events Interface Helpers
    // HTMLDocumentEvents Sink Helper
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLDocumentEvents_SinkHelper : HTMLDocumentEvents
    {
        /// <summary>
        /// NoInlining appears on every member here. It tells the JIT not to inline the method, so
        /// each call keeps its own stack frame even though the body is empty.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal HTMLDocumentEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Every handler that returns bool answers with a constant true, whatever the event, the
        /// document's state or how often it is called. The void handlers around it simply return.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforedeactivate()
        {
            // If the caller follows the HTML handler convention, where a false result cancels the
            // default action, this true lets the deactivation go ahead.
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforeactivate()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondeactivate()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onactivate()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onfocusout()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onfocusin()
        {
        }

        /// <summary>
        /// The handlers take no arguments, so the sink cannot tell which element or wheel movement
        /// raised the call. The answer is the same for every call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onmousewheel()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool oncontrolselect()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onselectionchange()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onbeforeeditfocus()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondataavailable()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondatasetchanged()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onpropertychange()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void oncellchange()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowsinserted()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowsdelete()
        {
        }

        /// <summary>
        /// The stop handler matches the rest: no work is done and the result is fixed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onstop()
        {
            return true;
        }

        /// <summary>
        /// Because nothing is checked before returning, no context-menu request is ever turned down
        /// by this sink.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool oncontextmenu()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onerrorupdate()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onselectstart()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondragstart()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowenter()
        {
        }

        /// <summary>
        /// Row handlers come in pairs, such as enter/exit and before/after update. In each pair the
        /// "before" or "exit" side returns a value and the other side returns nothing. Both sides
        /// are empty here, so the order they arrive in does not matter.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onrowexit()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onafterupdate()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onreadystatechange()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseover()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseout()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmouseup()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmousemove()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onmousedown()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onkeypress()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onkeyup()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onkeydown()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool ondblclick()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onclick()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onhelp()
        {
            return true;
        }

    }

    // HTMLObjectElementEvents Sink Helper
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HTMLObjectElementEvents_SinkHelper : HTMLObjectElementEvents
    {
        /// <summary>
        /// The object-element sink follows the same pattern as the document sink. It has no fields
        /// and its constructor has an empty body, so one instance can take any sequence of calls.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal HTMLObjectElementEvents_SinkHelper()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onreadystatechange()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void oncellchange()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowsinserted()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowsdelete()
        {
        }

        /// <summary>
        /// The error handler returns bool and the data handlers around it return void. This split
        /// follows the interface's signatures, not any logic in this class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onerror()
        {
            // The error is not stored or passed on, so nothing about it can be read back from this
            // object afterwards.
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondatasetcomplete()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondataavailable()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ondatasetchanged()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onrowenter()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onrowexit()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onerrorupdate()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void onafterupdate()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool onbeforeupdate()
        {
            // This is the last handler in the class. Like every other bool handler here, it
            // returns true without looking at any state.
            return true;
        }

    }
    #endregion

}
