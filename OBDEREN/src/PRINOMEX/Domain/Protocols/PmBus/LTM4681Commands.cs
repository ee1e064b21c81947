/*
 * Builds the Ltm4681 command set on top of the inherited command set. It adds the total-module-pin
 * command, replaces one datasheet entry and adds another, and shares one instance created by the
 * static constructor.
 */
using System;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;

namespace PRINOMEX.Domain.Protocols.PmBus
{
    public class Ltm4681Commands : Obderen3884_G44Commands
    {
        private static readonly Ltm4681Commands _instance;

        public Ltm4681Commands() : base()
        {
            addCommand( CltPmbusCommand.TOTAL_MODULE_PIN );
        }

        public static Ltm4681Commands Instance
        {
            get { return _instance; }
        }

        protected override void myCreateCommandInfo( XmlDrivenCommandsBase cmds )
        {
            // The base info is filled in first, so the replace and add calls below apply on top of
            // the inherited datasheet entries.
            base.myCreateCommandInfo( cmds );
           cmds.replaceDatasheetInfo( (Byte) 0x4A, "Loop Gain - Maximum Duty Cycle", 34.0);
            cmds.addDatasheetInfo( (Byte) 0xDA, "ChipInfo_Ltm4681_ResistanceOfCurrentMeasurementElement", (double)ChipInfo.GetNomDCRForMfrType(Linear.Common.Interfaces.eMfrType.Ltm4681)  );
        }

        static Ltm4681Commands()
        {
            _instance = new Ltm4681Commands();
        }
    }
}
