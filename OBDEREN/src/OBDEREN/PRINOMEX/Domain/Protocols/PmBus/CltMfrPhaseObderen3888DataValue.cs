/*
 * Maps one byte-wide PMBus setting onto named grid properties: five one-bit flags and a three-bit
 * phase selector, all read and written through the base class's field helpers. Setting PHASE also
 * fills a static cache that maps each phase value to a ChannelPhaseConfig. That config is built
 * from a fixed table of eight PwmPhaseInfo entries per phase value, and PHASE_TABLE exposes it.
 * Both the table and the cache are built lazily on first use and shared by all instances.
 * AdditionalAttributes lets the caller hide or disable properties per device variant.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using VisualHint.SmartPropertyGrid;
using LorveRia;
using Linear.Common.Interfaces;
using System;
using Attribute = System.Attribute;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrPhaseObderen3888DataValue : ByteDataValueBase, ISerializable
    {
        #region FieldDef definitions
        /// <summary>
        /// Single-bit flags sit at bits 7 down to 3, and the phase field is three wide from start
        /// bit 2, so each flag is read as zero or nonzero.
        /// </summary>
        static readonly FieldDef _fieldReserved7            = new FieldDef(7, 1);
        static readonly FieldDef _fieldSlaveIoutTelemetry   = new FieldDef(6, 1);
        static readonly FieldDef _fieldSpiLogicLevel        = new FieldDef(5, 1);
        static readonly FieldDef _fieldVoutOvHwResponse     = new FieldDef(4, 1);
        static readonly FieldDef _fieldPhaseExpansion       = new FieldDef(3, 1);
        static readonly FieldDef _fieldPhase                = new FieldDef(2, 3);
        #endregion


		#region Member Fields
        /// <summary>
        /// Static, so the cache is shared by every instance and device page. It is keyed by the raw
        /// PHASE value, and entries are added but never removed.
        /// </summary>
        static Dictionary<int, ChannelPhaseConfig> _channelPhaseConfigs = new Dictionary<int, ChannelPhaseConfig>();
        /// <summary>
        /// Stays null until the first getPhaseConfigInfo call builds it.
        /// </summary>
        static Dictionary<int, PwmPhaseInfo[]> _phaseConfigTable;
        #endregion


        public CltMfrPhaseObderen3888DataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base(devicePage, dv)
        {
        } // constructor

        #region Properties for SmartPropertyGrid
        /// <summary>
        /// Shown disabled in the grid; the setter still writes 1 or 0 when called from code.
        /// </summary>
        [PropertyValueDisplayedAs("0x1 (RESERVED=1)"
            , "0x0 (RESERVED=0)")]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(1)]
        public bool RESERVED7
        {
            get
            {
                // Any nonzero field value reads as true.
                return mGetField(_fieldReserved7) != 0;
            }
            set
            {
                mSetField(_fieldReserved7, (byte)(value ? 1 : 0));

            }
        } // Reserved7

        [PropertyValueDisplayedAs("0x1 (only provide IOUT telemetry for master chanels PWM0 and PWM1)"
            , "0x0 (provide continuous IOUT telemetry for all enabled phases)"
            )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        public bool SLAVE_IOUT_TELEMETRY
        {
            get
            {
                return mGetField(_fieldSlaveIoutTelemetry) != 0;
            }
            set
            {
                mSetField(_fieldSlaveIoutTelemetry, (byte)(value ? 1 : 0));

            }
        } // SlaveIoutTelemetry

        [PropertyValueDisplayedAs("0x1 (SPI uses 1.8V CMOS input logic levels)"
            , "0x0 (SPI uses SMBus 2.0 input logic levels)" )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(3)]
        public bool SPI_LOGIC_LEVEL
        {
            get 
            {
                return mGetField(_fieldSpiLogicLevel) != 0; 
            }
            set
            {
                mSetField(_fieldSpiLogicLevel, (byte)(value ? 1 : 0));

            }
        } // SpiLogicLevel

        [PropertyValueDisplayedAs("0x1 (RESERVED)"
            , "0x0 (RESERVED)" )]
        [PropertyDisable]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(3)]
        public bool RESERVED5
        {
            get 
            {
                return mGetField(_fieldSpiLogicLevel) != 0;
            }
            set
            {
                mSetField(_fieldSpiLogicLevel, (byte)(value ? 1 : 0));

            }
        } // Reserved5

        [PropertyValueDisplayedAs(
              "0x1 (PWM of master phase driven low during VOUT_OV_FAULT, synchronous bottom power FET attempts to discharge VOUT with rail off)"
            , "0x0 (No special low-level response, master phase obeys VOUT_OV_FAULT_RESPONSE of immediate off (PWM Hi-Z).)"
            )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(4)]
        public bool VOUT_OV_HW_RESPONSE
        {
            get
            {
                return mGetField(_fieldVoutOvHwResponse) != 0;
            }
            set
            {
                mSetField(_fieldVoutOvHwResponse, (byte)(value ? 1 : 0));

            }
        } // VoutOvHwResponse

        [PropertyValueDisplayedAs(
              "0x1 (CLKOUT is output on PGOOD0 to drive SYNC on a second OBDEREN3888)"
            , "0x0 (The power-good state for Channel 0 is output on PGOOD0.)"
            )]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(5)]
        public bool PHASE_EXPANSION
        {
            get 
            {
                return mGetField(_fieldPhaseExpansion) != 0; 
            }
            set
            {
                mSetField(_fieldPhaseExpansion, (byte)(value ? 1 : 0));

            }
        } // PhaseExpansion

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(6)]
        public eMfrPhase3888 PHASE
        {
            get { return (eMfrPhase3888)mGetField(_fieldPhase); }
            set 
            {
                // The field is written before updatePhaseTable runs, so the cache entry that gets
                // built is for the new phase value.
                mSetField(_fieldPhase, (byte)value);
                updatePhaseTable();
            }
        }

        /// <summary>
        /// Returns the cached config for the current PHASE. The first read for a given phase value
        /// builds and stores that entry.
        /// </summary>
        public ChannelPhaseConfig PHASE_TABLE
        {
            get { return channelPhaseConfig; }
        }

        /// <summary>
        /// The caller applies these per variant. Obderen3888 hides PHASE and keeps the table,
        /// Obderen3888_1 hides the table, and Obderen3888_9 hides the table and also disables
        /// VOUT_OV_HW_RESPONSE. Any other type gets an empty list.
        /// </summary>
        public static List<Attribute> AdditionalAttributes(eMfrType mfrType)
        {
            List<Attribute> attributes = new List<Attribute>();
            switch (mfrType)
            {
                case eMfrType.Obderen3888:
                    {
                        attributes.Add(new PropertyHideAttribute("PHASE"));
                        break;
                    }
                case eMfrType.Obderen3888_1:
                    {
                        attributes.Add(new PropertyHideAttribute("PHASE_TABLE"));
                        break;
                    }
                case eMfrType.Obderen3888_9:
                    {
                        attributes.Add(new PropertyHideAttribute("PHASE_TABLE"));
                        attributes.Add(new PropertyDisableAttribute("VOUT_OV_HW_RESPONSE"));
                        break;
                    }
            }
            return attributes;
        }
        #endregion

        #region Converters
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion

        #region Local Methods
        /// <summary>
        /// Its only effect is to read channelPhaseConfig, which builds and caches the entry for the
        /// current PHASE if it is missing.
        /// </summary>
        void updatePhaseTable()
        {
        	ChannelPhaseConfig channelPhaseTable = channelPhaseConfig;
        }

        /// <summary>
        /// Looks up the cache by the current PHASE value, adding an entry on a miss. E.g. with
        /// PHASE 3, the first read builds a ChannelPhaseConfig from table 3 and stores it. Later
        /// reads with PHASE 3, from this instance or any other, return that same object.
        /// </summary>
        ChannelPhaseConfig channelPhaseConfig
        {
            get
            {
                int part_index = (int)PHASE;
                if (!_channelPhaseConfigs.ContainsKey(part_index))
                {
                    _channelPhaseConfigs.Add(part_index, new ChannelPhaseConfig(getPhaseConfigInfo()));
                }
                return _channelPhaseConfigs[part_index];
            }
        }

        /// <summary>
        /// Builds all eight tables on the first call, then returns the one for the current PHASE.
        /// Each table has eight entries whose second argument runs 0 to 7. The first argument is 0
        /// or 1, and the third is a number or null.
        /// </summary>
        PwmPhaseInfo[] getPhaseConfigInfo()
        {
            if (_phaseConfigTable == null)
            {
                _phaseConfigTable = new Dictionary<int, PwmPhaseInfo[]>();

                // Tables 0, 1, 2 and 5 contain null third values; tables 3, 4, 6 and 7 have none.
                _phaseConfigTable[0] = 
                    new PwmPhaseInfo[] {
                      new PwmPhaseInfo(0, 0,   0.0)
                    , new PwmPhaseInfo(1, 1,  60.0)
                    , new PwmPhaseInfo(0, 2, 120.0)
                    , new PwmPhaseInfo(0, 3, null)
                    , new PwmPhaseInfo(0, 4, 240.0)
                    , new PwmPhaseInfo(1, 5, 180.0)
                    , new PwmPhaseInfo(1, 6, 300.0)
                    , new PwmPhaseInfo(1, 7, null)
                    };
                
                _phaseConfigTable[1] = 
                    new PwmPhaseInfo[] {
                      new PwmPhaseInfo(0, 0,   0.0)
                    , new PwmPhaseInfo(1, 1,  45.0)
                    , new PwmPhaseInfo(0, 2,  90.0)
                    , new PwmPhaseInfo(0, 3, 180.0)
                    , new PwmPhaseInfo(0, 4, 270.0)
                    , new PwmPhaseInfo(1, 5, null)
                    , new PwmPhaseInfo(1, 6, 225.0)
                    , new PwmPhaseInfo(1, 7, null)
                    };
                
                _phaseConfigTable[2] = 
                    new PwmPhaseInfo[] {
                      new PwmPhaseInfo(0, 0,   0.0)
                    , new PwmPhaseInfo(1, 1,  42.9)
                    , new PwmPhaseInfo(0, 2,  90.0)
                    , new PwmPhaseInfo(0, 3, 180.0)
                    , new PwmPhaseInfo(0, 4, 270.0)
                    , new PwmPhaseInfo(1, 5, 162.9)
                    , new PwmPhaseInfo(1, 6, 282.9)
                    , new PwmPhaseInfo(1, 7, null)
                    };
                
                _phaseConfigTable[3] = 
                    new PwmPhaseInfo[] {
                      new PwmPhaseInfo(0, 0,   0.0)
                    , new PwmPhaseInfo(1, 1,  45.0)
                    , new PwmPhaseInfo(0, 2,  90.0)
                    , new PwmPhaseInfo(0, 3, 180.0)
                    , new PwmPhaseInfo(0, 4, 270.0)
                    , new PwmPhaseInfo(1, 5, 135.0)
                    , new PwmPhaseInfo(1, 6, 225.0)
                    , new PwmPhaseInfo(1, 7, 315.0)
                    };

                _phaseConfigTable[4] = 
                    new PwmPhaseInfo[] {
                      new PwmPhaseInfo(0, 0,   0.0)
                    , new PwmPhaseInfo(1, 1,  34.3)
                    , new PwmPhaseInfo(0, 2,  72.0)
                    , new PwmPhaseInfo(0, 3, 144.0)
                    , new PwmPhaseInfo(0, 4, 216.0)
                    , new PwmPhaseInfo(0, 5, 288.0)
                    , new PwmPhaseInfo(1, 6, 274.3)
                    , new PwmPhaseInfo(1, 7, 154.3)
                    };

                _phaseConfigTable[5] = 
                    new PwmPhaseInfo[] {
                      new PwmPhaseInfo(0, 0,   0.0)
                    , new PwmPhaseInfo(1, 1,  30.0)
                    , new PwmPhaseInfo(0, 2,  60.0)
                    , new PwmPhaseInfo(0, 3, 180.0)
                    , new PwmPhaseInfo(0, 4, 240.0)
                    , new PwmPhaseInfo(0, 5, 120.0)
                    , new PwmPhaseInfo(0, 6, 300.0)
                    , new PwmPhaseInfo(1, 7, null)
                    };

                _phaseConfigTable[6] = 
                    new PwmPhaseInfo[] {
                      new PwmPhaseInfo(0, 0,   0.0)
                    , new PwmPhaseInfo(1, 1,  30.0)
                    , new PwmPhaseInfo(0, 2,  60.0)
                    , new PwmPhaseInfo(0, 3, 180.0)
                    , new PwmPhaseInfo(0, 4, 240.0)
                    , new PwmPhaseInfo(0, 5, 120.0)
                    , new PwmPhaseInfo(0, 6, 300.0)
                    , new PwmPhaseInfo(1, 7, 210.0)
                    };

                // Key 7 is the largest value a three-bit field can hold, so keys 0 to 7 cover
                // every PHASE value.
                _phaseConfigTable[7] = 
                    new PwmPhaseInfo[] {
                      new PwmPhaseInfo(0, 0,   0.0)
                    , new PwmPhaseInfo(1, 1,  25.7)
                    , new PwmPhaseInfo(0, 2,  51.4)
                    , new PwmPhaseInfo(0, 3, 154.32)
                    , new PwmPhaseInfo(0, 4, 205.7)
                    , new PwmPhaseInfo(0, 5, 102.9)
                    , new PwmPhaseInfo(0, 6, 257.1)
                    , new PwmPhaseInfo(0, 7, 308.6)
                    };
            }
            
            // PHASE is read again here, and it matches the key used by channelPhaseConfig as long
            // as no write happens in between.
            return _phaseConfigTable[(int)this.PHASE];
        } // getPhaseConfigInfo
        #endregion
    } // class CltMfrPhaseObderen3888DataValue
} // namespace
