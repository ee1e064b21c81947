/*
 * Defines a single shared command set derived from Lt7171Commands. The constructor edits the
 * inherited _commands list directly. myCreateCommandInfo renames and re-defaults four entries
 * after the base defaults are built. getCustomFields appends the fields of customAttrs to the base
 * list, which adds PropertyHide attributes for two named commands.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

using System;
using System.Collections.Generic;
using System.Reflection;
using VisualHint.SmartPropertyGrid;

namespace PRINOMEX.Domain.Protocols.PmBus
{
	public class Lt7170Commands : Lt7171Commands
	{
		private static Lt7170Commands _instance = new Lt7170Commands();
		public static Lt7170Commands Instance => _instance;

		protected Lt7170Commands() : base()
		{
			_commands.Remove(CltPmbusCommand.MFR_READ_ITH_OBDEREN);
			_commands.Remove(CltPmbusCommand.MFR_READ_ASEL_LT717X);
			_commands.Remove(CltPmbusCommand.MFR_ADDRESS_OBDEREN);
			_commands.Add(CltPmbusCommand.MFR_I2C_ADDRESS);
		}

        /// <summary>
        /// Only the names and attributes of these fields are read, through reflection, and their
        /// object values are never set here.
        /// </summary>
        protected static class customAttrs
        {
			[PropertyHide]
			public static object MFR_FAULT_PROPAGATE_LT71XXS;
			[PropertyHide]
			public static object MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X;
		};

		protected override void myCreateCommandInfo(XmlDrivenCommandsBase cmds)
		{
			base.myCreateCommandInfo(cmds);

			// Each call passes a name as well as a value, so both the label and the default of the
			// entry change.
			cmds.replaceDatasheetInfo((byte)0xD0, "Ext Charger Enable Delay", (ushort)576);
			cmds.replaceDatasheetInfo((byte)0xD2, "LCD Screen On/Off Delay", (ushort)0);
			cmds.replaceDatasheetInfo((byte)0xD5, "Emul Extra Bits", (ushort)0);
			cmds.replaceDatasheetInfo((byte)0xD8, "MFR Die Temperature Min", (ushort)6);
		}
		protected override List<FieldInfo> getCustomFields(){
            List<FieldInfo> ret = base.getCustomFields();
            Type customAttrsType = typeof(customAttrs);
            // GetFields without binding flags returns public fields, which covers both static
            // fields declared above.
            ret.AddRange(customAttrsType.GetFields());
            return ret;
        }
	}
}
