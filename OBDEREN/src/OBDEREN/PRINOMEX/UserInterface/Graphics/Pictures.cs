/*
 * Defines a fixed catalogue of image file names for the user interface, one per public static
 * field. Each field is built through the private constructor, which stamps the instance with the
 * next sequential index and appends it to a shared registry, so Index always equals the instance's
 * position in All. Static initializers run in textual order during type initialization, so the
 * registry and counter must be declared above the instances that use them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;


namespace OBDEREN.PRINOMEX.UserInterface.Graphics
{
    /// <summary>
    /// Instances carry only a file name and an index; nothing here loads an image or holds a
    /// bitmap.
    /// </summary>
    public class Pictures
    {
        /// <summary>
        /// Registry of every instance in creation order. It must be initialized before the first
        /// instance field below; declared after them, it would still be null when the constructor
        /// calls Add, and type initialization would fail.
        /// </summary>
        private static List<Pictures> _all = new List<Pictures>();
        /// <summary>
        /// Next index to hand out, starting at 0 and incremented once per constructed instance, so
        /// GoOffline gets 0, ClearFaults 1 and GoOnline 2.
        /// </summary>
        private static int _count = 0;

        /// <summary>
        /// Declaration order fixes each entry's Index: inserting or moving a field here shifts the
        /// index of every field after it.
        /// </summary>
        public static Pictures GoOffline = new Pictures("Graphics09_GoOffline.png");
        public static Pictures ClearFaults = new Pictures("Graphics07_ClearFaults.png");
        public static Pictures GoOnline = new Pictures("Graphics03_GoOnline.png");
        public static Pictures ReEnumerateTree = new Pictures("Graphics08_ReEnumerateTree.png");
        public static Pictures ReadAll = new Pictures("Commands01_ReadAll.png");
        public static Pictures WriteAll = new Pictures("Commands02_WriteAll.png");
        public static Pictures RestoreUserAll = new Pictures("Commands03_RestoreUserAll.png");
        public static Pictures StoreUserAll = new Pictures("Commands04_StoreUserAll.png");
        public static Pictures VerifyAll = new Pictures("Commands05_VerifyAll.png");
        public static Pictures DialogImportant = new Pictures("Graphics11_ImportantQuestion.png");
        public static Pictures DialogError = new Pictures("Graphics12_Error.png");
        public static Pictures DialogInformation = new Pictures("Graphics14_Successful.png");
        public static Pictures DialogWarning = new Pictures("Graphics13_Warning.png");
        public static Pictures BtnRecord = new Pictures("Graphics15_BtnRecord.png");
        public static Pictures BtnPlay = new Pictures("Graphics16_BtnPlay.png");
        public static Pictures BtnPause = new Pictures("Graphics18_BtnPause.png");
        public static Pictures BtnStop = new Pictures("Graphics17_BtnStop.png");
        public static Pictures BtnRepeat = new Pictures("Graphics19_BtnRepeat.png");
        public static Pictures BtnRepeatEnabled = new Pictures("Graphics20_BtnRepeatEnabled.png");
        public static Pictures DialogInformationI = new Pictures("Graphics21_DialogInformationI.png");
        public static Pictures NodeNotFound = new Pictures("Graphics10_NodeNotFound.png");
        public static Pictures GtkOpen = new Pictures("Graphics01_GtkFileOpen.png");
        public static Pictures GtkSave = new Pictures("Graphics02_GtkFileSave.png");
        public static Pictures Delete = new Pictures("Graphics06_Delete.png");
        public static Pictures Edit1 = new Pictures("Graphics22_Edit1.png");
        public static Pictures Edit2 = new Pictures("Graphics23_Edit2.png");
        public static Pictures Failure = new Pictures("Commands15_Failure.png");
        public static Pictures Folder = new Pictures("Graphics24_Folder.png");
        public static Pictures Run = new Pictures("Commands14_Run.png");
        public static Pictures Save1 = new Pictures("Graphics25_Save1.png");
        public static Pictures Save2 = new Pictures("Graphics26_Save2.png");
        public static Pictures Success = new Pictures("Commands16_Success.png");

        public static Pictures GreenArrowRight = new Pictures("Lcd01_GreenArrowRight.png");
        public static Pictures GreenArrowLeft = new Pictures("Lcd02_GreenArrowLeft.png");
        public static Pictures OrangeArrowRight = new Pictures("Lcd03_OrangeArrowRight.png");

        public static Pictures AddChip = new Pictures("CommandsEdit24_AddChip.png");
        public static Pictures DeleteChip = new Pictures("CommandsEdit25_DeleteChip.png");
        public static Pictures Paste = new Pictures("CommandsEdit23_Paste.png");
        public static Pictures Copy = new Pictures("CommandsEdit22_Copy.png");

        public static Pictures EditAddress = new Pictures("CommandsEdit12_EditAddress.png");
        public static Pictures AbsoluteVoltage = new Pictures("CommandsEdit17_AbsoluteVoltage.png");
        public static Pictures PercentOfVout = new Pictures("CommandsEdit18_PercentOfVout.png");

        public static Pictures DC590USB = new Pictures("DC590USB.png");
        public static Pictures EnumerateI2CBus = new Pictures("CyIIc.png");
        public static Pictures GroupOffOn = new Pictures("Commands21_GroupOffOn.png");
        public static Pictures EnableTelemetry = new Pictures("EnableTelemetry.png");
        public static Pictures DisableTelemetry = new Pictures("DisableTelemetry.png");
        public static Pictures InitDutzilla = new Pictures("InitDutzilla_24x24.png");
        public static Pictures GroupOperation = new Pictures("LDiagram_01.png");
        public static Pictures DontPanic = new Pictures("PanicAssholePart2.png");
        public static Pictures CheckDRCs = new Pictures("Commands25_CheckDRCs.png");
        public static Pictures ClearAllFaults = new Pictures("Commands18_ClearAllFaults.png");
        public static Pictures MfrReset = new Pictures("Commands19_MfrReset.png");
        public static Pictures ClearPeaks = new Pictures("Commands20_ClearPeaks.png");
        public static Pictures ShowFaultLog = new Pictures("Commands22_ShowFaultLog.png");

        public static Pictures WizardHat = new Pictures("Commands26_WizardHat.png");
        public static Pictures MagicWand = new Pictures("Commands27_MagicWand.png");


        /// <summary>
        /// ToArray returns a new array on every call, so callers can change it without touching the
        /// registry; element i has Index i.
        /// </summary>
        public static Pictures[] All { get { return _all.ToArray(); } }

        /// <summary>
        /// Stored exactly as passed to the constructor, with no checking.
        /// </summary>
        private readonly string _fileName;
        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Zero-based creation order; unique per instance because the counter only grows.
        /// </summary>
        private readonly int _index;
        public int Index
        {
            get { return _index; }
        }

        /// <summary>
        /// Private, so the static fields above are the only instances; each call consumes one index
        /// and appends itself, keeping _all[Index] the same object.
        /// </summary>
        private Pictures(string fileName)
        {
            _fileName = fileName;
            _index = _count++;
            _all.Add(this);
        }
    }
}
