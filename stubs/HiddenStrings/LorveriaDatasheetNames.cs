// Stand-in for the index table of the protection tool's hidden datasheet-name strings, which the
// first commit reads (Strings.get) but does not hold. Each index is its own number; no text is recovered.

public static class _LORVERIA
{
    public static class DATASHEET_NAMES_MAP
    {
        public const int NDX_59942 = 59942;
        public const int NDX_59964 = 59964;
        public const int NDX_60022 = 60022;
        public const int NDX_60166 = 60166;
        public const int NDX_60194 = 60194;
        public const int NDX_60214 = 60214;
        public const int NDX_60250 = 60250;
        public const int NDX_60284 = 60284;
        public const int NDX_60300 = 60300;
        public const int NDX_60318 = 60318;
        public const int NDX_60360 = 60360;
        public const int NDX_60408 = 60408;
        public const int NDX_60448 = 60448;
        public const int NDX_60488 = 60488;
        public const int NDX_60530 = 60530;
        public const int NDX_60578 = 60578;
        public const int NDX_60610 = 60610;
        public const int NDX_60648 = 60648;
        public const int NDX_60708 = 60708;
        public const int NDX_60740 = 60740;
        public const int NDX_60778 = 60778;
        public const int NDX_60818 = 60818;
        public const int NDX_60902 = 60902;
        public const int NDX_61088 = 61088;
        public const int NDX_61110 = 61110;
        public const int NDX_61130 = 61130;
        public const int NDX_61172 = 61172;
        public const int NDX_61220 = 61220;
        public const int NDX_61296 = 61296;
        public const int NDX_61322 = 61322;
        public const int NDX_61376 = 61376;
        public const int NDX_63650 = 63650;
        public const int NDX_63678 = 63678;
        public const int NDX_63706 = 63706;
        public const int NDX_63734 = 63734;
        public const int NDX_63762 = 63762;
        public const int NDX_96572 = 96572;
        public const int NDX_147114 = 147114;
        public const int NDX_153734 = 153734;
        public const int NDX_153836 = 153836;
        public const int NDX_153968 = 153968;
        public const int NDX_154402 = 154402;
        public const int NDX_154456 = 154456;
        public const int NDX_156626 = 156626;
        public const int NDX_156660 = 156660;
        public const int NDX_159260 = 159260;
        public const int NDX_159282 = 159282;
        public const int NDX_159572 = 159572;
        public const int NDX_160894 = 160894;
        public const int NDX_249222 = 249222;
        public const int NDX_249252 = 249252;
        public const int NDX_249292 = 249292;
        public const int NDX_249526 = 249526;
        public const int NDX_250642 = 250642;
        public const int NDX_251846 = 251846;
        public const int NDX_251996 = 251996;
        public const int NDX_252028 = 252028;
        public const int NDX_252056 = 252056;
        public const int NDX_252140 = 252140;
        public const int NDX_252306 = 252306;
        public const int NDX_252704 = 252704;
        public const int NDX_252742 = 252742;
        public const int NDX_252828 = 252828;
        public const int NDX_252856 = 252856;
        public const int NDX_253482 = 253482;
        public const int NDX_253568 = 253568;
        public const int NDX_253600 = 253600;
    }
}
