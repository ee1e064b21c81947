/*
 * Handles the register-write order a page's property bag needs when its output voltage or its
 * voltage-range bit changes, and turns raw telemetry words into values for plot history.
 * mHandleVoutRangeChange reads a range bit both from the device and from the bag, and when the two
 * differ it either runs mHandleVOutChange at once or queues VOUT_MAX and the PWM config/mode
 * registers to be written first. mHandleVOutChange uses the shared _voutChanged flag, sets
 * _voutPositiveChange, and clears the flag once it has run. It sequences VOUT_MAX, the
 * percent-of-Vout limits and VOUT_COMMAND so each limit moves on the correct side of the output
 * change. updatePseudoCommands and updatePercentFromAbs derive values from other fields and record
 * them through the parameter data manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
	public partial class PagePropertyBag
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		void mHandleVoutRangeChange(List<string> firstToWrite, List<string> lastToWrite, bool waitVout, ref bool handledVoutChangeAlready) {
			// The first switch takes this bit from the value read live from the device; the second
			// switch takes it from the value held in this bag.
			bool _3080Bit = false;
			switch (_chipInfo.MfrType) {
				// These families keep one bit per channel in a single register: bit 5 for page 0
				// and bit 6 for page 1. Any other page number throws.
				case eMfrType.Fenvanix:
				case eMfrType.Obderen3883:
				case eMfrType.Ltm4676:
					byte _val8 = _page.ReadCommandValue(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX).ByteValue;
					if (this.PageRef.PageNum == 0) {
						_3080Bit = (_val8 & (1 << 5)) != 0;
					} else if (this.PageRef.PageNum == 1) {
						_3080Bit = (_val8 & (1 << 6)) != 0;
					} else {
						throw new NotImplementedException();
					}
					break;
				case eMfrType.Ltm4675:
				case eMfrType.Ltm4686:
				case eMfrType.Ltm4686B:
				case eMfrType.Ltm4685:
				case eMfrType.Ltm4676A:
				case eMfrType.Ltm4677:
				case eMfrType.Ltm4678: case eMfrType.Ltm4678A:
				case eMfrType.Ltm4681: case eMfrType.Ltm4682: case eMfrType.Ltm4683: case eMfrType.Ltm4680:
				case eMfrType.Ltm4700: case eMfrType.Ltm4706:
				case eMfrType.Ltm4664:
				case eMfrType.Obderen3886: 
				case eMfrType.Obderen3886_1:
				case eMfrType.Ltm4766:
                case eMfrType.Obderen3884:
				case eMfrType.Ltm4699:
				case eMfrType.Obderen7132:
				case eMfrType.Obderen3887:
                case eMfrType.Obderen3889:
                case eMfrType.Obderen7880:
					
					// This family uses bit 1 of its PWM mode register.
					byte _val2 = _page.ReadCommandValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886).ByteValue;
					_3080Bit = (_val2 & (1 << 1)) != 0;
					break;
				case eMfrType.Obderen3888:
				case eMfrType.Obderen3888_1:
				case eMfrType.Obderen3888_9:
					// These types have no register to read here, so the bit is treated as always
					// set, both on the device and in the bag, and never triggers a change.
					_3080Bit = true;
					break;
				case eMfrType.Obderen3882:
					// Bit 7 of the PWM mode register, for example a byte of 0x80 sets the bit and
					// 0x7F clears it.
					byte _val3 = _page.ReadCommandValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882).ByteValue;
					_3080Bit = (_val3 & (1 << 7)) != 0;
					break;
				case eMfrType.Obderen3882_1:
				case eMfrType.Obderen3882_2: 
				case eMfrType.Obderen7883:
					byte _val4 = _page.ReadCommandValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1).ByteValue;
					_3080Bit = (_val4 & (1 << 7)) != 0;
					break;
				// An unlisted chip type throws rather than guessing a bit position.
				default:
					throw new NotImplementedException();
			}
			// Mirrors the switch above, bit for bit and type for type, so both values are
			// comparable.
			bool _3080Bit_was = false;
			switch (_chipInfo.MfrType) {
					case eMfrType.Fenvanix:
					case eMfrType.Obderen3883:
					case eMfrType.Ltm4676:
					byte _val8 = GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Command).CurrentValue.ByteValue;
					if (this.PageRef.PageNum == 0) {
						_3080Bit_was = (_val8 & (1 << 5)) != 0;
					} else if (this.PageRef.PageNum == 1) {
						_3080Bit_was = (_val8 & (1 << 6)) != 0;
					} else {
						throw new NotImplementedException();
					}
					break;
					case eMfrType.Obderen3882:
					var _val3 = GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Command).CurrentValue.ByteValue;
					_3080Bit_was = (_val3 & (1 << 7)) != 0;
					break;
				case eMfrType.Obderen3882_1:
					case eMfrType.Obderen3882_2:
					case eMfrType.Obderen7883:
					var _val4 = GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Command).CurrentValue.ByteValue;
					_3080Bit_was = (_val4 & (1 << 7)) != 0;
					break;
				case eMfrType.Ltm4675:
				case eMfrType.Ltm4686:
				case eMfrType.Ltm4686B:
				case eMfrType.Ltm4685:
				case eMfrType.Ltm4676A:
				case eMfrType.Ltm4677:
				case eMfrType.Ltm4678: case eMfrType.Ltm4678A:
				case eMfrType.Ltm4681: case eMfrType.Ltm4682: case eMfrType.Ltm4683: case eMfrType.Ltm4680:
				case eMfrType.Ltm4700: case eMfrType.Ltm4706:
				case eMfrType.Ltm4664: 
				case eMfrType.Obderen3886: 
				case eMfrType.Obderen3886_1: 
				case eMfrType.Ltm4766:
                case eMfrType.Obderen3884:
				case eMfrType.Ltm4699:
				case eMfrType.Obderen7132:
				case eMfrType.Obderen3887:
				case eMfrType.Obderen3889:
                case eMfrType.Obderen7880:
					
					var _val2 = GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Command).CurrentValue.ByteValue;
					_3080Bit_was = (_val2 & (1 << 1)) != 0;
					break;
				case eMfrType.Obderen3888:
				case eMfrType.Obderen3888_1:
				case eMfrType.Obderen3888_9:
					_3080Bit_was = true;
					break;
				default:
					throw new NotImplementedException();
			}
			// Nothing is queued when the device and the bag agree on the bit.
			if (_3080Bit_was != _3080Bit) {
				// Bag bit set and device bit clear: the output change is sequenced now, and the
				// PWM register names go to the end of the write order. Names for every chip family
				// are added, not only the current one.
				if (_3080Bit_was) {
					mHandleVOutChange(waitVout);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIXMPW.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_LT717X.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_LT7182S.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name);
					lastToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
				} else {
					// Bag bit clear and device bit set: VOUT_MAX is queued first, ahead of the PWM
					// registers.
					firstToWrite.Add(CltPmbusCommand.VOUT_MAX.Name);
					firstToWrite.Add(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name);
					firstToWrite.Add(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883.Name);
					firstToWrite.Add(CltPmbusCommand.MFR_PWM_CONFIG_FENVANIXMPW.Name);
					firstToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name);
					firstToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name);
					firstToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Name);
					firstToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Name);
					firstToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880.Name);
					firstToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name);
					firstToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name);
					firstToWrite.Add(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		void mHandleVOutChange(bool waitVout) {
			// Runs only when a Vout change is pending and the bag holds a VOUT_COMMAND; otherwise
			// _voutChanged is left as it was.
			if (_voutChanged && HasFieldValue(CltPmbusCommand.VOUT_COMMAND.Name)) {
				var _oldVoutCmd = this.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).CurrentValue.RawUShortVal;
				var _newVoutCmd = this._page.ReadCommandValue(CltPmbusCommand.VOUT_COMMAND).WordValue.EntireWord;
				// True when the device's present word is below the bag's VOUT_COMMAND word, which
				// is the value about to be written. This flag picks which limits are written
				// before and which after VOUT_COMMAND.
				_voutPositiveChange = _oldVoutCmd > _newVoutCmd;
				Trace.WriteLine("Handling Vout Change"); 
				var _exp2 = this.VoutExponentValue; 
				var _desiredVout = this.VoutValue;
				StatusByte _statusByte = StatusByte.Create(_page.Transport.SmBusTransport.ReadByte(_page.Address, CltPmbusCommand.STATUS_BYTE));
				if (this._chipInfo.Is388x) {
				}
				// On an upward change VOUT_MAX is raised before anything else; on a downward
				// change it is written at the very end.
				if (this.HasFieldValue(CltPmbusCommand.VOUT_MAX.Name) && this._voutPositiveChange) {
					writeIfPaged(this.GetFieldValue(CltPmbusCommand.VOUT_MAX.Name));
				}
				// When the status byte reports the output off, no limits or VOUT_COMMAND are
				// written here; only VOUT_MAX may be, and the pending flag is still cleared.
				if (!_statusByte.Off) {
					float _minValBelow1 = float.MaxValue;
					float _minValAbove1 = float.MinValue;
					foreach (FieldValuePair _fvp in AllPercentOfVOutValues) {
						float _fv = _fvp.FloatVal;
						// The ratio is rounded to the preference's percent places plus two. With 1
						// place, 1.10049 becomes 1.100, that is 110.0%. A limit that rounds to
						// exactly 1 is skipped by both passes.
						float _percent = (float) Math.Round(_fv / _desiredVout, AppPreferences.Instance.NumberOfOutputPercentDecimalPlaces + 2);
						// First pass: on an upward change, limits above the target (for example
						// 1.1 V against 1.0 V) are written before the output moves. On a downward
						// change, limits below the target are written first.
						if (_percent > 1 && this._voutPositiveChange) {
							writeIfPaged(_fvp);
						} else if (_percent < 1 && !this._voutPositiveChange) {
							writeIfPaged(_fvp);
						}
						if (_percent > 1) {
							_minValBelow1 = (float) Math.Min(_minValBelow1, _fv);
						} if (_percent < 1) {
							_minValAbove1 = (float) Math.Max(_minValAbove1, _fv);
						}
					}
					// Waits 10 ms between the first batch of limit writes and VOUT_COMMAND.
					Thread.Sleep(10);
					writeIfPaged (this.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name));
					// Allows 2% tolerance, so a target of 1.0 V is reached once telemetry reads
					// 0.985 V, since the gap of 0.015 is less than 0.02.
					float _diff = 0.02f;
					DateTime _startTime = DateTime.Now;
					var _devicePages = new List<IDevicePage>();
					var _mp = ObjectFactory.GetInstance<IProjectConfigState>().MultiphaseConfigState;
					// When the page belongs to a multiphase rail, every member channel is waited
					// on; otherwise only this page is.
					if (_mp != null && _mp.GetRailForChan (_page) != null) {
						_devicePages.AddRange (_mp.GetRailForChan (_page).MemberChannels);
					} else {
						_devicePages.Add (_page);
					}
					// All pages share one 2000 ms budget counted from _startTime, so later pages
					// get whatever time earlier ones left. Each loop spins on telemetry reads
					// without sleeping.
					if (waitVout) {
						foreach (IDevicePage _dp in _devicePages) {
							// PAGE is selected before the loop so telemetry reads come from that
							// channel.
							if (_dp.Chip.GetChipInfo.SupportsPage) {
								_dp.PAGE = (byte) _dp.PageRef.PageNum;
							}
							while ((DateTime.Now - _startTime).TotalMilliseconds < 2000) {
								float _percent = ((CltPmbusDeviceBase) _dp).TelemetryVOut / _desiredVout;
								if (Math.Abs(1 - _percent) < _diff) {
									break;
								}
							}
						}
						Trace.WriteLine(String.Format("Waited {0}ms", (DateTime.Now - _startTime).TotalMilliseconds));
					}
					// Second pass: the limits held back in the first pass are written once the
					// output has moved.
					foreach (FieldValuePair _fvp in this.AllPercentOfVOutValues) {
						float _fv = _fvp.FloatVal;
						float _percent = (float) Math.Round(_fv / _desiredVout, AppPreferences.Instance.NumberOfOutputPercentDecimalPlaces + 2);
						if (_percent > 1 && !this._voutPositiveChange) {
							writeIfPaged(_fvp);
						} else if (_percent < 1 && this._voutPositiveChange) {
							writeIfPaged(_fvp);
						}
					}
				}
				if (HasFieldValue(CltPmbusCommand.VOUT_MAX.Name) && !this._voutPositiveChange) {
					writeIfPaged(this.GetFieldValue(CltPmbusCommand.VOUT_MAX.Name));
				}
				// The flag is cleared once the work above has run, so a repeat call does nothing
				// until a new change is flagged.
				_voutChanged = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void printStatusBytes() {
			// Page-write suspension is lifted on every page of the chip for the loop. It is set
			// again at the end, so every page is left suspended on exit, whatever its state on
			// entry.
			foreach (var _p in _page.Chip.DevicePages) {
				_p.SuspendPageWrites = false;
			}
			foreach (var _p in _page.Chip.DevicePages) {
				if (_p.Chip.GetChipInfo.SupportsPage) {
					_p.PAGE = (byte) _p.PageRef.PageNum;
				}
				// STATUS_BYTE is read once per page after selecting that page. A page is logged
				// when any fault or warning bit is set.
				StatusByte _statusByte = StatusByte.Create(_page.Transport.SmBusTransport.ReadByte(_page.Address, CltPmbusCommand.STATUS_BYTE));
				if (_statusByte.AnyFaults || _statusByte.AnyWarns) {
					Trace.WriteLine(String.Format("{0} was off.", _p.Name));
				}
			}
			// Restores the PAGE selection to this bag's own page after the loop moved it.
			if (_page.Chip.GetChipInfo.SupportsPage) {
				_page.PAGE = (byte) _page.PageRef.PageNum;
			}
			foreach (var _p in _page.Chip.DevicePages) {
				_p.SuspendPageWrites = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void addTelemVal(FieldValuePair fvp, List<ParamData> paramData) {
			// The fully qualified name is built from this page, the field name and the command's
			// global flag.
			var _fullyQualifiedName = GroupPropertyBag.PropertyIdentifiers.Get(PageRef, fvp.FieldInformation.Name, fvp.PmbusCommand.Global);
			// The raw 16-bit word is recorded as is, with no unit scaling.
			var _telemetryValue = (float) (fvp.CurrentValue.RawUShortVal);
			paramData.Add(new ParamData(_fullyQualifiedName, _telemetryValue));
			// The value goes both to the caller's list and to the shared data manager, with the
			// field's averaging flag.
			CltParameterDataManager<string>.Instance.AddOne(_fullyQualifiedName.FullyQualifiedName, (float)_telemetryValue, fvp.IsAveragable);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updatePseudoCommands (System.Collections.Generic.Dictionary<string, FieldValuePair> fvps, bool global, List<ParamData> paramData)  {
			// Each IDAC read word is split into two pseudo fields in its working modes. Bit 9
			// gives connected (0 or 1) and the low 8 bits give the value. For example, 0x0264
			// yields connected 1 and value 100. Read commands absent from the dictionary are
			// skipped.
			if (fvps.ContainsKey (CltPmbusCommand.CH0_A_IDAC_READ_OBDEREN2970.Name)) {
				var _idac = fvps[CltPmbusCommand.CH0_A_IDAC_READ_OBDEREN2970.Name];
				var _modes = _idac.WorkingModes;
				var _idacConnected = _modes.GetFieldValuePair (CltPmbusCommand.CH0_A_IDAC_CONNECTED_OBDEREN2970.Name);
				_idacConnected.CurrentValue.WordValue.EntireWord = (ushort) ((_idac.CurrentValue.WordValue.EntireWord & (1 << 9)) >> 9);
				addTelemVal (_idacConnected, paramData);
				var _idacVal = _modes.GetFieldValuePair (CltPmbusCommand.CH0_A_IDAC_VALUE_OBDEREN2970.Name);
				_idacVal.CurrentValue.WordValue.EntireWord = (ushort) (_idac.CurrentValue.WordValue.EntireWord & 255);
				addTelemVal (_idacVal, paramData);
			}
			// Same split as above, for the next IDAC read command.
			if (fvps.ContainsKey(CltPmbusCommand.CH1_IDAC_READ_LTM4708.Name)) {
				var _idac = fvps [CltPmbusCommand.CH1_IDAC_READ_LTM4708.Name];
				var _modes = _idac.WorkingModes;
				var _idacConnected = _modes.GetFieldValuePair (CltPmbusCommand.CH1_IDAC_CONNECTED_LTM4708.Name);
				_idacConnected.CurrentValue.WordValue.EntireWord = (ushort) ((_idac.CurrentValue.WordValue.EntireWord & (1 << 9)) >> 9);
				addTelemVal (_idacConnected, paramData);
				var _idacVal = _modes.GetFieldValuePair (CltPmbusCommand.CH1_IDAC_VALUE_LTM4708.Name);
				_idacVal.CurrentValue.WordValue.EntireWord = (ushort) (_idac.CurrentValue.WordValue.EntireWord & 255);
				addTelemVal (_idacVal, paramData);
			}
			if (fvps.ContainsKey(CltPmbusCommand.CH1_A_IDAC_READ_OBDEREN2970.Name)) {
				var _idac = fvps [CltPmbusCommand.CH1_A_IDAC_READ_OBDEREN2970.Name];
				var _modes = _idac.WorkingModes;
				var _idacConnected = _modes.GetFieldValuePair (CltPmbusCommand.CH1_A_IDAC_CONNECTED_OBDEREN2970.Name);
				_idacConnected.CurrentValue.WordValue.EntireWord = (ushort) ((_idac.CurrentValue.WordValue.EntireWord & (1 << 9)) >> 9);
				addTelemVal (_idacConnected, paramData);
				var _idacVal = _modes.GetFieldValuePair (CltPmbusCommand.CH1_A_IDAC_VALUE_OBDEREN2970.Name);
				_idacVal.CurrentValue.WordValue.EntireWord = (ushort) (_idac.CurrentValue.WordValue.EntireWord & 255);
				addTelemVal (_idacVal, paramData);
			}
			if (fvps.ContainsKey(CltPmbusCommand.CH2_IDAC_READ_LTM4708.Name)) {
				var _idac = fvps [CltPmbusCommand.CH2_IDAC_READ_LTM4708.Name];
				var _modes = _idac.WorkingModes;
				var _idacConnected = _modes.GetFieldValuePair (CltPmbusCommand.CH2_IDAC_CONNECTED_LTM4708.Name);
				_idacConnected.CurrentValue.WordValue.EntireWord = (ushort) ((_idac.CurrentValue.WordValue.EntireWord & (1 << 9)) >> 9);
				addTelemVal (_idacConnected, paramData);
				var _idacVal = _modes.GetFieldValuePair (CltPmbusCommand.CH2_IDAC_VALUE_LTM4708.Name);
				_idacVal.CurrentValue.WordValue.EntireWord = (ushort) (_idac.CurrentValue.WordValue.EntireWord & 255);
				addTelemVal (_idacVal, paramData);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updatePercentFromAbs(CltPmbusCommand cmdAbs, CltPmbusCommand cmdPercent, bool updatePlotHistory, double? timeValue) {
			// Returns without change unless both the absolute and the percent fields exist.
			if (!mFieldValues.ContainsKey(cmdPercent.Name) || !mFieldValues.ContainsKey(cmdAbs.Name))
				return;
			var _fvpIWantPercentFrom = mFieldValues[cmdAbs.Name];
			var _fvpIWantPercentTo = mFieldValues[cmdPercent.Name];
			// The percent field receives the absolute reading's raw value. The computed percentage
			// below goes only to plot history.
			mFieldValues[cmdPercent.Name].CopyFrom(mFieldValues[cmdAbs.Name].CurrentValue);
			float _newAbsValue = _fvpIWantPercentFrom.FloatVal;
			// Converts to deviation from Vout, for example 1.1 V against 1.0 V gives 10, and 0.9 V
			// gives -10.
			float _newPercentVal = 100f * (_newAbsValue / _fvpIWantPercentFrom.WorkingModes.VoutValue - 1f);
			if (updatePlotHistory) {
				var _fullyQualifiedName = GroupPropertyBag.PropertyIdentifiers.Get(PageRef, cmdPercent.Name, cmdPercent.Global);
				// With a time value the sample is stored at that time; without one the manager's
				// overload without a time argument is used.
				if (timeValue.HasValue) {
					
					CltParameterDataManager<String>.Instance.AddOne(_fullyQualifiedName.FullyQualifiedName, timeValue.Value, _newPercentVal, true);
				} else {
				    CltParameterDataManager<String>.Instance.AddOne(_fullyQualifiedName.FullyQualifiedName,                         _newPercentVal, true);
				}
			}
		}
	}
}
