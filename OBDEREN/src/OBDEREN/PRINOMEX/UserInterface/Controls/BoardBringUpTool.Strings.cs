namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class BoardBringUpTool
    {
        private const string STR_Bt_Back_NoDeviceSelected = "None of the selected outputs is on, so no ripple measurement is made.";
        private const string STR_Bt_Back_NoDeviceSelected1 = "No device selected";
        private const string STR_Bt_Back_ChipsAreOffSoNoRippleMeasurementWillBePerformedOnThe = "{0} of the {1} selected outputs are off, so no ripple measurement will be performed on them.";
        private const string STR_Bt_Back_SomeChipsAreOff = "Some chips are off";
    }
}
