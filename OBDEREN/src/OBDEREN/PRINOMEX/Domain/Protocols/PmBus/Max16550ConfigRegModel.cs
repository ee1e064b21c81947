/*
 * Models a device configuration register as nine fields, six enumerated and three boolean, all
 * stored together in the inherited dataValue. The static constructor creates one field definition
 * per field. calcFields, invoked from the instance constructor's base call, gathers them into the
 * array the base class receives. Each property routes its get and set through its own definition,
 * so the grid edits the shared value one field at a time. Enum members take default values in
 * declaration order, matching the binary codes in their labels, and the SortedProperty numbers 1
 * to 9 set the display order.
 */
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max16550ConfigRegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// With a null fvp the base gets a null name; otherwise the name comes from the command.
        /// calcFields runs first, as an argument to the base constructor.
        /// </summary>
        public Max16550ConfigRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Types
        // you could define a more complex internal storage variable but we are just going to store
        // the the actual number in the device as a 16 bit unsigned int

        public enum eNumAvesAlert : int
        {
            /// <summary>
            /// samples8 is the fourth member, so its value is 3, the 11b of its label. Member order
            /// must stay aligned with the codes.
            /// </summary>
            [PropertyValueDisplayedAs("00b: 1 sample (averaging for PMBus warning levels)")]
            samples1,

            [PropertyValueDisplayedAs("01b: 2 samples (averaging for PMBus warning levels)")]
            samples2,

            [PropertyValueDisplayedAs("10b: 4 samples (averaging for PMBus warning levels)")]
            samples4,

            [PropertyValueDisplayedAs("11b: 8 samples (averaging for PMBus warning levels)")]
            samples8,

        }

        public enum eMocpCfg : int
        {
            /// <summary>
            /// The members are not in time order. ms250 is 1 and ms100 is 2 because each value
            /// follows its code, 01b or 10b, not the duration.
            /// </summary>
            [PropertyValueDisplayedAs("00b: 100 us (moderate OCP timeout)")]
            us100,

            [PropertyValueDisplayedAs("01b: 250 ms (moderate OCP timeout)")]
            ms250,

            [PropertyValueDisplayedAs("10b: 100 ms (moderate OCP timeout)")]
            ms100,

            [PropertyValueDisplayedAs("11b: 10 us (moderate OCP timeout)")]
            us010,


        }

        public enum eOcpTime : int
        {
            /// <summary>
            /// Here the order rises with the time: us00 through us10 are 0 to 3.
            /// </summary>
            [PropertyValueDisplayedAs("00b: 0 us (severe OCP deglitch time)")]
            us00,

            [PropertyValueDisplayedAs("01b: 1 us (severe OCP deglitch time)")]
            us01,

            [PropertyValueDisplayedAs("10b: 2 us (severe OCP deglitch time)")]
            us02,

            [PropertyValueDisplayedAs("11b: 10 us (severe OCP deglitch time)")]
            us10,


        }

        /// <summary>
        /// There are three members with values 0 to 2, and no member is named for the value 3.
        /// </summary>
        public enum eOvpTh : int
        {
            [PropertyValueDisplayedAs("00b: 14V = VIN OVP threshold")]
            v14,

            [PropertyValueDisplayedAs("01b: 16V = VIN OVP threshold")]
            v16,

            [PropertyValueDisplayedAs("10b: 18V = VIN OVP threshold")]
            v18,


        }

        public enum ePGTh : int
        {

            /// <summary>
            /// The thresholds fall as the value rises: v11 is 0 and v08 is 3, each matching its
            /// label code.
            /// </summary>
            [PropertyValueDisplayedAs("00b: PG = 11V, SC = 9V")]
            v11,

            [PropertyValueDisplayedAs("01b: PG = 10V, SC = 8V")]
            v10,

            [PropertyValueDisplayedAs("10b: PG = 9V, SC = 7V")]
            v09,

            [PropertyValueDisplayedAs("11b: PG = 8V, SC = 6V")]
            v08

        }

        public enum eSSCfg : int
        {
            /// <summary>
            /// There are three members with values 0 to 2, matching the codes 00b to 10b.
            /// </summary>
            [PropertyValueDisplayedAs("00b: 0 ms (soft-start delay)")]
            ms00,

            [PropertyValueDisplayedAs("01b: 10 ms (soft-start delay)")]
            ms10,

            [PropertyValueDisplayedAs("10b: 20 ms (soft-start delay)")]
            ms20,
        }

        #endregion

        #region Private Members

        /// <summary>
        /// calcFields reassigns this on each construction, so every instance receives an array of
        /// the same nine shared definitions.
        /// </summary>
        static FieldDefLong[] _FieldDefLongs;

        static readonly FieldDefLong _ocpSevereFilter; 

        static readonly FieldDefLong _iAdcDisable;

        static readonly FieldDefLong _ssCfg;

        static readonly FieldDefLong _pwrgdThreshold;

        static readonly FieldDefLong _ocpCfg;

        static readonly FieldDefLong _mocpCfg;

        static readonly FieldDefLong _enableOvp;

        static readonly FieldDefLong _ovpThreshold;

        static readonly FieldDefLong _numAvesAlert;


        #endregion

        #region Construction and Setup

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Max16550ConfigRegModel()
        {
            // All nine definitions are set here before calcFields reads them, since calling that
            // static method first runs this static constructor. The second argument matches each
            // field's label width: 1 for the three boolean fields and 2 for the enumerated ones.
            // The first arguments run from 15 down to 1 in the same order as the SortedProperty
            // numbers.
            _ocpSevereFilter = new FieldDefLong(15, 2);
            _iAdcDisable = new FieldDefLong(13, 1);
            _ssCfg = new FieldDefLong(12, 2);
            _pwrgdThreshold = new FieldDefLong(9, 2);
            _ocpCfg = new FieldDefLong(7, 1);
            _mocpCfg = new FieldDefLong(6, 2);
            _enableOvp = new FieldDefLong(4, 1);
            _ovpThreshold = new FieldDefLong(3, 2);
            _numAvesAlert = new FieldDefLong(1, 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDefLong[] calcFields()
        {
            // Entries follow the same order as the definitions and the properties, from
            // _ocpSevereFilter to _numAvesAlert.
            _FieldDefLongs = new FieldDefLong[]
            {                
                _ocpSevereFilter,
                _iAdcDisable,
                _ssCfg,
                _pwrgdThreshold,
                _ocpCfg,
                _mocpCfg,
                _enableOvp,
                _ovpThreshold,
                _numAvesAlert,
            };

            return _FieldDefLongs;
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Radio buttons fit the four fixed choices, and this property is shown first.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(1)]
        public eOcpTime OCP_SEVERE_FILTER
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Decodes the field into eOcpTime; a stored 3 gives us10.
                eOcpTime value = _ocpSevereFilter.GetValueAsEnum<eOcpTime>(this.dataValue);
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ocpSevereFilter.SetValueAsEnum<eOcpTime>(this.dataValue, value);
            }
        }

        /// <summary>
        /// A checkbox edits this single boolean field; the two strings supply the texts for the 1b
        /// and 0b states.
        /// </summary>
        [PropertyValueDisplayedAs(new string[]
        {
            "1b: I-ADC Disabled",
            "0b: I-ADC Enabled"
        })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        public bool I_ADC_DISABLE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // True corresponds to the label for 1b, the ADC disabled.
                bool value = _iAdcDisable.GetValueAsBool(this.dataValue);
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _iAdcDisable.SetValueAsBool(this.dataValue, value);
            }
        }

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(3)]
        public eSSCfg SS_CFG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                eSSCfg value = _ssCfg.GetValueAsEnum<eSSCfg>(this.dataValue);
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ssCfg.SetValueAsEnum<eSSCfg>(this.dataValue, value);
            }
        }

        /// <summary>
        /// Radio buttons offer the four threshold pairs, and this property is shown fourth.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(4)]
        public ePGTh PWRGD_THRESHOLD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A stored 2 returns v09, shown as PG = 9V, SC = 7V.
                ePGTh value = _pwrgdThreshold.GetValueAsEnum<ePGTh>(this.dataValue);
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _pwrgdThreshold.SetValueAsEnum<ePGTh>(this.dataValue, value);
            }
        }

        /// <summary>
        /// Unlike the checkbox fields, this boolean appears as two radio buttons. The array pairs
        /// each value with its text explicitly: false with the 0b text and true with the 1b text.
        /// </summary>
        [PropertyValueDisplayedAs(true, new object[]
        {
            false,
            "0b: Severe OCP = 130% of reference OCP",
            true,
            "1b: Severe OCP = 170% of reference OCP"
        })]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(5)]
        public bool OCP_CFG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool value = _ocpCfg.GetValueAsBool(this.dataValue);
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ocpCfg.SetValueAsBool(this.dataValue, value);
            }
        }

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(6)]
        public eMocpCfg MOCP_CFG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A stored 1 returns ms250, not ms100, because of the member order in eMocpCfg.
                eMocpCfg value = _mocpCfg.GetValueAsEnum<eMocpCfg>(this.dataValue);
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _mocpCfg.SetValueAsEnum<eMocpCfg>(this.dataValue, value);
            }
        }

        /// <summary>
        /// A checkbox as for I_ADC_DISABLE, but here true stands for the enabled state.
        /// </summary>
        [PropertyValueDisplayedAs(new string[]
        {
            "1b: Enabled VIN OVP protection",
            "0b: Disabled VIN OVP protection"
        })]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(7)]
        public bool ENABLE_OVP
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool value = _enableOvp.GetValueAsBool(this.dataValue);
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _enableOvp.SetValueAsBool(this.dataValue, value);
            }
        }

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(8)]
        public eOvpTh OVP_THRESHOLD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Decodes into eOvpTh, whose named members cover only the values 0 to 2.
                eOvpTh value = _ovpThreshold.GetValueAsEnum<eOvpTh>(this.dataValue);
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ovpThreshold.SetValueAsEnum<eOvpTh>(this.dataValue, value);
            }
        }

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(9)]
        public eNumAvesAlert NUM_AVES_ALERT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A stored 2 returns samples4.
                eNumAvesAlert value = _numAvesAlert.GetValueAsEnum<eNumAvesAlert>(this.dataValue);
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _numAvesAlert.SetValueAsEnum<eNumAvesAlert>(this.dataValue, value);
            }
        }

        #endregion

        #region Properties

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // string.Format with no arguments returns the literal, so the text never depends
                // on dataValue or any field.
                return string.Format("xxx");
            }
        }
        #endregion

    }
}
