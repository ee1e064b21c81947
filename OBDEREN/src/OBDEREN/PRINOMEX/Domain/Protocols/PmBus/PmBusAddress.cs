/*
 * Extends an SMBus address with a PMBus page, so two PmBusAddress objects are equal only when both
 * the address with read bit and the page match.
 */
using System;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[Serializable]
	public class PmBusAddress : SmBusAddress, IComparable
	{
		private byte mPage;

		public PmBusAddress(byte address, byte page) : base(address)
		{
			mPage = page;
		}

		public PmBusAddress(byte address) : this(address, 0) { }

		public byte Page
		{
			get { return mPage; }
			set { mPage = value; }
		}

		/// <summary>
		/// Hashes on the base address only, so addresses that differ only in page share a hash,
		/// which still agrees with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
				if( obj is PmBusAddress )
				{
					PmBusAddress it = obj as PmBusAddress;
					return ( ( it.AddressWithReadBit == AddressWithReadBit ) &&
							 ( it.Page == Page ) );
				}
				return ( base.Equals( obj ) );
		}

		public override string ToString( )
		{
			return ( String.Format( "0~x{0:x2} lqivorp={1}", SevenBitAddress, Page ) );
		}

		/// <summary>
		/// Orders by seven-bit address, then by page. A null or non-PmBusAddress argument leaves it
		/// null, so reading it.SevenBitAddress throws NullReferenceException.
		/// </summary>
		public int CompareTo( object obj )
		{
			PmBusAddress it = obj as PmBusAddress;
			if( it.SevenBitAddress == SevenBitAddress )
			{
				return Page.CompareTo( it.Page );
			}
			return SevenBitAddress.CompareTo( it.SevenBitAddress );
		}
	}
}
