/*
 * Extends the shared Max165XX chip model with six registers specific to this part, added after the
 * base class has built its own. Building is lazy and happens only once a bag is connected and the
 * register list is still empty. Read-only registers are exposed with getters only. Writable ones
 * have setters that copy the raw value into the existing model, so the registered instance stays
 * in place. The status and mask registers share one flags model type whose grid display comes from
 * a generic enum-flags converter.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;
using System.Xml.Serialization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class Max16550ChipModel : Max165XXChipModelBase
    {
        Max165XXDateRegModel _mfrDate = null;
        Max16550StatusMfrSpecificRegModel _statusMfrSpecific = null;
        Max16550ConfigRegModel _config = null;
        Max16550Config2RegModel _config2 = null;
        Max165XXVoltageRegModel _peakVout = null;
        Max16550StatusMfrSpecificRegModel _maskStatusMfrSpecific = null;

        public Max16550ChipModel() : base() { }

        /// <summary>
        /// Only stores the bag; registers are built later by createRegisters.
        /// </summary>
        protected Max16550ChipModel(PagePropertyBag bag) : base()
        {
            setChipBag(bag);
        }    
        
        /// <summary>
        /// Hidden from the grid and always false, so this chip reports no fault logs.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaultLogsPresent
        {
            get
            {
                return false;
            }
        }

        public Max165XXDateRegModel MFR_DATE_MAXIM
        {
            get
            {
                return _mfrDate;
            }
        }

        public Max16550StatusMfrSpecificRegModel STATUS_MFR_SPECIFIC_REGMODEL
        {
            get
            {
                return _statusMfrSpecific;
            }
        }

        public Max16550ConfigRegModel CONFIG_MAX165XX
        {
            get
            {
                return _config;
            }
            set
            {
                _config.UShortVal = value.UShortVal;
            }
        }

        public Max16550Config2RegModel CONFIG2_MAX165XX
        {
            get
            {
                return _config2;
            }
            set
            {
                _config2.UShortVal = value.UShortVal;
            }
        }

        public Max165XXVoltageRegModel PEAK_VOUT_MAX165XX
        {
            get
            {
                return _peakVout;
            }
        }

        public Max16550StatusMfrSpecificRegModel MASK_STATUS_MFR_SPECIFIC_REGMODEL
        {
            get
            {
                return _maskStatusMfrSpecific;
            }
            set
            {
                _maskStatusMfrSpecific.UShortVal = value.UShortVal;
            }
        }

        protected override void createRegisters()
        {
            // Without a bag nothing is built and the list stays empty, so a later call can still
            // build once a bag is set.
            if (_registers.Count == 0 && GetChipBag != null)
            {
                // Base registers are added first, so they come before these in the list.
                base.createRegisters();

				// Creating read-only register models for...
                addRegister(_mfrDate = new Max165XXDateRegModel(pmbusFVP(CltPmbusCommand.MFR_DATE_MAXIM)), "");
                addRegister(_statusMfrSpecific = new Max16550StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL)), "");

				// Creating writable register models for...
                addRegister(_config = new Max16550ConfigRegModel(pmbusFVP(CltPmbusCommand.CONFIG_MAX165XX)), "");
                addRegister(_config2 = new Max16550Config2RegModel(pmbusFVP(CltPmbusCommand.CONFIG2_MAX165XX)), "");
                
                // Has a getter only, like the date and status registers, although it is grouped
                // with the writable ones.
                addRegister(_peakVout = new Max165XXVoltageRegModel(pmbusFVP(CltPmbusCommand.PEAK_VOUT_MAX165XX)), "");
                // Uses the status flags model, so mask bits display with the same flag names as
                // the status register.
                addRegister(_maskStatusMfrSpecific = new Max16550StatusMfrSpecificRegModel(pmbusFVP(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_REGMODEL)), "");
            }
        }
    }

    #region Max165XX *RegModel classis

    /// <summary>
    /// Has no members of its own. How flags are decoded and shown comes from EnumFlagsRegModelBase
    /// and the converter over eStatusFlags.
    /// </summary>
    [TypeConverter(typeof(RegModelEnumFlagsConverter<Max16550StatusMfrSpecific.eStatusFlags>))]
    public class Max16550StatusMfrSpecificRegModel : EnumFlagsRegModelBase
    {
        public Max16550StatusMfrSpecificRegModel(FieldValuePair fvp) : base(fvp) { }
        }
        #endregion
}
