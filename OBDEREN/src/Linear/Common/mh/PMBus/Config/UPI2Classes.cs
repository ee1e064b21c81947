using System;
using System.Xml;
namespace Linear.common.mh.PMBus.Config
{
	#region Common
	#region UPI2
	#region XML Packing List File Classes
	/**
	<summary>
	<para>
	Provides support for the <c>Chip</c> element in the XML packing list.
	</para>
	<para>
	<c>Chip</c> contains four attributes, <c>ModelNum</c>, <c>Addr</c>, <c>SiliconRev</c>, and <c>CRC</c>.
	</para>
	<para>
	<c>Chip</c> Contains 0 or more <c>Page</c> elements.
	</para>
	</summary>
	*/
	public class ChipElement : LabInterfaces.xml.EnumerableXmlNode
	{
		/// <summary>
		/// Provides a specific hash code for type int, which is the unique address of this instance.
		/// </summary>
		/// <returns>The unique 7 bit I2C address of this instance.</returns>
		public override int GetHashCode()
		{
			// Two chips with the same address hash alike, so address collisions in a packing list
			// are not told apart by hash.
			return this.addr7bit;
		}

		/// <summary>
		/// Provides a specific hash code for any reference type, which will return the address 
		/// of the instance passed in.
		/// </summary>
		/// <param name="obj">An object whose hash code will be determined.</param>
		/// <returns>The unique 7 bit I2C address of this object passed in.</returns>
		public override int GetHashCode(object obj)
		{
			// This delegates to the object's own override, so a ChipElement yields its address. A
			// null obj throws.
			return obj.GetHashCode();
		}

		/// <summary>
		/// Every attribute is required except that Global may be absent. A missing attribute fails
		/// as a null access on Value and is rethrown with the attribute's name.
		/// </summary>
		protected override void MyNodeAssigned()
		{
			try
			{
				// Hexadecimal text such as "0x4F" is parsed by ConvertCInt, as the packing list
				// examples show.
				LabInterfaces.ConvertCInt cInt = new LabInterfaces.ConvertCInt(this.MyNode.Attributes.GetNamedItem("Addr").Value);
				// The accepted range is 0 to 119 (0x77). This check lies inside the try, so its
				// message becomes the inner exception.
				if ((cInt.Value < 0) || (cInt.Value > 119))
				{
					throw new ApplicationException("\"Addr\" attribute is out of range.");
				}
				this.addr7bit = cInt.Value;
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not acquire or convert the \"Addr\" attribute.", e);
			}
			try
			{
				this.modelnum = this.MyNode.Attributes.GetNamedItem("ModelNum").Value;
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not acquire the \"ModelNum\" attribute.", e);
			}
			try
			{
				this.siliconrev = this.MyNode.Attributes.GetNamedItem("SiliconRev").Value;
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not acquire the \"SiliconRev\" attribute.", e);
			}

			try
			{
				// No range check is applied; whatever ConvertCInt yields is stored.
				LabInterfaces.ConvertCInt cInt = new LabInterfaces.ConvertCInt(this.MyNode.Attributes.GetNamedItem("CRC").Value);
				this.crc = cInt.Value;
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not acquire the \"CRC\" attribute.", e);
			}
			try
			{
				// Global is optional. If it is not defined, the element exists but its Regs stays
				// null.
				this.global = new GlobalElement(this.MyNode, "Global");
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not acquire the \"Global\" of the \"Chip\" element.", e);
			}
			try
			{
				// A chip with no Page elements gives an empty list rather than failing.
				this.pages = new PageElementList(this.MyNode);
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not acquire the \"Page\" element list.", e);
			}
		}

		#region Public Properties
		/// <summary>
		/// Represents the 7 bit address of the device this <c>Chip</c> element is describing.
		/// </summary>
		public int Addr7Bit
		{
			get
			{
				return this.addr7bit;
			}
		}

		/// <summary>
		/// Represents the CRC of the device this <c>Chip</c> element is describing.
		/// </summary>
		public int CRC
		{
			get
			{
				return this.crc;
			}
		}

		/// <summary>
		/// Represents the "Silicon Rev" (for example A3) of the device this <c>Chip</c> element is describing.
		/// </summary>
		public string SiliconRev
		{
			get
			{
				return this.siliconrev;
			}
		}

		/// <summary>
		/// Represents the Model Number (for example FENVANIX) of the device this <c>Chip</c> element is describing.
		/// </summary>
		public string ModelNum
		{
			get
			{
				return this.modelnum;
			}
		}


		/// <summary>
		/// Represent the "Global" portion of the device this <c>Chip</c> element is describing.
		/// </summary>
		public GlobalElement Global
		{
			get
			{
				return this.global;
			}
		}
		/// <summary>
		/// Represents the page list of the device this <c>Chip</c> element is describing.
		/// </summary>
		public PageElementList Pages
		{
			get
			{
				return this.pages;
			}
		}
		#endregion

		#region Private Member Variables
		private int addr7bit;
		private string modelnum;
		private string siliconrev;
		private int crc;
		private GlobalElement global;
		private PageElementList pages;
		#endregion
	}

	/// <summary>
	/// A list containing zero or more <c><see cref="ChipElement"/></c>s.
	/// </summary>
	public class ChipElementList : LabInterfaces.xml.EnumerableXmlNodeList<ChipElement>
	{
		/// <summary>
		/// The <c>Chip</c> children of the given node.
		/// </summary>
		public ChipElementList(System.Xml.XmlNode parent)
			: base(parent, "Chip")
		{
		}

		/// <summary>
		/// Search the list for a matching name.
		/// </summary>
		/// <param name="name">The name to search for.</param>
		/// <returns>The matching <c><see cref="ChipElement"/></c>.</returns>
		public ChipElement FindByName(string name)
		{
			// The first element with a matching Name wins. The comparison is case-sensitive, and
			// null is returned when nothing matches.
			foreach (ChipElement element in this)
			{
				if (element.Name == name)
				{
					return element;
				}
			}
			return null;
		}
	}
	/**
	<summary>
	<para>
	Provides support for the <c>Global</c> node (see example 
	below for a list of commands contained in the <c>Global</c> node).
	</para>
	<para>
	The <c>Global</c> node has structure similar to the below example.  Please note that 
	this is not a complete <c>Global</c> node:
	</para>
	<code>
		<![CDATA[
<Global>
	<!-- Dcdc Control -->
	<Reg Cmd="0x01" len="1" hex="0x80"/>
	<!-- Page Cell -->
	<Reg Cmd="0x00" len="1" hex="0x00"/>
</Global>
		]]>
	</code>
	</summary>
	*/
	public class GlobalElement : LabInterfaces.xml.BaseXmlNode
	{
		/// <summary>
		/// Creates an instance of the <c><see cref="GlobalElement"/></c>.  To create an instance
		/// complete with all the contents of the <c><see cref="GlobalElement"/></c> (including all
		/// the register contents), you should use the <c><see cref="GlobalElement.GlobalElement(System.Xml.XmlNode)"/></c>
		/// constructor.
		/// </summary>
		/// <param name="parentXmlNode">The parent <c><see cref="System.Xml.XmlNode"/></c>.</param>
		/// <param name="nodeName">The name of the Node.  For example, <c>Global</c>.</param>
		public GlobalElement(System.Xml.XmlNode parentXmlNode, string nodeName)
			:
			base(parentXmlNode, nodeName)
		{
			// If the named child is missing, construction succeeds and Regs remains null. Callers
			// must check Defined before using Regs.
			if (false == this.Defined)
			{
				return;
			}
			try
			{
				this.regs = new RegElementList(this.MyNode);
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not create Global Global Element", e);
			}
		}

		/// <summary>
		/// Creates an instance of the <c><see cref="GlobalElement"/></c>.  This instance will contain
		/// complete information about the node, including all the contents (including register contents).
		/// </summary>
		/// <param name="myXmlNode">The <c><see cref="System.Xml.XmlNode"/></c> from which this instance 
		/// is created.</param>
		public GlobalElement(System.Xml.XmlNode myXmlNode)
			:
			base(myXmlNode)
		{
			// This follows the same rule as the other constructor: an undefined node leaves Regs
			// null.
			if (false == this.Defined)
			{
				return;
			}
			try
			{
				this.regs = new RegElementList(this.MyNode);
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not create Global Global Element", e);
			}
		}

		/// <summary>
		/// Provides access to the registers stored in the <c>Global</c> node.
		/// </summary>
		public RegElementList Regs
		{
			get
			{
				return this.regs;
			}
		}
		#region Private Member Variables
		private readonly RegElementList regs;
		#endregion
	}

	/// <summary>
	/// <para>
	/// Provides support for the <c>Page</c> node (see example
	/// below for a list of commands contained in the <c>Page</c> node).
	/// </para>
	/// <para>
	/// The <c>Page</c> node has structure similar to the below example.  Please note that
	/// this is not a complete <c>Page</c> node:
	/// </para>
	/// <code>
	/// &lt;Page Name="A0: APPLICATION PAGE (NV) [R/W:00 00]" Num="0"&gt;
	///     &lt;!-- Configuration Bits B1 (Write NVM) (Undefined) --&gt;
	///     &lt;Reg Cmd="0xD1" len="2" hex="0x877B"&gt;
	///         &lt;Field Mask="0x0001" Name="REM_SENSE_EN" Value="0x0000"/&gt;
	///         &lt;Field Mask="0x0002" Name="CMP_EN" Value="0x0000"/&gt;
	///         &lt;Field Mask="0x0004" Name="INT_EN" Value="0x0000"/&gt;
	///         &lt;Field Mask="0x0008" Name="INT_EXTMP_EN" Value="0x0000"/&gt;
	///         &lt;Field Mask="0x0010" Name="ISNS_AMP_GAIN" Value="0x0010"/&gt;
	///         &lt;Field Mask="0x0020" Name="ISNS_GAIN_COMP" Value="0x0000"/&gt;
	///         &lt;Field Mask="0x0040" Name="VID_CNFG[5]" Value="0x0000" Comment="Not a Feature Bits Field."/&gt;
	///         &lt;Field Mask="0x0080" Name="VID_CNFG[4]" Value="0x0080" Comment="Not a Feature Bits Field."/&gt;
	///         &lt;Field Mask="0x0100" Name="VID_CNFG[3]" Value="0x0100" Comment="Not a Feature Bits Field."/&gt;
	///         &lt;Field Mask="0x0200" Name="VID_CNFG[2]" Value="0x0200" Comment="Not a Feature Bits Field."/&gt;
	///         &lt;Field Mask="0x0400" Name="VID_CNFG[1]" Value="0x0000" Comment="Not a Feature Bits Field."/&gt;
	///         &lt;Field Mask="0x0800" Name="VID_CNFG[0]" Value="0x0800" Comment="Not a Feature Bits Field."/&gt;
	///         &lt;Field Mask="0x1000" Name="CMP_TEMP_UNIT" Value="0x1000"/&gt;
	///         &lt;Field Mask="0x2000" Name="INT_TEMP_UNIT" Value="0x2000"/&gt;
	///         &lt;Field Mask="0x4000" Name="TEMP_STEP_SIZE" Value="0x0000"/&gt;
	///         &lt;Field Mask="0x8000" Name="en_margin_tran" Value="0x0000"/&gt;
	///     &lt;/Reg&gt;
	/// &lt;/Page&gt;
	/// </code>
	/// </summary>
	public class PageElement : LabInterfaces.xml.EnumerableXmlNode
	{
		/// <summary>
		/// Provides a specific hash code for type <c>int</c>, which is the page number of this instance.
		/// </summary>
		/// <returns>The pages number of this instance.</returns>
		public override int GetHashCode()
		{
			// Page numbers are limited to 0 to 31, so hashes are small and duplicate page numbers
			// collide.
			return this.num;
		}

		/// <summary>
		/// Provides a specific hash code for any reference type, which will return the Page number
		/// of the instance passed in.
		/// </summary>
		/// <param name="obj">An object whose hash code will be determined.</param>
		/// <returns>The Page number of this object passed in.</returns>
		public override int GetHashCode(object obj)
		{
			// This delegates to the object's own override, so a PageElement yields its page
			// number.
			return obj.GetHashCode();
		}

		protected override void MyNodeAssigned()
		{
			try
			{
				LabInterfaces.ConvertCInt cInt = new LabInterfaces.ConvertCInt(this.MyNode.Attributes.GetNamedItem("Num").Value);
				// The accepted range is 0 to 31. Out-of-range values are rethrown below with the
				// conversion message wrapping this one.
				if ((cInt.Value < 0) || (cInt.Value > 31))
				{
					throw new ApplicationException("\"Num\" attribute is out of range.");
				}
				this.num = cInt.Value;
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not acquire or convert the \"Num\" attribute.", e);
			}
			try
			{
				this.name = this.MyNode.Attributes.GetNamedItem("Name").Value;
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not acquire the \"Name\" attribute.", e);
			}
			try
			{
				this.regs = new RegElementList(this.MyNode);
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not create the \"Regs\" child element.", e);
			}
		}
		#region Public Properties
		/// <summary>
		/// Represents the page number data.
		/// </summary>
		public int PageNumber
		{
			get
			{
				return this.num;
			}
		}

		/// <summary>
		/// Represents the page name.  
		/// </summary>
		public string PageName
		{
			get
			{
				return this.name;
			}
		}

		/// <summary>
		/// Represents the list of <c><see cref="RegElement"/></c> for this page.
		/// </summary>
		public RegElementList Regs
		{
			get
			{
				return this.regs;
			}
		}
		#endregion

		#region Private Member Variables
		private string name;
		private int num;
		private RegElementList regs;
		#endregion
	}

	/// <summary>
	/// A list containing zero or more <c><see cref="PageElement"/></c>s.
	/// </summary>
	public class PageElementList : LabInterfaces.xml.EnumerableXmlNodeList<PageElement>
	{
		/// <summary>
		/// The <c>Page</c> children of the given node.
		/// </summary>
		public PageElementList(System.Xml.XmlNode parent)
			: base(parent, "Page")
		{
		}

		/// <summary>
		/// Search the list for a matching name.
		/// </summary>
		/// <param name="name">The name to search for.</param>
		/// <returns>The matching <c><see cref="PageElement"/></c>.</returns>
		public PageElement FindByName(string name)
		{
			// The match is on Name from the base node, not on PageName read from the attribute.
			// The first match is returned, or null.
			foreach (PageElement element in this)
			{
				if (element.Name == name)
				{
					return element;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// <para>
	/// Provides support for a project configuration XML File, specifically, the packing list.
	/// </para>
	/// <para>
	/// A Project configuration listing contains <c><see cref="ChipElement"/></c> nodes.  The <c><see cref="ProjectConfigElement"/></c> contains
	/// a <c><see cref="ProjectConfigElement.FormatVersion"/></c> and zero ore more <c><see cref="ChipElement"/>s</c>.
	/// </para>
	/// </summary>
	public class ProjectConfigElement : LabInterfaces.xml.BaseXmlNode
	{
		/// <summary>
		/// A missing node leaves FormatVersion and Chips null, so callers check Defined first.
		/// </summary>
		public ProjectConfigElement(System.Xml.XmlNode parentXmlNode, string nodeName)
			:
			base(parentXmlNode, nodeName)
		{
			if (false == this.Defined)
			{
				return;
			}
			try
			{
				// formatversion is optional; without it FormatVersion stays null instead of
				// throwing.
				System.Xml.XmlNode node = this.MyNode.Attributes.GetNamedItem("formatversion");
				if (null != node)
				{
					this.formatVersion = node.Value;
				}
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not read 'formatversion' attribute.", e);
			}
			try
			{
				this.chips = new ChipElementList(this.MyNode);
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not create the \"Chips\" child element.", e);
			}
		}

		/// <summary>
		/// Same rules as the other constructor: undefined node means null members, and
		/// formatversion is optional.
		/// </summary>
		public ProjectConfigElement(System.Xml.XmlNode myXmlNode)
			:
			base(myXmlNode)
		{
			if (false == this.Defined)
			{
				return;
			}
			try
			{
				System.Xml.XmlNode node = this.MyNode.Attributes.GetNamedItem("formatversion");
				if (null != node)
				{
					this.formatVersion = node.Value;
				}
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not read 'formatversion' attribute.", e);
			}
			try
			{
				this.chips = new ChipElementList(this.MyNode);
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not create the \"Chips\" child element.", e);
			}
		}

		#region Public Properties
		/// <summary>
		/// Provides access to the File's format version.
		/// </summary>
		public string FormatVersion
		{
			get
			{
				return this.formatVersion;
			}
		}

		/// <summary>
		/// Provides access to the File's list of chips.
		/// </summary>
		public ChipElementList Chips
		{
			get
			{
				return this.chips;
			}
		}
		#endregion

		#region Private Member Variables
		private readonly string formatVersion;
		private readonly ChipElementList chips;
		#endregion
	}

	/// <summary>
	/// Encapsulates a project configuration XML Dom Document.
	/// </summary>
	public class ProjectConfigXmlBase : LabInterfaces.xml.BaseXmlDom
	{
		/// <summary>
		/// Loads the project configuration file; its root element is <c>ProjectConfig</c>.
		/// </summary>
		public ProjectConfigXmlBase(string xmlFileName)
			: base(xmlFileName, "ProjectConfig")
		{
		}

		/// <summary>
		/// <para>
		/// An event that is fired when the objects inside the ProjectConfigXmlBase Dom structure have
		/// been constructed.
		/// </para>
		/// </summary>
		public event ProjectConfigElementEvent OnConstruction;

		/// <summary>
		/// <para>
		/// Will create a <c><see cref="ProjectConfigElement"/></c> for a give root node.
		/// </para>
		/// </summary>
		/// <param name="root">The root node of the document.</param>
		protected override void CreateBaseElement(System.Xml.XmlNode root)
		{
			// The root element is built before the event fires, so handlers always see a fully
			// constructed ProjectConfig.
			this.projectConfig = new ProjectConfigElement(root);
			// The null check prevents a NullReferenceException when no handler is subscribed.
			if (null != this.OnConstruction)
			{
				this.OnConstruction(this, this.projectConfig);
			}
		}

		public ProjectConfigElement ProjectConfig
		{
			get
			{
				return this.projectConfig;
			}
		}

		#region private variables
		private ProjectConfigElement projectConfig;
		#endregion
	}

	/// <summary>
	/// Provides support for the <c>Reg</c> node (see example 
	/// below).
	/// </summary>
	/// <remarks>
	/// The <c>Reg</c> node has structure similar to the below example.  It is first level below
	/// the <c>Global</c>
	/// node and also below <c><see cref="PageElement"/></c>.  There are no <c>Reg</c> 
	/// nodes in the <c><see cref="ChipElement"/></c> node.
	/// <code>
	/// &lt;Reg Cmd="0xD1" len="2" hex="0x877B"&gt;
	///     &lt;Field Mask="0x0001" Name="REM_SENSE_EN" Value="0x0000"/&gt;
	///     &lt;!-- ... --&gt;
	/// &lt;/Reg&gt;
	/// </code>
	/// </remarks>
	/// <seealso cref="GlobalElement"/>
	/// <seealso cref="PageElement"/>
	/// <seealso cref="ChipElement"/>
	public class RegElement : LabInterfaces.xml.EnumerableXmlNode
	{
		/// <summary>
		/// Provides a specific hash code for type int, which is the command of this instance.
		/// </summary>
		/// <returns>The unique command of this instance.</returns>
		public override int GetHashCode()
		{
			// The command byte is 0 to 255, so registers with the same command on one page hash
			// alike.
			return this.cmd;
		}

		/// <summary>
		/// Provides a specific hash code for any reference type, which will return the command
		/// of the instance passed in.
		/// </summary>
		/// <param name="obj">An object whose hash code will be determined.</param>
		/// <returns>The command of this object passed in.</returns>
		public override int GetHashCode(object obj)
		{
			return obj.GetHashCode();
		}

		protected override void MyNodeAssigned()
		{
			try
			{
				LabInterfaces.ConvertCInt cInt = new LabInterfaces.ConvertCInt(this.MyNode.Attributes.GetNamedItem("Cmd").Value);
				if ((cInt.Value < 0) || (cInt.Value > 255))
				{
					throw new ApplicationException("\"Cmd\" attribute is out of range.");
				}
				this.cmd = cInt.Value;
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not acquire or convert the \"Cmd\" attribute.", e);
			}
			try
			{
				// len must be parsed before hex, because it sets maximumValue, the upper limit
				// that the hex check depends on.
				LabInterfaces.ConvertCInt cInt = new LabInterfaces.ConvertCInt(this.MyNode.Attributes.GetNamedItem("len").Value);
				switch (cInt.Value)
				{
					case 0x01:
						// For a one-byte command, hex may not exceed 0xFF. For example, len="1"
						// with hex="0x1FF" is rejected.
						this.maximumValue = 0xFF;
						break;
					case 0x02:
						this.maximumValue = 0xFFFF;
						break;
					default:
						throw new ApplicationException("\"len\" attribute is out of range.  Must be 1 or 2");
				}
				// len is stored only after its value has been accepted as 1 or 2.
				this.len = cInt.Value;
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not acquire or convert the \"len\" attribute.", e);
			}
			try
			{
				LabInterfaces.ConvertCInt cInt = new LabInterfaces.ConvertCInt(this.MyNode.Attributes.GetNamedItem("hex").Value);
				// If len failed, its exception has already stopped parsing, so this check never
				// runs against an unset limit.
				if ((cInt.Value < 0) || (cInt.Value > this.maximumValue))
				{
					throw new ApplicationException(
						String.Format("\"hex\" attribute is out of range.  Must be between 0x00 and {0,4:X4}.", this.maximumValue));
				}
				this.hex = cInt.Value;
			}
			catch (System.Exception e)
			{
				throw new ApplicationException("Could not acquire or convert the \"hex\" attribute.", e);
			}
		}
		#region Public Properties
		/// <summary>
		/// Represents the PMBus Command Number.
		/// </summary>
		public int CommandNumber
		{
			get
			{
				return this.cmd;
			}
		}

		/// <summary>
		/// Represents the length of the command (either 1 byte or 2 bytes (not counting the command byte)).
		/// </summary>
		public int CommandLength
		{
			get
			{
				return this.len;
			}
		}

		/// <summary>
		/// Represents the Unsigned Integer value for this PMBus command.
		/// </summary>
		public int CommandData
		{
			get
			{
				return this.hex;
			}
		}
		#endregion

		#region Constructors
		public RegElement()
		{
			// The widest limit is preset here so that hex is bounded by 0xFFFF until len narrows
			// it.
			this.maximumValue = 0xFFFF;
		}

		#endregion
		#region Private Member Variables
		private int cmd;
		private int hex;
		private int len;
		private int maximumValue;
		#endregion
	}

	/// <summary>
	/// A list containing zero or more <c><see cref="RegElement"/></c>s.
	/// </summary>
	public class RegElementList : LabInterfaces.xml.EnumerableXmlNodeList<RegElement>
	{
		/// <summary>
		/// The <c>Reg</c> children of the given node.
		/// </summary>
		public RegElementList(System.Xml.XmlNode parent)
			: base(parent, "Reg")
		{
		}

		/// <summary>
		/// Search the list for a matching Command name.
		/// </summary>
		/// <param name="name">The name to search for.</param>
		/// <returns>The matching <c><see cref="RegElement"/></c>.</returns>
		public RegElement FindByName(string name)
		{
			// This compares the base node Name, not CommandNumber. It returns the first match or
			// null.
			foreach (RegElement element in this)
			{
				if (element.Name == name)
				{
					return element;
				}
			}
			return null;
		}
	}
	#endregion
	#endregion
	#endregion
}
