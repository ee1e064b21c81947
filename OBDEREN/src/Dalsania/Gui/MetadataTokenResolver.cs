/*
 * Converts integer metadata tokens into runtime type and field handles by resolving them against
 * one module of this class's assembly, which the static constructor captures before either lookup
 * runs.
 */
using System;
using System.Runtime.CompilerServices;

namespace Dalsania.Gui
{
	internal class MetadataTokenResolver
	{
		private static ModuleHandle moduleHandle;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle GetFieldHandle(int token)
		{
			return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataTokenResolver()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static MetadataTokenResolver()
		{
			// Only the first module returned is used, so every token passed in must come from that
			// module's metadata tables.
			MetadataTokenResolver.moduleHandle = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;
		}
	}
}
