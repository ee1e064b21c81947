/*
 * Holds per-command datasheet info, a name and default values, for a chip's PMBus command set, and
 * builds it lazily the first time any accessor needs it. The subclass's createCommandInfo does the
 * building, usually through the add and replace helpers. Those helpers turn a numeric code into
 * every command in _commands with that code and store or update one entry per match. A command
 * must therefore be in _commands before its info is added. GetDatasheetName and getDefaultValue
 * read the dictionary, and VOUT_MODE is built separately so that it carries a chip exponent.
 */
using System;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace PRINOMEX.Domain.Protocols.PmBus {
   public abstract class XmlDrivenCommandsBase : CommandsBase {
      /// <summary>
      /// Used as the VOUT_MODE exponent when getDefaultValue gets no property bag.
      /// </summary>
      protected abstract int voutModeExponent { get; }

      /// <summary>
      /// Stays null until setupCommandInfoIfNecessary runs; a null value means the info has not
      /// been built yet.
      /// </summary>
      protected Dictionary<CltPmbusCommand, DatasheetInfo> _datasheetInfo;

      protected Dictionary<CltPmbusCommand, Attribute[]> _commandAttributes = new Dictionary<CltPmbusCommand, Attribute[]>();

      /// <summary>
      /// Several commands may share one code, and lookups by code act on each match.
      /// </summary>
      protected List<CltPmbusCommand> _commands = new List<CltPmbusCommand>();

      public override List<CltPmbusCommand> Commands {
         get {
            // Builds the info first, so the subclass's creation runs on the first read.
            setupCommandInfoIfNecessary();
            
            return _commands;
         }
      }

      private bool _useIeeeHalfFloatFormat;
      public virtual bool UseIEEHalfFloatFormat {
         get { return _useIeeeHalfFloatFormat; }

         set { _useIeeeHalfFloatFormat = value; }
      }

      public int VoutModeExponent {
         get { return voutModeExponent; }
      }

      public override string GetDatasheetName(CltPmbusCommand cmd) {
         setupCommandInfoIfNecessary();

         // Commands without a datasheet entry give null.
         if (_datasheetInfo.ContainsKey(cmd)) return _datasheetInfo[cmd].DatasheetName;

         return null;
      }

      public override string GetDatasheetName(ushort cmdCode) {
         setupCommandInfoIfNecessary();

         // The first command in _commands order with this code and an entry wins.
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            if (_datasheetInfo.ContainsKey(cmd)) return _datasheetInfo[cmd].DatasheetName;
         }

         return null;
      }

      protected override PmBusDataValue getDefaultValue(PagePropertyBag bag, CltPmbusCommand cmd) {
         setupCommandInfoIfNecessary();

         // VOUT_MODE never comes from the dictionary. Its exponent is taken from the bag's chip
         // info when a bag is given, and otherwise from this class.
         if (cmd.Equals(CltPmbusCommand.VOUT_MODE)) {
            var vm = CltVOutModeValue.Create(19);
            vm.PmBusDataValue.VOutExponentValue = bag != null ? bag.ChipInfo.VoutModeExponent : voutModeExponent;
            return vm.PmBusDataValue;
         }

         if (_datasheetInfo.ContainsKey(cmd)) {
            // Page 0 is used when the bag or its page reference is null.
            int pageNum = 0;
            if (bag?.PageRef != null)
               pageNum = bag.PageRef.PageNum;

            return _datasheetInfo[cmd].DefaultPmbusValue(pageNum);
         }

         return null;
      }

      /// <summary>
      /// A code that matches no command does nothing. A matching command with no entry makes the
      /// indexer throw KeyNotFoundException.
      /// </summary>
      public void replaceDatasheetInfo(byte cmdCode, string name, ushort defaultValue) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo[cmd].SetStuff(name, defaultValue);
         }
      }

      public void replaceDatasheetInfo(byte cmdCode, string name, ushort defaultValue, ushort defaultValuePage1) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo[cmd].SetStuff(name, defaultValue, defaultValuePage1);
         }
      }

      public void replaceDatasheetInfo(byte cmdCode, ushort defaultValue) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            // Keeps the stored name and changes only the default.
            _datasheetInfo[cmd].SetStuff(_datasheetInfo[cmd].DatasheetName, defaultValue);
         }
      }

      public void replaceDatasheetInfo(byte cmdCode, string name, double defaultValue) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            // The same value is passed as both defaults.
            _datasheetInfo[cmd].SetStuff(name, defaultValue, defaultValue);
         }
      }

      public void replaceDatasheetInfo(ushort cmdCode, string name, double defaultValue) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo[cmd].SetStuff(name, defaultValue, defaultValue);
         }
      }

      public void replaceDatasheetInfo(ushort cmdCode, string name, ushort defaultValue) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo[cmd].SetStuff(name, defaultValue, defaultValue);
         }
      }

      public void replaceDatasheetInfo(byte cmdCode, double defaultValue) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo[cmd].SetStuff(_datasheetInfo[cmd].DatasheetName, defaultValue, defaultValue);
         }
      }

      /// <summary>
      /// Dictionary.Add throws ArgumentException if the command already has an entry, so each
      /// command is added once and changed later through replaceDatasheetInfo.
      /// </summary>
      public void addDatasheetInfo(byte cmdCode, string name, byte[] defaultValue) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo.Add(cmd, new DatasheetInfo(cmd, name, defaultValue, this));
         }
      }

      public void addDatasheetInfo(byte cmdCode, string name, ushort defaultValue) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo.Add(cmd, new DatasheetInfo(cmd, name, defaultValue, this));
         }
      }

      public void addDatasheetInfo(ushort cmdCode, string name, ushort defaultValue) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo.Add(cmd, new DatasheetInfo(cmd, name, defaultValue, this));
         }
      }

      public void addDatasheetInfo(byte cmdCode, string name, ushort defaultValue, ushort defaultValuePage1) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo.Add(cmd, new DatasheetInfo(cmd, name, defaultValue, defaultValuePage1, this));
         }
      }

      /// <summary>
      /// Per-page defaults are stored as a DatasheetInfoExt that covers numPages pages.
      /// </summary>
      public void addDatasheetInfo(byte cmdCode, string name, int numPages, ushort[] defaultValue ) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo.Add(cmd, new DatasheetInfoExt(cmd, name, this, numPages, defaultValue ));
         }
      }

      public void addDatasheetInfo(byte cmdCode, string name, double defaultValue) {
         // Forwards with one value as both defaults.
         addDatasheetInfo(cmdCode, name, defaultValue, defaultValue );
      }

      public void addDatasheetInfo(ushort cmdCode, string name, double defaultValue) {
         addDatasheetInfo(cmdCode, name, defaultValue, defaultValue);
      }

      public void addDatasheetInfo(byte cmdCode, string name, double defaultValue, double defaultValuePage1) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo.Add(cmd, new DatasheetInfo(cmd, name, defaultValue, defaultValuePage1, this));
         }
      }

      public void addDatasheetInfo(ushort cmdCode, string name, double defaultValue, double defaultValuePage1) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo.Add(cmd, new DatasheetInfo(cmd, name, defaultValue, defaultValuePage1, this));
         }
      }

      public void addDatasheetInfo(byte cmdCode, string name, int numPages, double[] defaultValue ) {
         foreach (var cmd in getCommandsByCode(cmdCode)) {
            _datasheetInfo.Add(cmd, new DatasheetInfoExt(cmd, name, this, numPages, defaultValue ));
         }
      }

      protected abstract void createCommandInfo();

      /// <summary>
      /// The dictionary is assigned before createCommandInfo runs. Helpers called inside it reach
      /// this method again through getCommandsByCode, find a non-null dictionary and return,
      /// instead of recursing.
      /// </summary>
      protected void setupCommandInfoIfNecessary() {
         if (_datasheetInfo == null) {
            _datasheetInfo = new Dictionary<CltPmbusCommand, DatasheetInfo>();
            createCommandInfo();
         }
      }

      /// <summary>
      /// This is a lazy iterator, so setup and the scan run on first enumeration, not at the call.
      /// Changing _commands while enumerating would throw.
      /// </summary>
      private IEnumerable<CltPmbusCommand> getCommandsByCode(ushort cmdCode) {
         setupCommandInfoIfNecessary();

         foreach (var cmd in _commands) {
            if (cmd.Command == cmdCode) yield return cmd;
         }
      }
   }
}
