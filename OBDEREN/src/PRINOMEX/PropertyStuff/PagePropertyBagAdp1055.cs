/*
 * Describes fault responses for one chip model to the property layer: a base class and three
 * subclasses. Together they say which retry actions exist, how each is named, and which extra
 * fields go with each shutdown action. Each class builds its shutdown table lazily on first access
 * and caches it in its own private field. The subclasses inherit the single-entry retry list and
 * the naming from the base, and add IsDeglitched returning true.
 */
using System;
using System.Collections.Generic;
using PRINOMEX.Domain;
using PRINOMEX.PropertyStuff;
using PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Engine;
using PmBus = OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace PRINOMEX.PropertyStuff
{
    // need to override FaultResponseDefinitionBase because its shutdown table is built into the chip
    public class FaultResponseDefinitionAdp1055Base : FaultResponseDefinitionBase
    {
        /// <summary>
        /// Cache for the shutdown table; it stays null until shutdownFieldDefs is first read.
        /// </summary>
        private Dictionary<PmBus.eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        /// <summary>
        /// Builds a new one-item list on every read, so only infinite retries are offered, and a
        /// caller can change its copy without affecting later reads.
        /// </summary>
        public override List<PmBus.eFaultRetryAction> RetryActions
        {
            get
            {
                return new List<PmBus.eFaultRetryAction>
                {
                    PmBus.eFaultRetryAction.RETRIES_INFINITE,
                };
            }
        }

        /// <summary>
        /// Maps a retry action to its display text; for example, RETRIES_INFINITE gives "infinite
        /// repeat". NO_RETRY and DELAY_FOR_TRETRY are named too, even though RetryActions never
        /// lists them.
        /// </summary>
        protected override System.String getRetryActionName(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.eFaultRetryAction retryAction)
        {
            switch (retryAction)
            {
                case eFaultRetryAction.NO_RETRY:
                    return "no retry";
                case eFaultRetryAction.DELAY_FOR_TRETRY:
                    return "delay between retries";
                case eFaultRetryAction.RETRIES_INFINITE:
                    return "infinite repeat";
            }

            // Reached for any value the switch does not match, such as an integer cast to
            // eFaultRetryAction outside its named values.
            throw new Exception("Unknown value in eFaultRetryAction");
        }

        /// <summary>
        /// Built once on first read and then reused. It holds exactly two actions, OFF_IMMEDIATELY
        /// and OFF_DELAY_OFF, so there is no entry for any other shutdown action.
        /// </summary>
        protected override Dictionary<PmBus.eFaultShutdownAction, FaultResponseDefinitionBase.ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    // An empty ShutdownFields list means this shutdown action brings no extra
                    // fields with it.
                    _shutdownFieldDefs[PmBus.eFaultShutdownAction.OFF_IMMEDIATELY] =
                        new ShutdownFieldDefinition()
                        {
                            ShutdownFields = new List<string>()
                        };

                    _shutdownFieldDefs[PmBus.eFaultShutdownAction.OFF_DELAY_OFF] =
                        new ShutdownFieldDefinition()
                        {
                            ShutdownFields = new List<string>()
                        };
                }

                return _shutdownFieldDefs;
            }
        }
    }

    public class FaultResponseDefinitionAdp1055WithDeglitch : FaultResponseDefinitionAdp1055Base
    {
        /// <summary>
        /// A separate cache from the base class's private field, so this subclass builds and keeps
        /// its own table.
        /// </summary>
        private Dictionary<PmBus.eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        /// <summary>
        /// Has the same two entries with empty field lists as the base table, but it is a distinct
        /// dictionary created lazily on first read.
        /// </summary>
        protected override Dictionary<PmBus.eFaultShutdownAction, FaultResponseDefinitionBase.ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    _shutdownFieldDefs[PmBus.eFaultShutdownAction.OFF_IMMEDIATELY] =
                        new ShutdownFieldDefinition()
                        {
                            ShutdownFields = new List<string>()
                        };

                    _shutdownFieldDefs[PmBus.eFaultShutdownAction.OFF_DELAY_OFF] =
                        new ShutdownFieldDefinition()
                        {
                            ShutdownFields = new List<string>()
                        };
                }

                return _shutdownFieldDefs;
            }
        }

        /// <summary>
        /// Returns true unconditionally; FaultResponseDefinitionAdp1055Base does not override
        /// IsDeglitched, so only these subclasses set it.
        /// </summary>
        public override bool IsDeglitched
        {
            get
            {
                return true;
            }
        }
    }

    public class FaultResponseDefinitionAdp1055IOutOC : FaultResponseDefinitionAdp1055Base
    {
        /// <summary>
        /// The IOutOC variant keeps its own cached table, built the same way as the base class's.
        /// </summary>
        private Dictionary<PmBus.eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        protected override Dictionary<PmBus.eFaultShutdownAction, FaultResponseDefinitionBase.ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    _shutdownFieldDefs[PmBus.eFaultShutdownAction.OFF_IMMEDIATELY] =
                        new ShutdownFieldDefinition()
                        {
                            ShutdownFields = new List<string>()
                        };

                    _shutdownFieldDefs[PmBus.eFaultShutdownAction.OFF_DELAY_OFF] =
                        new ShutdownFieldDefinition()
                        {
                            ShutdownFields = new List<string>()
                        };
                }

                return _shutdownFieldDefs;
            }
        }

        /// <summary>
        /// Fixed at true, the same as the deglitched variant above.
        /// </summary>
        public override bool IsDeglitched
        {
            get
            {
                return true;
            }
        }
    }

    public class FaultResponseDefinitionAdp1055IOutUC : FaultResponseDefinitionAdp1055Base
    {
        /// <summary>
        /// The IOutUC variant likewise keeps its own lazily built two-entry table.
        /// </summary>
        private Dictionary<PmBus.eFaultShutdownAction, ShutdownFieldDefinition> _shutdownFieldDefs;

        protected override Dictionary<PmBus.eFaultShutdownAction, FaultResponseDefinitionBase.ShutdownFieldDefinition> shutdownFieldDefs
        {
            get
            {
                if (_shutdownFieldDefs == null)
                {
                    _shutdownFieldDefs = new Dictionary<eFaultShutdownAction, ShutdownFieldDefinition>();

                    _shutdownFieldDefs[PmBus.eFaultShutdownAction.OFF_IMMEDIATELY] =
                        new ShutdownFieldDefinition()
                        {
                            ShutdownFields = new List<string>()
                        };

                    _shutdownFieldDefs[PmBus.eFaultShutdownAction.OFF_DELAY_OFF] =
                        new ShutdownFieldDefinition()
                        {
                            ShutdownFields = new List<string>()
                        };
                }

                return _shutdownFieldDefs;
            }
        }

        /// <summary>
        /// Also fixed at true.
        /// </summary>
        public override bool IsDeglitched
        {
            get
            {
                return true;
            }
        }
    }
}
