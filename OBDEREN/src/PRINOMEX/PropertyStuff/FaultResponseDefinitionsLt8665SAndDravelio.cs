/*
 * Defines the fault-response settings for several chip-specific fault types by overriding members
 * of FaultResponseDefinitionBase: whether a fault is deglitched, whether it retries, which retry
 * actions are offered, and which shutdown actions map to which field definitions. Each class
 * builds its shutdown table on the first read of shutdownFieldDefs and caches it in a private
 * field. The table mixes entries taken from the base table with new ShutdownFieldDefinition
 * objects, whose second description comes from a ChipWorkerUtils helper specific to the chip. The
 * Dravelio classes report no retry, while the two Lt8665S classes narrow the offered retry actions
 * to three.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace PRINOMEX.PropertyStuff {
    public class FaultResponseDefinitionLt8665SVout : FaultResponseDefinitionBase {
        /// <summary>
        /// Cache for the shutdown table. It stays null until the first read of shutdownFieldDefs
        /// fills it, and after that the same instance is returned to every caller, so changes made
        /// through it persist.
        /// </summary>
        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        public override bool IsDeglitched {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; } // treated as a special case that is already deglitched
        }

        public override List<eFaultRetryAction> RetryActions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // A new list is built on each read, so a caller that edits it does not change what
                // later reads return. The three choices are no retry, one retry and endless retry.
                return new List<eFaultRetryAction>(new eFaultRetryAction[] { eFaultRetryAction.No_Retry, eFaultRetryAction.Retry_1_Time, eFaultRetryAction.Infinite_Retry });
            }
        }

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The null check means the entries below are added only on the first read. A
                // second Add of the same key would throw, so each action appears once.
                if (_shutdownFieldDefs == null) { 
					_shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
                    // Ignore and Immediate_Off reuse the base class's definitions unchanged. Only
                    // Deglitched_Off gets a new definition, whose second description comes from
                    // the Lt8665S output-voltage helper.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, base.shutdownFieldDefs[eFaultShutdownAction.Ignore]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Deglitched_Off, ChipWorkerUtils.Enum2Description(eFaultShutdownAction.Deglitched_Off), ChipWorkerUtils.Enum2DescriptionLt8665sVout(eFaultShutdownAction.Deglitched_Off)));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);

                }
                return _shutdownFieldDefs;
            }
        }
    }

    public class FaultResponseDefinitionLt8665SIout : FaultResponseDefinitionBase {
        /// <summary>
        /// Same lazily filled cache as in the output-voltage class; it is null until the first read
        /// of shutdownFieldDefs.
        /// </summary>
        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        public override bool IsDeglitched {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; } // treated as a special case that is already deglitched
        }

        public override List<eFaultRetryAction> RetryActions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // A fresh list on every read, offering the same three retry choices as the
                // output-voltage class.
                return new List<eFaultRetryAction>(new eFaultRetryAction[] { eFaultRetryAction.No_Retry, eFaultRetryAction.Retry_1_Time, eFaultRetryAction.Infinite_Retry });
            }
        }

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (_shutdownFieldDefs == null) {
					_shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
                     // Ignore gets its own definition with the Lt8665S output-current description.
                     // The finished table has three keys, Ignore, Immediate_Off and Inhibit, and
                     // no Deglitched_Off key.
                     _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, ChipWorkerUtils.Enum2Description(eFaultShutdownAction.Ignore), ChipWorkerUtils.Enum2DescriptionLt8665sIout(eFaultShutdownAction.Ignore)));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Deglitched_Off, ChipWorkerUtils.Enum2Description(eFaultShutdownAction.Deglitched_Off), ChipWorkerUtils.Enum2DescriptionLt8665sVout(eFaultShutdownAction.Deglitched_Off)));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, base.shutdownFieldDefs[eFaultShutdownAction.Immediate_Off]);
                }
                return _shutdownFieldDefs;
            }
        }
    }

    public class FaultResponseDefinitionDravelioVoltage : FaultResponseDefinitionBase {
        /// <summary>
        /// Filled once by shutdownFieldDefs below and then returned as the same instance on every
        /// read.
        /// </summary>
        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        public override bool HasRetry {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; } // treated as a special case without retry because the ack bit applies to all faults
        }

        public override bool IsDeglitched {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; } // treated as a special case that is already deglitched
        }

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (_shutdownFieldDefs == null) {
					_shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
                    // Ignore and Immediate_Off get new definitions whose second descriptions come
                    // from the Enum2DescriptionAckelyVIn and Enum2DescriptionAckelyVInFast
                    // helpers.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, ChipWorkerUtils.Enum2Description(
                       eFaultShutdownAction.Ignore), ChipWorkerUtils.Enum2DescriptionAckelyVIn(eFaultShutdownAction.Ignore)));
                    // Deglitched_Off is the only entry here taken unchanged from the base table.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off, base.shutdownFieldDefs[eFaultShutdownAction.Deglitched_Off]);
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Immediate_Off, ChipWorkerUtils.Enum2Description(
                       eFaultShutdownAction.Immediate_Off), ChipWorkerUtils.Enum2DescriptionAckelyVInFast(eFaultShutdownAction.Immediate_Off)));
                }
                return _shutdownFieldDefs;
            }
        }
    }

    public class FaultResponseDefinitionDravelioTemp : FaultResponseDefinitionBase {
        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        public override bool HasRetry {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        /// <summary>
        /// Unlike the other classes in this file, this type reports that it is not deglitched. Its
        /// table has no Deglitched_Off entry, only Ignore and Immediate_Off.
        /// </summary>
        public override bool IsDeglitched {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (_shutdownFieldDefs == null) {
					_shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
                    // Ignore uses the same AckelyVIn description as the voltage class.
                    // Immediate_Off uses the AckelyTempFast helper.
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, ChipWorkerUtils.Enum2Description(
                        eFaultShutdownAction.Ignore), ChipWorkerUtils.Enum2DescriptionAckelyVIn(eFaultShutdownAction.Ignore)));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Immediate_Off, ChipWorkerUtils.Enum2Description(
                       eFaultShutdownAction.Immediate_Off), ChipWorkerUtils.Enum2DescriptionAckelyTempFast(eFaultShutdownAction.Immediate_Off)));
                }
                return _shutdownFieldDefs;
            }
        }
    }

    public class FaultResponseDefinitionDravelioCurrent : FaultResponseDefinitionBase {
        private Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        public override bool HasRetry {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        public override bool IsDeglitched {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; } // treated as a special case that is already deglitched
        }

        protected override Dictionary<eFaultShutdownAction, ShutdownFieldDefinition> shutdownFieldDefs {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // This is the largest table in the file, with four keys: Ignore, Deglitched_Off,
                // Immediate_Off and Inhibit. None of them is copied from the base, and Ignore
                // borrows the Lt8665S output-current description.
                if (_shutdownFieldDefs == null) {
					_shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Ignore, new ShutdownFieldDefinition(eFaultShutdownAction.Ignore, ChipWorkerUtils.Enum2Description(
                        eFaultShutdownAction.Ignore), ChipWorkerUtils.Enum2DescriptionLt8665sIout(eFaultShutdownAction.Ignore)));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Deglitched_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Deglitched_Off, ChipWorkerUtils.Enum2Description(
                        eFaultShutdownAction.Deglitched_Off), ChipWorkerUtils.Enum2DescriptionAckelyVInOff(eFaultShutdownAction.Deglitched_Off)));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Immediate_Off, new ShutdownFieldDefinition(eFaultShutdownAction.Immediate_Off, ChipWorkerUtils.Enum2Description(
                        eFaultShutdownAction.Immediate_Off), ChipWorkerUtils.Enum2DescriptionAckelyVInFaultOff(eFaultShutdownAction.Immediate_Off)));
                    _shutdownFieldDefs.Add(eFaultShutdownAction.Inhibit, new ShutdownFieldDefinition(eFaultShutdownAction.Inhibit, ChipWorkerUtils.Enum2Description(
                        eFaultShutdownAction.Immediate_Off), ChipWorkerUtils.Enum2DescriptionAckelyVInFaultOff(eFaultShutdownAction.Inhibit)));
                }
                return _shutdownFieldDefs;
            }
        }
    }


}
