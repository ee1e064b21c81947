namespace Linear.Common.ProjectConfig.V3 {
	public partial class WizardConfigurationV3 {
		/// <summary>
		/// Used only by CreateFromXml, which fills the fields from the XML.
		/// </summary>
		private WizardConfigurationV3() {
		}
	}
}
