using System.Runtime.CompilerServices;
using System.Xml;

namespace Linear.common.mh.LabInterfaces.xml
{
    /// <summary>
    /// Wraps one XmlNode. If the parent or the node is missing, Defined stays false, and MyNode and
    /// Name stay null.
    /// </summary>
    public class BaseXmlNode
    {
        #region variables
        // This is node that contains this one
        private readonly XmlNode parentXmlNode;
        // This is the node associated with this class
        private readonly XmlNode myNode;
        // has the name property
        private readonly bool defined;
        // This is the name of the node as in <node name="name">
        private readonly string name;
        #endregion



        /// <summary>
        /// creates a new instance of the BaseXmlNode class.
        /// </summary>
        /// <param name="parentXmlNode">The XmlNode that contains this class's node. 
        /// If null, then this class
        /// serves no purpose</param>
        /// <param name="nodeName">The relative name to the node to fetch with respect to the 
        /// parentXmlNode.  If null, then
        /// this class is really useless.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseXmlNode(XmlNode parentXmlNode, string nodeName)
        {
            if (parentXmlNode == null)
            {
                return;
            }
            this.parentXmlNode = parentXmlNode;
            // nodeName is an XPath expression relative to the parent. Only the first match is
            // used.
            myNode = parentXmlNode.SelectSingleNode(nodeName);
            if (myNode == null)
            {
                return;
            }
            defined = true;
            // The name attribute is optional. When it is absent, Name stays null.
            XmlAttribute xmlAttr = myNode.Attributes["name"];
            if (xmlAttr != null)
            {
                name = xmlAttr.Value;
            }
        }

        /// <summary>
        /// Construct an instance of the BaseXmlNode class
        /// </summary>
        /// <param name="myXmlNode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseXmlNode(XmlNode myXmlNode)
        {
            if (myXmlNode == null)
            {
                // A null node leaves the object undefined and does not throw.
                return;
            }
            myNode = myXmlNode;
            defined = true;
            XmlAttribute xmlAttr = myNode.Attributes["name"];
            if (xmlAttr != null)
            {
                name = xmlAttr.Value;
            }
        }

        /// <summary>
        /// Returns the node that contains this one, i.e., the parent of this node.
        /// </summary>
        protected XmlNode ParentNode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return parentXmlNode; }
        }

        /// <summary>
        /// Gets the XmlNode that this class wraps around.
        /// </summary>
        protected XmlNode MyNode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return myNode; }
        }

        /// <summary>
        /// Returns true if this node is defined within the context of the xml file.
        /// </summary>
        public bool Defined
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return defined; }
        }

        /// <summary>
        /// Returns the value of this XmlNode's name="somename"
        /// </summary>
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return name; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string FetchXmlAttribute(string attributeName)
        {
            string strAttrValue = "";
            // Throws NullReferenceException when the node is undefined. A missing attribute
            // returns an empty string, not null.
            XmlNode xmln = MyNode.Attributes.GetNamedItem(attributeName);
            if (xmln != null)
            {
                strAttrValue = xmln.Value;
            }
            return strAttrValue;
        }

    }
}
