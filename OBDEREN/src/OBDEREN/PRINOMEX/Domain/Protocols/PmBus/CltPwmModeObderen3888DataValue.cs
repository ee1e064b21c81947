/*
 * Presents one PMBus byte as named one-bit flags in a property grid. Each flag property reads or
 * writes its own bit through the base class's mGetField and mSetField, using a FieldDef that the
 * static constructor creates once. A read-only note property builds a message from this channel's
 * servo bit, its multiphase rail membership and the servo bits stored for the rail's other
 * channels. AdditionalAttributes lets callers hide properties per device variant, because bits 3
 * and 2 each have two property names.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Windows.Forms;
using Linear.Common.Interfaces;
using Linear.Common;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Property-grid view of the PWM mode byte where each FieldDef names one bit position from 7
    /// down to 0.
    /// </summary>
    [Serializable]
    public class CltPwmModeObderen3888DataValue : ByteDataValueBase, ISerializable
    {
        /// <summary>
        /// No per-instance state is kept here. The page and value go straight to the base, and
        /// every bit definition is static and shared by all instances.
        /// </summary>
        public CltPwmModeObderen3888DataValue(IDevicePage devicePage, PmBusDataValue dv)
            : base( devicePage, dv )
        {
        }

        #region Smart Property Grid Attributes
        [PropertyValueDisplayedAs("0x1 (RESERVED=1)", "0x0 (RESERVED=0)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [SortedProperty(1)]
        public bool RESERVED7
        {
            // A true result means the bit is set. A true value writes 1 into the bit and false
            // writes 0.
            get { return mGetField(_reserved7) != 0; }
            set { mSetField(_reserved7, (byte)(value ? 1 : 0)); }
        }
        /// <summary>
        /// Bit 6. RAIL_SERVO reads this bit for this channel and, through the page registry, for
        /// each other rail member. Changing it therefore changes the note shown here and on those
        /// members' pages.
        /// </summary>
        [SortedProperty(2)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("0x1 (PWM Servo Mode is Enabled)", "0x0 (PWM Servo Mode is Disabled)")]
        public bool ENABLE_SERVO
        {
            get { return mGetField(_enableServo) != 0; }
            set { mSetField(_enableServo, (byte)(value ? 1 : 0)); }
        }

        /// <summary>
        /// There is no setter. The text is recomputed from other properties on each read and is
        /// never stored in the byte.
        /// </summary>
        [SortedProperty(3)]
        [PropertyFeel("multilineedit")]
        [PropertyHeightMultiplier(5)]
        [PropertyLook(typeof(PropertyMultilineEditLook))]
        [DisplayName("NOTE:")]
        public String RAIL_SERVO
        {
            // The note is rebuilt on every read and reads other channels' current values, so it
            // follows edits made on other pages.
            get
            {
                // This stays null unless the search below finds a rail member with servo on. Null
                // selects the "no master found" message.
                IDevicePage firstEscortedChannel = null;
                // Each of the three branches below assigns info, so this starting text is always
                // replaced before the return.
                String info = "Invalid device info obtained in CltPwmModeObderen3888DataValue.cs";
                // Read once, so the master search and the message choice see the same value of bit
                // 6.
                bool currDevSlavePhaseSetting = this.ENABLE_SERVO;
                // A null multiphase config state counts the same as the channel belonging to no
                // rail.
                MultiphaseRailGroup myRailGroup = ObjectFactory.GetInstance<IProjectConfigState>().MultiphaseConfigState == null ? null : ObjectFactory.GetInstance<IProjectConfigState>().MultiphaseConfigState.GetRailForChan(this.PageRef);
                bool isMultiPhaseRail = myRailGroup != null ? true : false;
                // The registry gives access to other pages' stored values, not just this channel's
                // byte.
                var pagePropertyReg = ObjectFactory.GetInstance<IPagePropertyRegistry>();

                // Only searched when this channel has servo off; the first rail member with
                // ENABLE_SERVO set, in MemberChannels order, is reported as master. That member
                // list may include this channel, whose bit is clear, so it is never picked.
                if (isMultiPhaseRail && !currDevSlavePhaseSetting)
                {
                    // The search covers every member, including this channel. The break makes the
                    // earliest member with servo set the master, even when later members also have
                    // it set.
                    foreach (var currDev in myRailGroup.MemberChannels)
                    {
                        // Every member page must have an MFR_PWM_MODE_OBDEREN3888 value in the
                        // registry, or this chain throws.
                        if (pagePropertyReg.GetPageBag(currDev.PageRef).GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name).CurrentValue.PwmModeObderen3888Value.ENABLE_SERVO)
                        {
                            firstEscortedChannel = currDev;
                            break;
                        }
                    }
                }

                // The servo bit set on a rail member gives the first message, and set with no rail
                // gives the second.
                if (currDevSlavePhaseSetting)
                {
                    info = isMultiPhaseRail ? "This is the first phase of its multiphase rail with servo mode enabled. Therefore it is the master.":
                        "WARNING:  This device\'s multi-phase rail settings disallow Servo Mode and have been disabled. Please update the device\'s rail configuration to enable this feature.";
                }
                else if (isMultiPhaseRail)
                {
                    if (firstEscortedChannel != null)
                    {
                        // Example: a rail holds A, B and C, and only B has servo set. Reading the
                        // note on A gives "This device is a slave. Its master is: " followed by
                        // B's Name.
                        info = String.Format("This device is a slave. Its master is: {0}", firstEscortedChannel.Name); 
                    }
                    else
                    {
                        // Reached when no member of the rail has ENABLE_SERVO set. A rail whose
                        // only member is this channel also ends here.
                        info = "This device is a slave, but unfortunately no slave device has been found with the ENABLE_SERVO bit set. As such, this device will fail to enable. Please physically remove the device from the chain, or enable servo mode on the master";
                    }
                    
                    // Appended to both slave messages, with two leading spaces as separator.
                    info += (this.SLAVE_PHASE ? "  It is designated as a slave-phase." : "  It is NOT designated as a slave-phase, however this should be fixed via multi-phase rail settings.");}
                else
                {
                    // Servo is off and no rail was found. This includes the case where the
                    // multiphase config state is null.
                    info = "This device has disabled ENABLE_SERVO, however it is not part of a multi-phase rail.  They are incompatible. Servo mode is disabled.";
                }
                return info;
            }
        }

        [PropertyDisable]
        [PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(4)]
        public bool RESERVED5
        {
            get { return mGetField(_reserved5) != 0; }
            set { mSetField(_reserved5, (byte)(value ? 1 : 0)); }
        }

        [SortedProperty(5)]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("0x1 (Error Amplifer Output Disabled, ITH HiZ)", "0x0 (Error Amplifier (ITH) enabled)")]
        public bool SLAVE_PHASE
        {
            // Bit 4. Besides its own checkbox, RAIL_SERVO reads this bit to choose the slave-phase
            // sentence it appends.
            get { return mGetField(_slavePhase) != 0; }
            set { mSetField(_slavePhase, (byte)(value ? 1 : 0)); }
        }

        [PropertyValueDisplayedAs("0x1 (UV and OV fault limits move 1:1 with SPI-based VOUT adjustment)", "0x0 (UV and OV fault limits fixed at programmed values)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        public bool VOUT_SUPERVISOR_MODE
        {
            // Bit 3, which RESERVED3 also uses.
            get { return mGetField(_voutSupervisorMode) != 0; }
            set { mSetField(_voutSupervisorMode, (byte)(value ? 1 : 0)); }
        }

        /// <summary>
        /// RESERVED3 uses the same FieldDef as VOUT_SUPERVISOR_MODE, so both properties read and
        /// write bit 3. Editing either one changes the value the other displays.
        /// </summary>
        [PropertyDisable]
        [PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(7)]
        public bool RESERVED3
        {
            get { return mGetField(_voutSupervisorMode) != 0; }
            set { mSetField(_voutSupervisorMode, (byte)(value ? 1 : 0)); }
        }

        [PropertyValueDisplayedAs("0x1 (LSB of SPI-based VOUT adjustment is 10mV)", "0x0 (LSB of SPI-based VOUT adjustment is 5mV)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        public bool SPI_SCALE
        {
            // Bit 2, which RESERVED2 also uses.
            get { return mGetField(_spiScale) != 0; }
            set { mSetField(_spiScale, (byte)(value ? 1 : 0)); }
        }

        /// <summary>
        /// RESERVED2 shares bit 2 with SPI_SCALE through the same FieldDef. AdditionalAttributes
        /// hides one name or the other, depending on the variant.
        /// </summary>
        [PropertyDisable]
        [PropertyValueDisplayedAs("0x1 (RESERVED)", "0x0 (RESERVED)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(8)]
        public bool RESERVED2
        {
            get { return mGetField(_spiScale) != 0; }
            set { mSetField(_spiScale, (byte)(value ? 1 : 0)); }
        }

        [PropertyValueDisplayedAs("0x1 (Minimum PWM On Time Limited to >=30ns)", "0x0 (Minimum PWM On Time Set by Controlle r(can be < 30ns))")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(9)]
        public bool TON_MIN_CONTROL
        {
            // Bit 1.
            get { return mGetField(_tonMinControl) != 0; }
            set { mSetField(_tonMinControl, (byte)(value ? 1 : 0)); }
        }

        [PropertyValueDisplayedAs("0x1 (Rail is Disabled as long as a UV is indicated on shared TEMP/FAULT bus (WARNING: Not all eDrMOS support this feature))", "0x0 (Rail ignores any UV indication on shared TEMP/FAULT bus)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(10)]
        public bool EDRMOS_UV_HW_RESPONSE
        {
            // Bit 0, the lowest bit of the byte.
            get { return mGetField(_drmosUvHwResponse) != 0; }
            set { mSetField(_drmosUvHwResponse, (byte)(value ? 1 : 0)); }
        }
        #endregion

        /// <summary>
        /// Variants not listed get an empty list, so all properties stay visible, including both
        /// names for bits 3 and 2.
        /// </summary>
        public static List<Attribute> AdditionalAttributes(eMfrType mfrType)
        {
            // Each call builds a new list, so a caller can add to or change the result without
            // affecting other callers.
            List<Attribute> ret = new List<Attribute>();
            // The attributes hide properties by name. They only match if these strings stay equal
            // to the property names declared above.
            switch (mfrType)
            {
                // For these two variants, VOUT_SUPERVISOR_MODE and SPI_SCALE name bits 3 and 2,
                // and their reserved aliases are hidden.
                case eMfrType.Obderen3888:
                case eMfrType.Obderen3888_9:
                    ret.Add(new PropertyHideAttribute("RESERVED3"));
                    ret.Add(new PropertyHideAttribute("RESERVED2"));
                    break;
                // Here SPI_SCALE is hidden but RESERVED3 and RESERVED2 stay visible.
                case eMfrType.Obderen3888_1:
                    // This variant also hides the bit 0 property. The value of bit 0 is still kept
                    // in the byte, because hiding only affects the grid.
                    ret.Add(new PropertyHideAttribute("EDRMOS_UV_HW_RESPONSE"));
                    ret.Add(new PropertyHideAttribute("SPI_SCALE"));
                    break;            
            }
            // For any other variant the list is empty and nothing is hidden.
            return ret;
        }                

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #region bitfield defintions
        /// <summary>
        /// These static definitions are assigned in the static constructor before any instance's
        /// getter or setter can use them, and all instances share them.
        /// </summary>
        private static readonly FieldDef _reserved7;
        private static readonly FieldDef _enableServo;
        private static readonly FieldDef _reserved5;
        private static readonly FieldDef _slavePhase;
        private static readonly FieldDef _voutSupervisorMode;
        private static readonly FieldDef _spiScale;
        private static readonly FieldDef _tonMinControl;
        private static readonly FieldDef _drmosUvHwResponse;

        /// <summary>
        /// Bit positions: bit 7 is the MSB and bit 0 the LSB of the byte.
        /// </summary>
        static CltPwmModeObderen3888DataValue()
        {
            // The bits are declared from 7 down to 0. The SortedProperty numbers above follow the
            // same order, so the grid lists the flags from the most significant bit down, with the
            // note placed after bit 6.
            _reserved7 = new FieldDef(7, 1);
            _enableServo = new FieldDef(6, 1);
            _reserved5 = new FieldDef(5, 1);
            _slavePhase = new FieldDef(4, 1);
            _voutSupervisorMode = new FieldDef(3, 1);
            _spiScale = new FieldDef(2, 1);
            _tonMinControl = new FieldDef(1, 1);
            _drmosUvHwResponse = new FieldDef(0, 1);
        }
        #endregion
    }
}
