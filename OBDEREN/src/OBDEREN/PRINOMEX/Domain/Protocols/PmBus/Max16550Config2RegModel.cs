/*
 * Models one device register as two enumerated fields that are read from and written to the
 * inherited dataValue through static field definitions. The static constructor creates both
 * definitions. calcFields, called from the instance constructor's base call, puts them into the
 * array handed to the base class. Each property's getter and setter goes through its own
 * definition. Enum members take default values 0, 1, 2 and so on in declaration order, and these
 * values match the binary codes in their labels.
 */
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Max16550Config2RegModel : RegisterModelLongFieldsBase
    {
        /// <summary>
        /// A null fvp gives the base a null name instead of dereferencing PmbusCommand; otherwise
        /// the command's Name becomes the register name. calcFields runs first, as an argument to
        /// the base constructor.
        /// </summary>
        public Max16550Config2RegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        #region Types
        // you could define a more complex internal storage variable but we are just going to store
        // the the actual number in the device as a 16 bit unsigned int

        public enum eNumSamples : int
        {
            /// <summary>
            /// Member order sets each value. samples256 is the ninth member, so its value is 8,
            /// which is the 1000b in its label. Inserting or reordering members would shift every
            /// later value away from its code.
            /// </summary>
            [PropertyValueDisplayedAs("0000b: 1 sample (for reporting averaging)")]
            samples1,

            [PropertyValueDisplayedAs("0001b: 2 samples (for reporting averaging)")]
            samples2,

            [PropertyValueDisplayedAs("0010b: 4 samples (for reporting averaging)")]
            samples4,

            [PropertyValueDisplayedAs("0011b: 8 samples (for reporting averaging)")]
            samples8,

            [PropertyValueDisplayedAs("0100b: 16 samples (for reporting averaging)")]
            samples16,

            [PropertyValueDisplayedAs("0101b: 32 samples (for reporting averaging)")]
            samples32,

            [PropertyValueDisplayedAs("0110b: 64 samples (for reporting averaging)")]
            samples64,

            [PropertyValueDisplayedAs("0111b: 128 samples (for reporting averaging)")]
            samples128,

            [PropertyValueDisplayedAs("1000b: 256 samples (for reporting averaging)")]
            samples256,

            [PropertyValueDisplayedAs("1001b: 512 samples (for reporting averaging)")]
            samples512,

            [PropertyValueDisplayedAs("1010b: 1024 samples (for reporting averaging)")]
            samples1024,

            [PropertyValueDisplayedAs("1011b: 2048 samples (for reporting averaging)")]
            samples2048,

            [PropertyValueDisplayedAs("1100b: 4096 samples (for reporting averaging)")]
            samples4096,

            [PropertyValueDisplayedAs("1101b: 8192 samples (for reporting averaging)")]
            samples8192,

            [PropertyValueDisplayedAs("1110b: 16384 samples (for reporting averaging)")]
            samples16384,

            [PropertyValueDisplayedAs("1111b: 32768 samples (for reporting averaging)")]
            samples32768

        }

        /// <summary>
        /// Values follow declaration order, not current size: a04 is the third member, so its value
        /// is 2, matching its label 10b.
        /// </summary>
        public enum eSuOcpCfg : int
        {
            [PropertyValueDisplayedAs("00b: 8A (startup OCP)")]
            a08,

            [PropertyValueDisplayedAs("01b: 12A (startup OCP)")]
            a12,

            [PropertyValueDisplayedAs("10b: 4A (startup OCP)")]
            a04,

            [PropertyValueDisplayedAs("11b: 16A (startup OCP)")]
            a16


        }


        #endregion

        #region Private Members

        /// <summary>
        /// calcFields reassigns this on every construction, so every instance receives an array
        /// holding the same two shared definitions.
        /// </summary>
        static FieldDefLong[] _FieldDefLongs;

        static readonly FieldDefLong _suOcpCfg; 

        static readonly FieldDefLong _numSamplesAveraging;


        #endregion

        #region Construction and Setup

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Max16550Config2RegModel()
        {
            // Both definitions are set here before calcFields reads them, because calling a static
            // method of this type first runs this static constructor. The second argument matches
            // the number of binary digits in each enum's labels: two for startup OCP and four for
            // averaging.
            _suOcpCfg = new FieldDefLong(5, 2);
            _numSamplesAveraging = new FieldDefLong(3, 4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FieldDefLong[] calcFields()
        {
            // The array is stored in the static field and also returned to the base constructor.
            _FieldDefLongs = new FieldDefLong[]
            {                
                _suOcpCfg,
                _numSamplesAveraging
            };

            return _FieldDefLongs;
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Radio buttons fit the four fixed choices, and SortedProperty places this property first.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(1)]
        public eSuOcpCfg SU_OCP_CFG
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Decodes this field of dataValue into the enum; a stored 2 comes back as a04.
                eSuOcpCfg value = _suOcpCfg.GetValueAsEnum<eSuOcpCfg>(this.dataValue);
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Encodes the enum's integer value, for example 3 for a16, into dataValue through
                // the same definition the getter uses.
                _suOcpCfg.SetValueAsEnum<eSuOcpCfg>(this.dataValue, value);
            }
        }

        /// <summary>
        /// The sixteen choices are offered as a list instead of radio buttons, and this property
        /// sorts second.
        /// </summary>
        [PropertyFeel("list")]
        [SortedProperty(2)]
        public eNumSamples NUM_SAMPLES_AVERAGING
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A stored 5 returns samples32, shown with its label 0101b.
                eNumSamples value = _numSamplesAveraging.GetValueAsEnum<eNumSamples>(this.dataValue);
                return value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _numSamplesAveraging.SetValueAsEnum<eNumSamples>(this.dataValue, value);
            }
        }


        #endregion

        #region Properties

        public override string ValueString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // string.Format with no arguments returns its text unchanged, so this reads
                // neither field nor dataValue.
                return string.Format("xxx");
            }
        }
        #endregion

    }
}
