namespace OBDEREN.PRINOMEX.UserInterface.Controls.Gauge
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

    /// <summary>
    /// Limits for gauge control
    /// </summary>
    public class Limits
    {
        /// <summary>The over fault</summary>
        private FieldValuePair _overFault;

        /// <summary>The over warn</summary>
        private FieldValuePair _overWarn;

        /// <summary>The under warn</summary>
        private FieldValuePair _underWarn;

        /// <summary>The under fault</summary>
        private FieldValuePair _underFault;

        /// <summary>The nominal</summary>
        private FieldValuePair _nominal;

        /// <summary>The default value</summary>
        private float? _defaultValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="Limits"/> class.
        /// </summary>
        /// <param name="overFault">The over fault.</param>
        /// <param name="overWarn">The over warn.</param>
        /// <param name="underWarn">The under warn.</param>
        /// <param name="underFault">The under fault.</param>
        /// <param name="nominal">The nominal.</param>
        /// <param name="defaultValue">The default value.</param>
        public Limits(
                        FieldValuePair overFault, 
                        FieldValuePair overWarn, 
                        FieldValuePair underWarn, 
                        FieldValuePair underFault, 
                        FieldValuePair nominal, 
                        float defaultValue)
        {
            _overFault = overFault;
            _overWarn = overWarn;
            _underWarn = underWarn;
            _underFault = underFault;
            _nominal = nominal;
            _defaultValue = defaultValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Limits"/> class.
        /// </summary>
        /// <param name="overFault">The over fault.</param>
        /// <param name="overWarn">The over warn.</param>
        /// <param name="underWarn">The under warn.</param>
        /// <param name="underFault">The under fault.</param>
        /// <param name="nominal">The nominal.</param>
        public Limits(
                        FieldValuePair overFault, 
                        FieldValuePair overWarn, 
                        FieldValuePair underWarn, 
                        FieldValuePair underFault, 
                        float nominal)
        {
            _overFault = overFault;
            _overWarn = overWarn;
            _underWarn = underWarn;
            _underFault = underFault;

            // Picks the first non-null limit in the order over fault, over warn, under warn, under
            // fault, so the nominal can copy a pair of the same kind as the limits.
            var anyLimitExist = _overFault ?? (_overWarn ?? (_underWarn ?? _underFault));
            // With no limits at all there is nothing to copy. The nominal stays null and the
            // default value stays unset, so Nominal falls back to the midpoint.
            if (anyLimitExist == null)
            {
                _nominal = null;
            }
            else
            {
                // Copies the pair so that setting FloatVal on the nominal does not overwrite the
                // limit it was taken from.
                _nominal = anyLimitExist.Copy();
                _nominal.FloatVal = nominal;
                // In this constructor the default value is set only when a limit exists. Otherwise
                // DefaultValue returns null.
                _defaultValue = nominal;
            }
        }

        /// <summary>
        /// Gets the over fault.
        /// </summary>
        /// <value>
        /// The over fault.
        /// </value>
        public float? OverFault
        {
            get { return _overFault == null ? (float?)null : _overFault.FloatVal; }
        }

        /// <summary>
        /// Gets the over warn.
        /// </summary>
        /// <value>
        /// The over warn.
        /// </value>
        public float? OverWarn
        {
            get { return _overWarn == null ? (float?)null : _overWarn.FloatVal; }
        }

        /// <summary>
        /// Gets the under warn.
        /// </summary>
        /// <value>
        /// The under warn.
        /// </value>
        public float? UnderWarn
        {
            get { return _underWarn == null ? (float?)null : _underWarn.FloatVal; }
        }

        /// <summary>
        /// Gets the under fault.
        /// </summary>
        /// <value>
        /// The under fault.
        /// </value>
        public float? UnderFault
        {
            get { return _underFault == null ? (float?)null : _underFault.FloatVal; }
        }

        /// <summary>
        /// Gets the nominal.
        /// </summary>
        /// <value>
        /// The nominal.
        /// </value>
        public float? Nominal
        {
            get
            {
                if (_nominal == null)
                {
                    // The lower bound prefers the under warn and falls back to the under fault,
                    // then to 0.
                    var minPossible = _underWarn == null ? (_underFault == null ? 0 : _underFault.FloatVal) : _underWarn.FloatVal;
                    // The upper bound prefers the over warn and falls back to the over fault, then
                    // to 0.
                    var maxPossible = _overWarn == null ? (_overFault == null ? 0 : _overFault.FloatVal) : _overWarn.FloatVal;
                    // Midpoint of the two bounds. For example, under warn 10.8 and over warn 13.2
                    // give 12.0. With only an over fault of 5, the result is (5 + 0) / 2 = 2.5.
                    return (maxPossible + minPossible) / 2;
                }
                // A nominal passed to either constructor is always used instead of the midpoint.
                return _nominal.FloatVal;
            }
        }

        /// <summary>
        /// Gets the default value.
        /// </summary>
        /// <value>
        /// The default value.
        /// </value>
        public float? DefaultValue
        {
            get { return _defaultValue; }
        }
    }
}
