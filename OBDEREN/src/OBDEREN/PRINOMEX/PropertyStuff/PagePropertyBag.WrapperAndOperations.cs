/*
 * Answers a page's working-mode, chip-info, exponent, command-plus and Iout queries by forwarding
 * each one to the page property bag held in _propBag, except three Obderen7841 Iout members that
 * throw instead. VerifyContainer builds on that forwarding but keeps its own set of field-value
 * pairs keyed by command name, and attaches each added pair's working modes to itself. The command
 * operations describe a single read. Subclasses supply the text to send and the count of
 * characters expected back. HandleResponseString takes the reply, feeds it to the page transport's
 * simulated response, builds a data value, copies it into the pair and calls the done handler.
 * FinalFVP only holds one pair.
 */
#region +++++++++++++++++++++++++++++++++++++++USING++++++++++++++++++++++++
using System;
using System.Collections.Generic;
using System.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using Linear;
using Linear.Common.Interfaces;    
#endregion

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public partial class PagePropertyBag : PropertyBag, IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, IIOutInfo
    {
        public partial class PagePropBagWorkingModesWrapper : IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, IIOutInfo
        {
            /// <summary>
            /// Each getter below reads the bag at the moment it is called, so the wrapper stores no
            /// values of its own and always reflects the bag's current state.
            /// </summary>
            public bool IsDerivedFrom2972
            {
                get { return _propBag.IsDerivedFrom2972; }
            }

            public bool IsDerivedFrom3888
            {
                get { return _propBag.IsDerivedFrom3888; }
            }

            public bool Is2978Equivalent
            {
                get { return _propBag.Is2978Equivalent; }
            }

            public bool Is297x
            {
                get { return _propBag.Is297x; }
            }

            public bool Is2971Flavor
            {
                get { return _propBag.Is2971Flavor; }
            }

            public bool Is880x
            {
                get { return _propBag.Is880x; }
            }

            public bool IsBlockProgrammable
            {
                get { return _propBag.IsBlockProgrammable; }
            }

            public bool SupportsProgrammableBaseAddress
            {
                get { return _propBag.SupportsProgrammableBaseAddress; }
            }

            public bool Is293x
            {
                get { return _propBag.Is293x; }
            }

            public bool Is388x
            {
                get { return _propBag.Is388x; }
            }

            public bool IsLT717x
            {
                get { return _propBag.IsLT717x; }
            }

            public bool IsLT718x
            {
                get { return _propBag.IsLT718x; }
            }

            public bool IsADM127x
            {
                get { return _propBag.IsADM127x; }
            }

            public bool Temp1IsGlobal
            {
                get { return _propBag.Temp1IsGlobal; }
            }

            public byte ProgrammingSocketAddressForChipType
            {
                get { return _propBag.ProgrammingSocketAddressForChipType; }
            }

            public bool HasValidPmbusCapability
            {
                get { return _propBag.HasValidPmbusCapability; }
            }

            public eFenvanixRev SingleSupportedFenvanixRev
            {
                get { return _propBag.SingleSupportedFenvanixRev; }
            }

            public eObderen2974Rev SingleSupportedObderen2974Rev
            {
                get { return _propBag.SingleSupportedObderen2974Rev; }
            }

            public eObderen2978Rev SingleSupportedObderen2978Rev
            {
                get { return _propBag.SingleSupportedObderen2978Rev; }
            }

            public bool HasUserDataCrcScratchpad
            {
                get { return _propBag.HasUserDataCrcScratchpad; }
            }

            public double ImplicitVoutScale
            {
                get { return _propBag.ImplicitVoutScale; }
            }

            public bool IsStandardPmbusDevice
            {
                get { return _propBag.IsStandardPmbusDevice; }
            }

            public int VoutModeExponent
            {
                get { return _propBag.VoutModeExponent; }
            }

            public string IoutScaleCommandName
            {
                get { return _propBag.IoutScaleCommandName; }
            }

            public eMfrType MfrType
            {
                get { return _propBag.MfrType; }
            }

            public eDeviceAbility DeviceAbility
            {
                get { return _propBag.DeviceAbility; }
            }

            public byte DataPlus1CommandCode
            {
                get { return _propBag.DataPlus1CommandCode; }
            }

            public byte DataPlus0CommandCode
            {
                get { return _propBag.DataPlus0CommandCode; }
            }

            public byte CommandPlusCommandCode
            {
                get { return _propBag.CommandPlusCommandCode; }
            }

            public bool PagePlusCapable
            {
                get { return _propBag.PagePlusCapable; }
            }

            public bool CommandPlusCapable
            {
                get { return _propBag.CommandPlusCapable; }
            }

            /// <summary>
            /// This is the only member with a setter; a write lands in the bag itself, so every
            /// other reader of that bag sees the new exponent, not just this wrapper.
            /// </summary>
            public int VoutExponentValue
            {
                get { return _propBag.VoutExponentValue; }
                set { _propBag.VoutExponentValue = value; }
            }

            public bool SupportsPSMFaultSharing
            {
                get { return _propBag.SupportsPSMFaultSharing; }
            }

            public string Obderen7841_IinUnitName
            {
                get { return _propBag.Obderen7841_IinUnitName; }
            }

            public double Obderen7841_IinScaleFactor
            {
                get { return _propBag.Obderen7841_IinScaleFactor; }
            }

            public double Obderen7841_IinOffsetValue
            {
                get { return _propBag.Obderen7841_IinOffsetValue; }
            }

            /// <summary>
            /// Unlike the Iin members above, these three Iout members never reach the bag: any read
            /// through the wrapper throws NotSupportedException.
            /// </summary>
            public string Obderen7841_IoutUnitName
            {
                get { throw new NotSupportedException(); }
            }

            public double Obderen7841_IoutScaleFactor
            {
                get { throw new NotSupportedException(); }
            }

            public double Obderen7841_IoutOffsetValue
            {
                get { throw new NotSupportedException(); }
            }

            public bool Is3884BasedModule
            {
                get { return _propBag.Is3884BasedModule; }
            }

            public bool Is4283_or_4
            {
                get { return _propBag.Is4283_or_4; }
            }

            public eObderen2978Rev Obderen2978Rev
            {
                get { return _propBag.Obderen2978Rev; }
            }

            public eFenvanixRev FenvanixRev
            {
                get { return _propBag.FenvanixRev; }
            }

            public bool PmBusDeviceHasStatusIoutPout
            {
                get { return _propBag.PmBusDeviceHasStatusIoutPout; }
            }

            public bool MfrTelemetryIncludes(string pmbusCommand)
            {
                return _propBag.MfrTelemetryIncludes(pmbusCommand);
            }

            /// <summary>
            /// Virtual so a derived wrapper can replace where pairs are found; here the name is
            /// simply passed to the bag.
            /// </summary>
            public virtual FieldValuePair GetFieldValuePair(string name)
            {
                return _propBag.GetFieldValuePair(name);
            }

            /// <summary>
            /// The bag makes the decision, using the chip and pair that the caller supplied.
            /// </summary>
            public bool ValidateRegChange(IChip chip, FieldValuePair fvp)
            {
                return _propBag.ValidateRegChange(chip, fvp);
            }

            public double HS_VRange
            {
                get { return _propBag.HS_VRange; }
            }

            /// <summary>
            /// The two overloads pick the representation either by command or by data type, and
            /// both defer to the bag.
            /// </summary>
            public eFloatingPointRepresentation GetFloatingPointRepresentation(CltPmbusCommand command)
            {
                return _propBag.GetFloatingPointRepresentation(command);
            }

            public eFloatingPointRepresentation GetFloatingPointRepresentation(PmBusDataValue.eDataType dataType)
            {
                return _propBag.GetFloatingPointRepresentation(dataType);
            }
        }


        /// <summary>
        /// A wrapper that answers mode queries from the bag but resolves pair names only from its
        /// own dictionary. Every pair that should be reachable must first be registered through
        /// AddFVP.
        /// </summary>
        public class VerifyContainer : PagePropBagWorkingModesWrapper
        {
            /// <summary>
            /// Keyed by each pair's PMBus command name. It starts empty, so every lookup throws
            /// until pairs are added.
            /// </summary>
            private Dictionary<string, FieldValuePair> _fvps;

            public VerifyContainer(PagePropertyBag bag)
                : base(bag)
            {
                _fvps = new Dictionary<string, FieldValuePair>();
            }

            /// <summary>
            /// Overrides the base method, so a lookup made through the working modes of a pair
            /// added here reaches this dictionary, not the underlying bag. An unknown name throws
            /// KeyNotFoundException.
            /// </summary>
            public override FieldValuePair GetFieldValuePair(string name)
            {
                return _fvps[name];
            }

            /// <summary>
            /// Dictionary.Add runs first and throws ArgumentException on a repeated command name,
            /// so a duplicate is rejected before any rebinding and the pair keeps its old working
            /// modes. After this, both the pair and its current value consult this container, and
            /// any pair lookup made through them is answered from _fvps rather than the bag.
            /// </summary>
            public void AddFVP(FieldValuePair fvp)
            {
                _fvps.Add(fvp.PmbusCommand.Name, fvp);
                fvp.WorkingModes = this;
                fvp.CurrentValue.SetWorkingModes(this);
            }
        }
        /// <summary>
        /// Fixes the operation kind to ReadCommandValue and passes null as the write value, so
        /// WriteValue is always null for reads.
        /// </summary>
        public abstract class ReadCommandOperation : CommandOperation
            {
                protected ReadCommandOperation(IDevicePage page, CltPmbusCommand command, FieldValuePair fvp, object tag,
                                               CommandProcessedHandler doneHandler)
                    :
                        base(page, eCommandOperation.ReadCommandValue, command, fvp, null, tag, doneHandler)
                {
                }
            }
            /// <summary>
            /// A word read: it sends the command's Command value and decodes a whole word from the
            /// simulated response.
            /// </summary>
            public class ReadWordCommandOperation : ReadCommandOperation
            {
                public ReadWordCommandOperation(IDevicePage page, CltPmbusCommand command, FieldValuePair fvp, object tag, CommandProcessedHandler doneHandler)
                    : base(page, command, fvp, tag, doneHandler)
                {
                }

                public override string WriteString
                {
                    // For a Command that prints as 21, the text is "R21WHR" followed by a newline.
                    get { return string.Format("R{0}WHR\n", _command.Command); }
                }

                /// <summary>
                /// Five characters are expected back for a word, compared with three for a byte
                /// read.
                /// </summary>
                public override int NumExpectedReadChars
                {
                    get { return 5; }
                }

                /// <summary>
                /// The result argument is ignored. The value comes from the transport's
                /// SimResponse, which HandleResponseString has already fed with the trimmed reply,
                /// and EntireWord takes the full word from it. Sealed, so later subclasses cannot
                /// change how a word read is decoded.
                /// </summary>
                protected sealed override PmBusDataValue handleSucessfulResponseString(string result)
                {
                    return new PmBusDataValue(
                        _page.Transport.SimResponse.ReadWord(null, null).EntireWord
                        );
                }
            }
            /// <summary>
            /// A byte read: it differs from the word read in using CommandByte rather than Command
            /// and in decoding a single byte.
            /// </summary>
            public class ReadByteCommandOperation : ReadCommandOperation
            {
                public ReadByteCommandOperation(IDevicePage page, CltPmbusCommand command, FieldValuePair fvp, object tag, CommandProcessedHandler doneHandler)
                    : base(page, command, fvp, tag, doneHandler)
                {
                }

                public override string WriteString
                {
                    // For a CommandByte that prints as 21, the text is "R21BR" followed by a
                    // newline.
                    get { return string.Format("R{0}BR\n", _command.CommandByte); }
                }

                public override int NumExpectedReadChars
                {
                    get { return 3; }
                }

                protected sealed override PmBusDataValue handleSucessfulResponseString(string result)
                {
                    // As with the word read, the value comes from the simulated response fed
                    // earlier, not from result.
                    return new PmBusDataValue(
                        _page.Transport.SimResponse.ReadByte(null, null)
                        );
                }
            }
            /// <summary>
            /// Base for one queued operation. It carries the page, command, target pair, optional
            /// write value, caller tag and completion callback, and records the outcome once the
            /// reply arrives.
            /// </summary>
            public abstract class CommandOperation
            {
                public enum eCommandOperation
                {
                    ReadCommandValue,
                    WriteCommandValue
                }

                /// <summary>
                /// The page, command and pair are protected so subclasses can build their send text
                /// and decode replies from them.
                /// </summary>
                protected IDevicePage _page;
                private eCommandOperation _commandOperation;
                protected CltPmbusCommand _command;
                /// <summary>
                /// Null for every read operation in this file, because ReadCommandOperation passes
                /// null here.
                /// </summary>
                private PmBusDataValue _writeValue;
                /// <summary>
                /// Stays null until a successful reply is handled or the property setter assigns
                /// it.
                /// </summary>
                private PmBusDataValue _readValue;
                private bool _success;
                private object _tag;
                private CommandProcessedHandler _operationDoneHandler;
                /// <summary>
                /// The pair that receives the decoded value on success. It is not checked for null,
                /// so a null pair fails only when a successful reply is copied into it.
                /// </summary>
                protected FieldValuePair _fvp;

                public abstract string WriteString { get; }

                /// <summary>
                /// A subclass-defined count of characters to expect in the reply (5 for word reads,
                /// 3 for byte reads).
                /// </summary>
                public abstract int NumExpectedReadChars { get; }

                public CommandOperation(IDevicePage page, eCommandOperation commandOperation, CltPmbusCommand command, FieldValuePair fvp, 
                    PmBusDataValue writeValue, object tag, CommandProcessedHandler doneHandler)
                {
                    _page = page;
                    _commandOperation = commandOperation;
                    _command = command;
                    _writeValue = writeValue;
                    _tag = tag;
                    _operationDoneHandler = doneHandler;
                    _fvp = fvp;
                }

                /// <summary>
                /// Called only after a reply has been judged successful and passed to the
                /// transport, so implementations can rely on the simulated response being current.
                /// </summary>
                protected abstract PmBusDataValue handleSucessfulResponseString(string result);

                public IDevicePage Page
                {
                    get { return _page; }
                }

                public eCommandOperation Operation
                {
                    get { return _commandOperation; }
                }

                public CltPmbusCommand Command
                {
                    get { return _command; }
                }

                public PmBusDataValue WriteValue
                {
                    get { return _writeValue; }
                }

                /// <summary>
                /// Publicly settable, but a successful HandleResponseString overwrites whatever was
                /// set here.
                /// </summary>
                public PmBusDataValue ReadValue
                {
                    get { return _readValue; }
                    set { _readValue = value; }
                }

                public bool Success
                {
                    get { return _success; }
                    set { _success = value; }
                }

                public object Tag
                {
                    get { return _tag; }
                }

                public CommandProcessedHandler OperationDoneHandler
                {
                    get { return _operationDoneHandler; }
                }

                /// <summary>
                /// A response succeeds when it has no "Error" anywhere in it. On failure the pair
                /// is left unchanged and the done handler is still called, with Success false.
                /// ReadValue keeps whatever it held before, which is null unless it was set
                /// through the property. A null result throws.
                /// </summary>
                public void HandleResponseString(string result)
                {
                    // String.Contains is ordinal and case-sensitive, so a reply containing "error"
                    // in lower case still counts as a success.
                    _success = ! result.Contains("Error");
                    if (_success)
                    {
                        // This must come before the decode call, because both subclasses read the
                        // value back from SimResponse instead of parsing result. Only surrounding
                        // whitespace is removed, for example " 1A2B\n" becomes "1A2B".
                        _page.Transport.SimReceivedString(result.Trim());
                        _readValue = handleSucessfulResponseString(result);
                        // If decoding or copying throws, the exception leaves this method and the
                        // done handler is not called.
                        _fvp.CopyFrom(_readValue);
                    }
                    // The handler is optional; when it is null, the operation finishes silently
                    // and only Success and ReadValue show the outcome.
                    if (_operationDoneHandler != null)
                    {
                        _operationDoneHandler(this);
                    }
                }
            }
        /// <summary>
        /// Holds a reference to a single pair, fixed at construction with no null check, and
        /// exposes it only for reading.
        /// </summary>
        public class FinalFVP
        {
            private FieldValuePair _fvp;

            public FinalFVP(FieldValuePair fvp)
            {
                _fvp = fvp;
            }

            public FieldValuePair Fvp
            {
                get { return _fvp; }
            }
        }
    }
}
