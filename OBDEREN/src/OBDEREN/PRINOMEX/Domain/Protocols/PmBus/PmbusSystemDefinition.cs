/*
 * Models a chip as a list of device page definitions that share one 7-bit address, plus the event
 * arguments for changing it. A change through I2CAddress first raises SystemAddressChanging, where
 * a handler may veto by setting Cancel and Exception. It then writes the new byte into each page's
 * address and the chip's address, and finally raises SystemAddressChanged with the old and new
 * values. The Address setter runs the same veto but swaps the chip's address object and raises no
 * changed event. Name and Description are expanded for %ADDR% on each read, and SynchFromReal
 * pairs definitions with live pages by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using VisualHint.SmartPropertyGrid;

using OBDEREN.PRINOMEX.PropertyStuff;



namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	#region Classes and Interfaces
	/// <summary>
	/// Carries the 7-bit address before and after a change made through I2CAddress.
	/// </summary>
	public class SystemAddressChangedEventArgs
	{
		/// <summary>
		/// Both values are plain bytes copied at construction, so they stay fixed even if the
		/// address changes again later.
		/// </summary>
		private byte mOld7bitAddress;
		private byte mNew7bitAddress;


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SystemAddressChangedEventArgs( byte old7BitAddress, byte new7BitAddress)
		{
			mOld7bitAddress = old7BitAddress;
			mNew7bitAddress = new7BitAddress;
		}

		public byte Old7bitAddress { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return mOld7bitAddress; } }

		public byte New7bitAddress { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return mNew7bitAddress; } }
	}

	/// <summary>
	/// A chip made of device pages that all share the chip's 7-bit address.
	/// </summary>
	[Serializable]
	public class PmbusSystemDefinition : IPmbusChipDefinition
	{
		#region Fields

		/// <summary>
		/// Held by reference, not copied, so changes the caller makes to the list show up in
		/// Devices, FirstDevice and SynchFromReal.
		/// </summary>
		private List<IPmbusDevicePageDefinition> mDevices;

		/// <summary>
		/// Raised before any address is written; mCheckAddressChange shows how a handler's veto is
		/// applied.
		/// </summary>
		public event SystemAddressChangingEventHandler SystemAddressChanging;

		public event SystemAddressChangeEventHandler SystemAddressChanged;
		private PmBusAddress mAddress;
		private String mName;
		private String mDescription;

		#endregion

		#region Constructors
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PmbusSystemDefinition( String name, 
											String description, 
											PmBusAddress addr, 
											List<IPmbusDevicePageDefinition> devices)
		{
			mName = name;
			mDescription = description;
			mAddress = addr;
			mDevices = devices;

		}
		#endregion


		#region Properties
		[Browsable(false)]
		public PmBusAddress Address
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{ return mAddress; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { this.mCheckAddressChange(value.SevenBitAddress);
				// The chip takes the new object itself, while each page keeps its own address
				// object and only receives the byte. No SystemAddressChanged event follows this
				// setter.
				this.mAddress = value;
				// Each page definition must also implement IPmbusDevicePage for the cast in this
				// loop to succeed.
				foreach (IPmbusDevicePageDefinition dev in this.Devices)
				{
					((IPmbusDevicePage)dev).Address.SevenBitAddress = this.mAddress.SevenBitAddress;
				}

			}
		}

		[SortedProperty(1)]
		[TypeConverter(typeof(HexByteConverter))]
		public byte I2CAddress
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mAddress.SevenBitAddress; }
			// For example, changing 0x20 to 0x21 shows Changing handlers a New7BitAddress of 0x21.
			// It then sets every page and the chip to 0x21, and raises Changed with Old7bitAddress
			// 0x20 and New7bitAddress 0x21. Setting the same value again still raises both events.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{ byte oldAddr = mAddress.SevenBitAddress;
				// Throws if a handler cancels, which leaves both the pages and the chip address
				// untouched.
				this.mCheckAddressChange(value);
				
					foreach (IPmbusDevicePageDefinition dev in this.mDevices)
					{
						// Pages are updated before the chip's own address, so the changed event
						// fires only after all of them agree.
						dev.Address.SevenBitAddress = value;
					}

				// Mutates the existing address object in place, so anything sharing this
				// PmBusAddress instance sees the new value too.
				mAddress.SevenBitAddress = value;
				this.mFireSystemAddressChanged(oldAddr, value);
			}
		}

		[SortedProperty(2)]
		public string Name
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mReplaceVariables(mName); }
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
		public IEnumerable<IPmbusDevicePageDefinition> Devices
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mDevices; }
		}

		[Browsable(false)]
		public IPmbusDevicePageDefinition FirstDevice
		{
			// Throws ArgumentOutOfRangeException when the list is empty, and
			// NullReferenceException if the list itself is null.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mDevices[0]; }
		}
		#endregion

		#region Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SynchFromReal( IPmbusChip syst)
		{
			int i = 0;
			// Pairs definitions with live pages by position. The live chip must have at least as
			// many pages, and they must be in the same order.
			foreach (IPmbusDevicePageDefinition dev in this.Devices)
			{
				// For example, with two definitions, live pages 0 and 1 are used and any further
				// live pages are ignored.
				dev.SyncFromReal(syst.DevicePages[i++]);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void mCheckAddressChange(byte address)
		{ SystemAddressChangingEventArgs args = 
				new SystemAddressChangingEventArgs(address, this);
			// All handlers receive the same args object in subscription order, so a later handler
			// can overwrite the Cancel or Exception set by an earlier one. Only the final state is
			// checked.
			this.mFireSystemAddressChanging(args);
			// A handler that cancels must also set Exception; throwing a null exception raises
			// NullReferenceException instead.
			if (args.Cancel)
				throw args.Exception;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void mFireSystemAddressChanging(SystemAddressChangingEventArgs e)
		{
			// With no subscribers, nothing can veto and the change goes ahead.
			if (this.SystemAddressChanging != null)
				SystemAddressChanging(this, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void mFireSystemAddressChanged(byte old7BitAddress, byte new7BitAddress)
		{
			if (this.SystemAddressChanged != null)
			{
				SystemAddressChanged
					(this, new SystemAddressChangedEventArgs(old7BitAddress, new7BitAddress));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string mReplaceVariables(string name)
		{
			// A null template stays null rather than becoming an empty string.
			if (name == null)
				return null;

			// Unlike the device version, this assumes mAddress is not null. Hex output is
			// lowercase.
			return name.Replace("%ADDR%", 
							string.Format("0x{0:x}", this.mAddress.SevenBitAddress));
		}


		#endregion
	}
	/// <summary>
	/// Passed to SystemAddressChanging handlers, which veto the change by setting Cancel together
	/// with Exception.
	/// </summary>
	public class SystemAddressChangingEventArgs
	{
		#region Fields
		/// <summary>
		/// Starts false, so the change proceeds unless some handler sets it.
		/// </summary>
		bool mCancel;
		Exception mException;
		/// <summary>
		/// Handlers can write this, but mCheckAddressChange does not read it back; the caller's own
		/// value is what gets stored.
		/// </summary>
		byte mNew7BitAddress;
		PmbusSystemDefinition mSystemDefinition;

		#endregion


		#region Constructors
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SystemAddressChangingEventArgs( byte new7bitAddress, PmbusSystemDefinition systemDefinition)
		{
			// Cancel and Exception start unset. SystemDefinition lets a handler inspect the chip,
			// such as its current pages, before the change.
			mNew7BitAddress = new7bitAddress;
			mSystemDefinition = systemDefinition;
		}
		#endregion

		#region Properties
		public bool Cancel
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mCancel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mCancel = value; }
		}

		public Exception Exception
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mException; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mException = value; }
		}

		public byte New7BitAddress
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mNew7BitAddress; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mNew7BitAddress = value; }
		}

		public PmbusSystemDefinition SystemDefinition
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return mSystemDefinition; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { mSystemDefinition = value; }
		}
		#endregion

	}
	#endregion
}
