using System.Collections.Generic;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Keeps a single frequency master: a channel whose clock period word decodes to nonzero is the
    /// master, and every other member has its period set to zero to make it a slave.
    /// </summary>
    public class BindingRuleForceOnlyOneFrequencyMaster : BindingRuleGroupBase
    {
        private bool _propagating;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public BindingRuleForceOnlyOneFrequencyMaster(List<FieldValuePair> syncFvps)
            : base(syncFvps)
        {
        }

        /// <summary>
        /// Something else Changed; if something becomes the frequency master, force all other channels to be slaves.
        /// </summary>
        /// <param name="changingFvp"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected override void anyInGroupChanged(FieldValuePair changingFvp)
        {
            // Unlike the other rules, suspension is taken only when forcing is needed, through a
            // disposable scope, so other rules stay active when the change is not a master change.
            if (_propagating) return;
            _propagating = true;
            try
            {
                // is the changingFvp the frequency master
                if (isFrequencyMaster(changingFvp))
                {
                    // Yes, make all others slaves
                    using (BindingRuleManager.Instance.UsingSuspendRules)
                    {
                        foreach (FieldValuePair fvp in _fvps)
                        {
                            if (fvp != changingFvp) forceSlave(fvp);
                        }
                    }
                }
            }
            finally
            {
                _propagating = false;
            }
        }

        /// <summary>
        /// Does this have a non-zero period for its clock
        /// </summary>
        /// <param name="changingFvp"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private bool isFrequencyMaster(FieldValuePair changingFvp)
        {
            // The word is decoded as a linear floating-point value; any nonzero result counts as
            // master, and a zero result leaves the other members unchanged.
            return (CltNumberTransforms.LinearFloatingPointValue(changingFvp.CurrentValue.WordValue.EntireWord) != 0);
        }

        /// <summary>
        /// Force into slave mode. 
        /// </summary>
        /// <param name="fvp"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void forceSlave(FieldValuePair fvp)
        {
            // Encoding 0 as a linear 5/11 word gives the zero period that marks a slave.
            fvp.CurrentValue.WordValue.EntireWord = CltNumberTransforms.FloatingPointToLinearWord5_11(0f);
        }
    }
}
