using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using Linear.Common.Attributes;
using LorveRia;
using Newtonsoft.Json;

namespace Linear.Common.ProjectConfig.V3 {
	/// <summary>
	/// Holds a project's chip settings plus the optional multiphase, device-set and wizard
	/// sections; each optional section is null when absent and is then left out on write.
	/// </summary>
	public class ProjectConfig {
		#region Fields

		private ChipConfig[] _chipConfigs;
		private MultiPhaseConfigV3 _multiPhaseConfigV3;
		private DeviceSetsConfigV3 _deviceSetsConfigV3;
		private WizardConfigurationV3 _wizardConfigurationV3;
		private System.Version _formatVersion;

		/// <summary>
		/// Format version stamped on every save and compared against on load.
		/// </summary>
		private System.Version _v3 = new System.Version("1.0.0.5");

		#endregion Fields

		/// <summary>
		/// Without createInitialized the chip array stays null, so HasChip and WriteXml throw until
		/// ReadXml or the ChipConfigs setter fills it.
		/// </summary>
		public ProjectConfig( bool createInitialized = false ) {
			if ( createInitialized ) {
				_formatVersion = _v3;
				var chipConfigs = new List<ChipConfig>();
				_chipConfigs = chipConfigs.ToArray();
			}
		}

		#region Properties
		public ChipConfig[] ChipConfigs {
			get { return _chipConfigs; }
			set { _chipConfigs = value; }
		}

		public System.Version FormatVersion {
			get { return _formatVersion; }
		}

		public bool HasMultiphaseConfig {
			get { return _multiPhaseConfigV3 != null; }
		}

		public MultiPhaseConfigV3 MultiPhaseConfigV3 {
			get { return _multiPhaseConfigV3; }
			set { _multiPhaseConfigV3 = value; }
		}

		public bool HasDeviceSetsConfig {
			get { return _deviceSetsConfigV3 != null; }
		}

		public DeviceSetsConfigV3 DeviceSetsConfigV3 {
			get { return _deviceSetsConfigV3; }
			set { _deviceSetsConfigV3 = value; }
		}

		public bool HasWizardConfiguration {
			get { return _wizardConfigurationV3 != null; }
		}

		public WizardConfigurationV3 WizardConfigurationV3 {
			get { return _wizardConfigurationV3; }
			set { _wizardConfigurationV3 = value; }
		}
		#endregion
		#region Public Methods

		public void ReadXml( XmlReader reader, System.IO.Stream stream ) {
			// Move the reader to the root document element.
			reader.MoveToContent();

			if ( reader.Name != Tags.ProjectConfig )
				throw new Exception( "Unexpected top-level element in project configuration file." );

			// Read out the format version.  
			_formatVersion = new System.Version( reader.GetAttribute( Tags.FormatVersion ) );

			// Loading is refused when Major differs from the expected version.
			if ( _formatVersion.Major != _v3.Major ) {
				throw new System.Exception( string.Format( "Can't parse the project configuration.  Expected major version {0}, got {1}.",
					  _v3,
					  _formatVersion ) );
			}

			// Read the chip configurations.
			var chipConfigs = new List<ChipConfig>();
			// Chip elements are read in a forward pass over the XmlReader; zero matches leaves an
			// empty array.
			if ( reader.ReadToDescendant( Tags.Chip ) ) {
				do {
					var cc = new ChipConfig();
					cc.ReadXml( reader );
					chipConfigs.Add( cc );
				} while ( reader.ReadToNextSibling( Tags.Chip ) );
			}
			_chipConfigs = chipConfigs.ToArray();

			// The closing tag is consumed only after at least one chip was read, because with none
			// the reader never moved into the children.
			if ( _chipConfigs.Length > 0 ) {
				reader.ReadEndElement();
			}

			// The optional sections are read through XPath over a fresh document, so the stream
			// must be seekable and is rewound to its start first.
			stream.Seek( 0, System.IO.SeekOrigin.Begin );
			var xpathDoc = new System.Xml.XPath.XPathDocument( stream );
			var nav = xpathDoc.CreateNavigator();

			// Read the project-level Multiphase Configuration (if available).
			_multiPhaseConfigV3
				 = MultiPhaseConfigV3.CreateFromXml( nav );

			// Read the project-level Device Sets Configuration (if available).
			_deviceSetsConfigV3
				= DeviceSetsConfigV3.CreateFromXml( nav );

			// Read the Wizard configuration (if available).
			_wizardConfigurationV3
				= WizardConfigurationV3.CreateFromXml( nav );
		}

		/// <summary>
		/// Appends the whole file under the navigator's root; chip ids are written only when
		/// bPersistChipIds is set.
		/// </summary>
		public void WriteXml( XPathNavigator nav, bool bPersistChipIds ) {
			nav.MoveToRoot();

			// Add the root project config element.
			var writer = nav.AppendChild();
			writer.WriteStartElement( Tags.ProjectConfig );

			// Add the project configuration file format version.  The format version
			// follows the same form as the .Net System.Version structure, major.minor.
			// The minor can be in two components, minor and revision.  .Net handles
			// the revision as optional.  Thus, a version "2.0" will parse with the
			// revision defaulting to zero.
			writer.WriteAttributeString(
				  Tags.FormatVersion,
				  _v3.ToString() );

			// Write out all chip configurations
			foreach ( ChipConfig chip in _chipConfigs ) {
				chip.WriteXml( writer, bPersistChipIds );
			}

			// Write out project-level Multiphase Configuration, if we have one
			if ( _multiPhaseConfigV3 != null ) {
				_multiPhaseConfigV3.WriteToXml( writer );
			}

			// Write out project-level Device Sets Configuration, if we have one
			if ( _deviceSetsConfigV3 != null ) {
				_deviceSetsConfigV3.WriteToXml( writer );
			}

			if ( _wizardConfigurationV3 != null ) {
				_wizardConfigurationV3.WriteXml( writer );
			}
			// Sections are written in a fixed order (chips, multiphase, device sets, wizard)
			// before the root is closed.
			writer.WriteEndElement();

			writer.Flush();
			// Closing the writer commits the appended nodes to the navigator's document.
			writer.Close();
		}
		#endregion

		#region Private Methods

		private void writeAttribute( XPathNavigator navigator, string name, string val ) {
			navigator.CreateAttribute( null, name, null, val );
		}

		/// <summary>
		/// Requires a multiphase section, otherwise the lookup dereferences null. On duplicate ids
		/// the last match wins its address.
		/// </summary>
		public bool ChipNameToAddress( string chipName, ref byte address ) {
			var result = false;
			foreach ( MultiphaseChipConfigV3 multiphaseChipConfig in this.MultiPhaseConfigV3.ChipConfigsV3 ) {
				if ( multiphaseChipConfig.ChipId == chipName ) {
					result = true;
					address = multiphaseChipConfig.ChipAddress;
				}
			}
			return result;
		}

		/// <summary>
		/// True only if every name maps to a multiphase address that also belongs to a loaded chip;
		/// an empty array yields true.
		/// </summary>
		public bool HasAllChipNames( string[] allChipNames ) {
			var result = true;
			foreach ( string chipName in allChipNames ) {
				byte address = 0;
				if ( !ChipNameToAddress( chipName, ref address ) ) {
					result = false;
					break;
				} else {
					if ( !HasChip( address ) ) {
						result = false;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Matches against each chip's seven-bit address; the first match ends the search.
		/// </summary>
		public bool HasChip( byte chipAddress ) {
			var result = false;
			int index = 0;
			foreach ( var chipConfig in _chipConfigs ) {
				if ( chipConfig.SevenBitAddress == chipAddress ) {
					result = true;
					break;
				}
				index++;
			}
			return result;
		}
		#endregion
	}
}
