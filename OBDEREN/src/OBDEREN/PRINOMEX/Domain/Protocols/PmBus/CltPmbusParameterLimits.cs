/*
 * Holds the over and under warning and fault thresholds for one PMBus parameter, together with
 * flags that say which of the four a limit actually has. Nothing here checks that the levels are
 * in order.
 */
using System;
using System.Windows.Forms;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[Serializable]
	public class CltPmbusParameterLimits
	{
		public enum eLimitsType
		{
			Over,
			Under,
			Both
		} 

		private float mOverWarn;
		private float mOverFault;
		private float mUnderWarn;
		private float mUnderFault;
		
		/// <summary>
		/// All four flags start true; only the one-sided constructor clears any of them.
		/// </summary>
		private bool mHasOverFault = true;
		private bool mHasUnderWarn = true;
		private bool mHasOverWarn = true;
		private bool mHasUnderFault = true;
		
		
		/// <summary>
		/// None of the constructors changes this, so it stays Both unless a caller sets LimitsType.
		/// </summary>
		private eLimitsType mLimitsType = eLimitsType.Both;
		
		/// <summary>
		/// Over fills only the over levels and marks the under ones as absent, and Under does the
		/// reverse. Both throws, because a single fault and warn pair cannot cover two sides.
		/// </summary>
		public CltPmbusParameterLimits( float faultLevel, float warnLevel, eLimitsType limitsType )
		{
			if( limitsType == eLimitsType.Over )
			{
				mOverFault = faultLevel;
				mOverWarn = warnLevel;
				
				mHasUnderFault = mHasUnderWarn = false;
                
			}
            else if ( limitsType == eLimitsType.Under )
            {
                mUnderWarn = warnLevel;
                mUnderFault = faultLevel;
                
                mHasOverFault = mHasOverWarn = false;
            }
            else
                throw new Exception("Limits to be created for both faults and warnings" );
		}

		/// <summary>
		/// A plain range: min is both under levels and max both over levels.
		/// </summary>
		public CltPmbusParameterLimits( float min, float max )
			: this( max, max, min, min )
		{
		}

		/// <summary>
		/// Every flag stays true, so all four levels count. For example, the (min, max) form with
		/// 0.9 and 1.1 gives over levels of 1.1 and under levels of 0.9.
		/// </summary>
		public CltPmbusParameterLimits( float overFault, float overWarn, float underWarn, float underFault )
		{
			mOverFault = overFault;
			mOverWarn = overWarn;
			mUnderWarn = underWarn;
			mUnderFault = underFault;
		}
		
		
		public eLimitsType LimitsType
		{
			get { return mLimitsType;}
			set { mLimitsType = value;}
		}
		
		public bool HasOverFault
		{
			get { return mHasOverFault; }
			set { mHasOverFault = value; }
		}
		public bool HasOverWarn
		{
			get { return mHasOverWarn; }
			set { mHasOverWarn = value; }
		}
		public bool HasUnderFault
		{
			get { return mHasUnderFault; }
			set { mHasUnderFault = value; }
		}
		public bool HasUnderWarn
		{
			get { return mHasUnderWarn; }
			set { mHasUnderWarn = value; }
		}
		

		public float OverWarn 
		{ 
			get { return mOverWarn; }
			set { mOverWarn = value; }
		}

		public float OverFault
		{ 
			get { return mOverFault; }
			set { mOverFault = value; }
		}

		public float UnderWarn 
		{ 
			get { return mUnderWarn; }
			set { mUnderWarn = value; }
		}

		public float UnderFault 
		{ 
			get { return mUnderFault; }
			set { mUnderFault = value; }
		}
	}
}
