/*
 * Holds a device page's address, display text and Linear16 exponent for the property grid. Name
 * and Description are stored raw and expanded on every read by mReplaceVariables. Because of that,
 * the %ADDR% placeholder follows the current SevenBitAddress of the address object rather than the
 * one at construction. SyncFromReal pulls the exponent from a live page.
 */
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;



using OBDEREN.PRINOMEX.PropertyStuff;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Describes one device page; Name and Description may carry a %ADDR% placeholder.
	/// </summary>
	[Serializable]
	public class PmbusDeviceDefinition : IPmbusDevicePageDefinition
	{
		#region Fields
		PmBusAddress mAddress;
		String mName;
		String mDescription;
		/// <summary>
		/// Not set by the constructor, so it reads 0 until SyncFromReal or the setter assigns it.
		/// </summary>
		int mLinear16Exponent;
		#endregion
		#region Constructors
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PmbusDeviceDefinition(PmBusAddress address, String name, String description)
		{
			mAddress = address;
			mName = name;
			mDescription = description;
		}
		#endregion

		#region Properties
		[SortedProperty(1)]
		public PmBusAddress Address
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mAddress; }
		}

		[SortedProperty(2)]
		public string Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mReplaceVariables(mName); }
			// Stores the raw text and resolves the placeholder only on read, so later address
			// changes still show up in Name.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mName = value; }
		}

		[SortedProperty(3)]
		public string Description
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mReplaceVariables(mDescription); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mDescription = value; }
		}

		[Browsable(false)]
		public int Linear16Exponent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mLinear16Exponent; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mLinear16Exponent = value; }
		}
		#endregion

		#region Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SyncFromReal(IPmbusDevicePage devicePage)
		{
			// Only the exponent is taken from the live page; address, name and description are
			// kept.
			this.Linear16Exponent = devicePage.Linear16Exponent;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string mReplaceVariables(string name)
		{
			// With a null address or a null name, the input is returned unchanged.
			string ret = name;
			
			//	Replace %ADDR% with *7-BIT* address of this device, out of convenience
			if (mAddress != null && name != null)
			{
				// Every occurrence is replaced with lowercase hex and no padding. For example,
				// with address 5, "Page %ADDR%" becomes "Page 0x5", and address 0x4F gives "0x4f".
				ret = name.Replace("%ADDR%",
							string.Format("0x{0:x}", mAddress.SevenBitAddress));
			}

			return ret;


		}


		#endregion

	}
}
