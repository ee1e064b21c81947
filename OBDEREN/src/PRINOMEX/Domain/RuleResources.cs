namespace PRINOMEX.Domain
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    public static class RuleResources
    {
        public static class FENVANIX
        {
            public static string MinimumSlopeErrorShortDescription { get { return "MinimumSlopeErrorShortDescription: {0} {1}"; } }
            public static string MinimumSlopeErrorString { get { return "MinimumSlopeErrorString: {0} {1}"; } }
        }
        public static class Generic
        {
            public static string MfrRestartDelayUnachievableErrorShortDescription { get { return "MfrRestartDelayUnachievableErrorShortDescription: {0} {1}"; } }
            public static string MfrRestartDelayUnachievableErrorString { get { return "MfrRestartDelayUnachievableErrorString: {0} {1}"; } }
        }
        public static class LT7182S
        {
            public static string Lt7182STonFROpeningBodyHardwareSevere { get { return "Lt7182STonFROpeningBodyHardwareSevere"; } }
            public static string Lt7182STonFrPowerGoodShortDescription { get { return "Lt7182STonFrPowerGoodShortDescription"; } }
        }
        public static class LT718x
        {
            public static string Lt718xEnableShareClockOnAllChipsErrorMessage { get { return "Lt718xEnableShareClockOnAllChipsErrorMessage"; } }
            public static string Lt718xEnableShareClockOnAllChipsErrorShortDescription { get { return "Lt718xEnableShareClockOnAllChipsErrorShortDescription"; } }
            public static string Lt718xFixedControlModeShouldNotBePulseSkip { get { return "Lt718xFixedControlModeShouldNotBePulseSkip"; } }
            public static string Lt718xFixedControlModeShouldNotBePulseSkipShort { get { return "Lt718xFixedControlModeShouldNotBePulseSkipShort"; } }
            public static string Lt718xOnlyOnePolyphaseDisabledErrorMessage { get { return "Lt718xOnlyOnePolyphaseDisabledErrorMessage"; } }
            public static string Lt718xOnlyOnePolyphaseDisabledShortDescription { get { return "Lt718xOnlyOnePolyphaseDisabledShortDescription"; } }
            public static string Lt718xSameEaShortDescription { get { return "Lt718xSameEaShortDescription"; } }
            public static string Lt718xSameErrorAmpErrorMessage { get { return "Lt718xSameErrorAmpErrorMessage"; } }
            public static string Lt718xSameHplvErrorMessage { get { return "Lt718xSameHplvErrorMessage"; } }
            public static string Lt718xSameHplvShortDescription { get { return "Lt718xSameHplvShortDescription"; } }
            public static string Lt718xTurnOffIfShareClockHeldLowOnAllChipsErrorMessage { get { return "Lt718xTurnOffIfShareClockHeldLowOnAllChipsErrorMessage"; } }
            public static string Lt718xTurnOffIfShareClockHeldLowOnAllChipsErrorShortDescription { get { return "Lt718xTurnOffIfShareClockHeldLowOnAllChipsErrorShortDescription"; } }
        }
    }
}
