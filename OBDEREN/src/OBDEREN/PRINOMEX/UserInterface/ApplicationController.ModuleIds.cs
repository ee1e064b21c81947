/*
 * Nested helper types for the controller. A visitor turns whichever project element it visits into
 * a matching selection context, and a set of read-only accessors exposes the lists and map of a
 * demo-board enumeration result. Two value-style identifiers follow: one keyed by manufacturer
 * type and serial number, and a second that wraps it and adds a sub-module number and a 7-bit
 * address. The second builds its equality and hash on those of the first.
 */
using System;
using System.Collections.Generic;
using Castle.Core;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.UserInterface {
    public partial class ApplicationController : Commands.IApplicationController, IStartable, ISystemObserver, IProjectOpener, IProjectSaver, IProjectExporter, IListener<HierarchyChanged> {
        /// <summary>
        /// Each Process call overwrites the stored context, so after several visits only the last
        /// one counts. If no Process method runs, the null selection created in the constructor
        /// remains.
        /// </summary>
        private class SelectionContextVisitor : IVisitor {
            private SelectionContextBase _selectionContext;
            public SelectionContextBase SelectionContext {
                get { return _selectionContext; }
            }

            public void ProcessHierarchy(IProjectHierarchy hierarchy) {
                _selectionContext = SelectionContextBase.CreateHierarchySelection(hierarchy);
            }

            public void ProcessChip(IChip chip) {
                _selectionContext = SelectionContextBase.CreateChipSelection(chip);
            }

            public void ProcessDevicePage(IDevicePage devicePage) {
                _selectionContext = SelectionContextBase.CreateDevicePage3Selection(devicePage);
            }

            public void ProcessRail(MultiphaseRailGroup rail) {
                _selectionContext = SelectionContextBase.CreateRailSelection(rail);
            }

            public void ProcessGroup(IGroup group) {
                _selectionContext = SelectionContextBase.CreateGroupSelection(group);
            }

            public SelectionContextVisitor() {
                _selectionContext = SelectionContextBase.CreateNullSelection();
            }
        }

        public partial class DemoBoardEnumResults {
            /// <summary>
            /// These return the backing collections themselves rather than copies, so changes a
            /// caller makes through them alter this result object.
            /// </summary>
            public List<int> AckedAddresses => _ackedAddresses;
            public List<int> RailOrChannelAddresses => _railOrChannelAddresses;
            public List<int> NonPmBusAddresses => _nonPmBusAddresses;
            public Dictionary<int, Linear.Common.Interfaces.eMfrType> ChipTypes => _chipTypes;
            public List<int> ActualGlobalAddressAcks => _actualGlobalAddressAcks;
        }

        public class ModuleIdentifier {
            private eMfrType _mfrType;
            private ushort _serialNumber;
            public ModuleIdentifier(eMfrType mfrType, ushort serialNumber) {
                _mfrType = mfrType;
                _serialNumber = serialNumber;
            }
            public eMfrType MfrType => _mfrType;
            public ushort SerialNumber => _serialNumber;
            /// <summary>
            /// Two identifiers are equal when both the manufacturer type and the serial number
            /// match, and a null argument gives false.
            /// </summary>
            public bool Equals(ModuleIdentifier otherId) {
                if (otherId == null) {
                    return false;
                }
                return otherId.MfrType.Equals(_mfrType) && otherId.SerialNumber.Equals(_serialNumber);
            }
            public override bool Equals(object obj) {
                // No operator is overloaded here, so this is a reference check. Any object that is
                // not a ModuleIdentifier becomes null through the as cast and therefore compares
                // unequal.
                if (this == obj) {
                    return true;
                }
                return Equals(obj as ModuleIdentifier);
            }
            /// <summary>
            /// The hash XORs the two field hashes, so equal identifiers always hash alike.
            /// Different identifiers may still collide.
            /// </summary>
            public override int GetHashCode() {
                return (_mfrType.GetHashCode() ^ _serialNumber.GetHashCode());
            }
        }
        public class ModuleChipId {
            private ModuleIdentifier _moduleIdentifier;
            private int _subModuleIdentifier;
            private byte _sevenBitAddress;
            public ModuleChipId(ModuleIdentifier moduleIdentifier, int subModuleIdentifier, byte sevenBitAddress) {
                _moduleIdentifier = moduleIdentifier;
                _subModuleIdentifier = subModuleIdentifier;
                _sevenBitAddress = sevenBitAddress;
            }
            /// <summary>
            /// These two properties forward to the wrapped module identifier.
            /// </summary>
            public eMfrType MfrType => _moduleIdentifier.MfrType;
            public ushort SerialNumber => _moduleIdentifier.SerialNumber;
            public int SubModuleIdentifier => _subModuleIdentifier;
            public ModuleIdentifier ModuleIdentifier => _moduleIdentifier;
            public byte SevenBitAddress => _sevenBitAddress;
            public bool Equals(ModuleChipId otherId) {
                if (otherId == null) {
                    return false;
                }
                // object.Equals treats two null module identifiers as equal and otherwise calls
                // the overridden Equals. A chip id matches only if its module, sub-module and
                // address all agree.
                return object.Equals(otherId._moduleIdentifier, _moduleIdentifier) &&
                    otherId._subModuleIdentifier.Equals(_subModuleIdentifier) &&
                    otherId._sevenBitAddress.Equals(_sevenBitAddress);
            }
            /// <summary>
            /// This ignores the sub-module and address and compares only the module. The argument's
            /// field is read directly, so otherId must not be null.
            /// </summary>
            public bool InSameModule(ModuleChipId otherId) {
                return object.Equals(otherId._moduleIdentifier, _moduleIdentifier);
            }
            public override bool Equals(object obj) {
                if (this == obj) {
                    return true;
                }
                return Equals(obj as ModuleChipId);
            }
            public override int GetHashCode() {
                // All three hashes are combined by XOR. Two chips of one module with the same
                // sub-module differ in hash only through their address.
                return _moduleIdentifier.GetHashCode() ^ _subModuleIdentifier.GetHashCode() ^ _sevenBitAddress.GetHashCode();
            }
        }

    }
}
