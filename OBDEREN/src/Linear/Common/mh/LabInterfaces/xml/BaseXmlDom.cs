using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Linear.common.mh.LabInterfaces.xml
{
    /// <summary>
    /// Loads an XML file and calls CreateBaseElement once for each node that matches TopXmlName.
    /// </summary>
    public abstract class BaseXmlDom
    {
        #region fields
        private string domFileName;
        private XmlDocument dom;
        private readonly string topXmlName;
        #endregion

        /* Take note:
         * The caller MUST overload the next method.  This method is responsible
         * for instantiating all of the other objects that are contained
         * within this one.  Dom is initialized at this point so that the
         * dom can be accessed from within the overloaded method.
         */
        protected abstract void CreateBaseElement(XmlNode topXmlName);

        #region constructors
        /// <summary>
        /// Constructs an instance of the BaseXmlDom class.
        /// </summary>
        /// <param name="xmlFileName">The complete DOS path to the xml file
        /// containing the data</param>
        /// <param name="topXmlName">The enumerator of the program.  For tekexe
        /// this is "//tekexe".  For ether tekconfig or efficiencyCharacterization
        /// this is "/".</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseXmlDom(string xmlFileName, string topXmlName)
        {
            // topXmlName must be set before XmlFileName is assigned, because the setter uses it to
            // query the document.
            this.topXmlName = topXmlName;
            // Calling the setter here means construction loads the file and calls the abstract
            // CreateBaseElement before any subclass constructor body has run.
            XmlFileName = xmlFileName;
        }
        #endregion

        /// <summary>
        /// Returns the name of the enumerator XmlNode in the xml file.<br />
        /// tekexe - "//tekexe"<br />
        /// tekconfig - "/"
        /// </summary>
        public string TopXmlName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return topXmlName; }
        }

        /// <summary>
        /// Returns the path to the file associated with this class.
        /// </summary>
        public string XmlFileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return domFileName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A missing file gets its own message and is not wrapped in the generic error
                // below.
                if (!File.Exists(value))
                {
                    throw new ApplicationException(String.Format("File does not exist: {0}"
                                                                , value));
                }
                try
                {
                    dom = new XmlDocument();
                    dom.Load(value);
                    // The file name is recorded before the top-node check. If that check fails,
                    // domFileName and dom already point at the new, rejected file.
                    domFileName = value;
                    if (dom.SelectNodes(topXmlName) == null ||
                        dom.SelectNodes(topXmlName).Count <= 0)
                    {
                        throw new ApplicationException(
                            String.Format("<{0}> element is not present in the xml file",
                            topXmlName));
                    }
                    foreach (XmlNode xmln in
                                        dom.SelectNodes(topXmlName))
                    {
                        // Every exception raised here, including those from CreateBaseElement, is
                        // wrapped below in an ApplicationException that names the file.
                        CreateBaseElement(xmln);
                    }
                }
                catch (Exception ex)
                {
                    throw new ApplicationException(
                        String.Format("There is an error in the  xml file {0}", value), ex);
                }
            }
        }

    }
}
