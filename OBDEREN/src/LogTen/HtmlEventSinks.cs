/*
 * Two stateless sink classes whose public method names match html document and element events.
 * Each bool handler returns true and each void handler has an empty body, so none of them acts on
 * or cancels an event. ClassInterface(None) stops COM interop from generating a class interface
 * for either class. With no fields, the handlers can run in any order and any number of times.
 */
using System.Runtime.InteropServices;

namespace LogTen{
    /// <summary>
    /// Receives the events of a hosted html document.
    /// Every handler lets the default behaviour go on.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlDocumentEventSink{
        /// <summary>
        /// Standard constructor.
        /// </summary>
        internal HtmlDocumentEventSink(){
        }
        /// <summary>
        /// Only the handlers that return bool can affect their event. Returning false from one of
        /// them is the way to cancel that event, while the void handlers can only observe.
        /// </summary>
        public bool onbeforedeactivate(){
            return true;
        }
        public bool onbeforeactivate(){
            return true;
        }
        public void ondeactivate(){
        }
        public void onactivate(){
        }
        public void onfocusout(){
        }
        public void onfocusin(){
        }
        public bool onmousewheel(){
            return true;
        }
        public bool oncontrolselect(){
            return true;
        }
        public void onselectionchange(){
        }
        public void onbeforeeditfocus(){
        }
        public void ondatasetcomplete(){
        }
        public void ondataavailable(){
        }
        public void ondatasetchanged(){
        }
        public void onpropertychange(){
        }
        public void oncellchange(){
        }
        public void onrowsinserted(){
        }
        public void onrowsdelete(){
        }
        public bool onstop(){
            return true;
        }
        public bool oncontextmenu(){
            return true;
        }
        public bool onerrorupdate(){
            return true;
        }
        public bool onselectstart(){
            return true;
        }
        public bool ondragstart(){
            return true;
        }
        public void onrowenter(){
        }
        public bool onrowexit(){
            return true;
        }
        public void onafterupdate(){
        }
        public bool onbeforeupdate(){
            return true;
        }
        public void onreadystatechange(){
        }
        public void onmouseover(){
        }
        public void onmouseout(){
        }
        public void onmouseup(){
        }
        public void onmousemove(){
        }
        public void onmousedown(){
        }
        /// <summary>
        /// Because onkeypress returns true and onkeydown and onkeyup are empty, no key event is
        /// altered by this class.
        /// </summary>
        public bool onkeypress(){
            return true;
        }
        public void onkeyup(){
        }
        public void onkeydown(){
        }
        public bool ondblclick(){
            return true;
        }
        public bool onclick(){
            return true;
        }
        public bool onhelp(){
            return true;
        }
    }
    /// <summary>
    /// Receives the data events of a hosted html element.
    /// Every handler lets the default behaviour go on.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class HtmlDataEventSink{
        /// <summary>
        /// Standard constructor.
        /// </summary>
        internal HtmlDataEventSink(){
        }
        /// <summary>
        /// This sink's handlers have the same names and return types as the data and row handlers
        /// of the document sink, plus onerror, which only this class has.
        /// </summary>
        public void onreadystatechange(){
        }
        public void oncellchange(){
        }
        public void onrowsinserted(){
        }
        public void onrowsdelete(){
        }
        /// <summary>
        /// onerror returns true like the other bool handlers, so an error event gets no handling of
        /// its own in this class.
        /// </summary>
        public bool onerror(){
            return true;
        }
        public void ondatasetcomplete(){
        }
        public void ondataavailable(){
        }
        public void ondatasetchanged(){
        }
        public void onrowenter(){
        }
        public bool onrowexit(){
            return true;
        }
        public bool onerrorupdate(){
            return true;
        }
        public void onafterupdate(){
        }
        public bool onbeforeupdate(){
            return true;
        }
    }
}
