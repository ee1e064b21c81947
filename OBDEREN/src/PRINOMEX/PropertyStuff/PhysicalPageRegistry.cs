/*
 * Maps page references to live device pages in a dictionary created in the constructor. Each key
 * can be registered once: a second registration under an equal key throws, and ClearAll empties
 * the map so pages can be registered again. Registration and lookup each write a trace line with
 * the key and whether it is present before acting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Linear.Common;
using Linear.Common.Interfaces;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Runtime.CompilerServices;

namespace PRINOMEX.PropertyStuff {
	public class PhysicalPageRegistry : IPhysicalPageRegistry {

		public PhysicalPageRegistry() {
			// Keys are matched with the key's own Equals and GetHashCode. For PageRef keys, this
			// means a new reference with the same chip id and page number finds the entry.
			mRegistry = new Dictionary<IPageRef, IDevicePage>() ;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegisterPage(IPageRef pageRef, IDevicePage page) {

			// Checked before the trace so the log records whether the key was already present. A
			// null pageRef makes ContainsKey throw here.
			bool hasKey = mRegistry.ContainsKey(pageRef);
			Trace.WriteLine(string.Format("RegisterPage() with PageRef: {0} Page: {1}  contains key: {2}", pageRef, page, hasKey));

			if (!hasKey) {
				mRegistry.Add(pageRef, page);
				return;
			} else {
				// A duplicate key is rejected with a general Exception and the stored page is
				// never replaced, so the first registration wins.
				throw new Exception("Failed to register a page that was already registered, use a new Registry");
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDevicePage GetPage(IPageRef pageRef) {

			// Logs "Found: False" for a missing key just before the indexer below throws
			// KeyNotFoundException. HasPageFor lets a caller test for the key first.
			Trace.WriteLine(string.Format("GetPage with pageRef : {0} Found: {1}", pageRef, mRegistry.ContainsKey(pageRef)));
			return mRegistry[pageRef];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearAll() {
			Trace.WriteLine("PhysicalPageRegistry.ClearAll() Cleared all pages from registry");
			mRegistry.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasPageFor(IDevicePage page) {
			// A null page answers false instead of throwing; otherwise the lookup uses the page's
			// own PageRef.
			if (page == null) {
				return false;
			}

			return mRegistry.ContainsKey(page.PageRef);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasPageFor(IPageRef pageRef) {
			// Unlike the overload above, a null pageRef goes straight to ContainsKey, which
			// throws.
			return mRegistry.ContainsKey(pageRef);
		}

		#region Member Vars 
		
		Dictionary<IPageRef, IDevicePage> mRegistry;

		#endregion
	}
}
