/*
 * Holds two wizard settings, a flag for inverting the off sequence and a system name, and converts
 * them to and from XML. CreateFromXml finds the wizard element through an XPath navigator and
 * returns null when there is none, so null means no wizard configuration. WriteXml writes the same
 * element with both values as attributes, which CreateFromXml can read back.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using Linear.Common.Attributes;
using LorveRia;

namespace Linear.Common.ProjectConfig.V3 {
	public partial class WizardConfigurationV3 {
		#region Fields

		private bool _bInvertOffSequence;

		private string _strSystemName;

		#endregion Fields

		#region Constructors

		public WizardConfigurationV3( bool bInvertOffSequence, string strSystemName ) {
			_bInvertOffSequence = bInvertOffSequence;
			_strSystemName = strSystemName;
		}

		#endregion Constructors

		#region Properties

		public bool InvertOffSequence {
			get { return _bInvertOffSequence; }
		}

		public string SystemName {
			get { return _strSystemName; }
		}
		#endregion Properties

		#region Static Methods
		public static WizardConfigurationV3 CreateFromXml( XPathNavigator navigator ) {
			WizardConfigurationV3 result = null;

			var nav = navigator.SelectSingleNode(
					 Tags.Wizard.XPath.SelectWizardConfiguration );
			if ( nav != null ) {
				result = new WizardConfigurationV3();
				// A missing attribute comes back as an empty string, and bool.Parse then throws a
				// FormatException instead of defaulting to false.
				result._bInvertOffSequence = bool.Parse( nav.GetAttribute(
					 Tags.Wizard.InvertOffSequence,
					 string.Empty ) );
				result._strSystemName = nav.GetAttribute(
					 Tags.Wizard.SystemName,
					 string.Empty );
			}

			return result;
		}
		#endregion Static Methods
		#region Public Methods

		// Write this object to XML
		public void WriteXml( XmlWriter writer ) {
			writer.WriteStartElement( Tags.Wizard.WizardConfiguration );
			// The flag is lowercased to "true" or "false". bool.Parse ignores case, so
			// CreateFromXml still reads it back.
			writer.WriteAttributeString( Tags.Wizard.InvertOffSequence,
				 _bInvertOffSequence.ToString().ToLower() );

			writer.WriteAttributeString( Tags.Wizard.SystemName,
				 _strSystemName );

			writer.WriteEndElement();
		}
		#endregion Public Methods
	}
}
