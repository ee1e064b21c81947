/*
 * Yields the three multiphase error rules in a fixed order; each enumeration calls the factories
 * again and produces new rule instances.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PRINOMEX.Domain
{
    public class GenericMultiphaseChecks
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DesignRuleCheckBase> CreateRules()
        {
            yield return MultiphaseSameVoutCheck.CreateError();
            yield return MultiphaseSameFrequencyCheck.CreateError();
            yield return MultiphaseOneSyncOutputCheck.CreateError();
        }
    }
}
