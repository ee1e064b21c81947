/*
 * Decides whether one PMBus page of a device reports any active fault, using the register values
 * the bag holds in its field values. The chip's manufacturer type in _chipInfo selects which
 * status registers are decoded and which bit masks apply. For status-word devices, each set
 * summary bit is checked against its detailed status register and cleared when that register shows
 * no fault, and the answer is then recomputed from the bits that remain. Multi-channel parts
 * decode one shared register and keep only the channel for this page's number. The chip checks are
 * separate if blocks, so a later match replaces an earlier result, except the STATUS_BYTE group,
 * which returns at once.
 */
using System;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
using System.IO;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;


using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
	public partial class PagePropertyBag : PropertyBag, IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, IIOutInfo
	{
		#region AnyFaults

        /// <summary>
        /// True when the current page has at least one fault under the rules for its chip type;
        /// false when no chip-specific check finds one.
        /// </summary>
        public bool AnyFaults
		{
			// Keeps the getter as a separate method at run time, so the JIT does not inline it
			// into its callers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Stays false when the chip type matches none of the blocks below.
				bool retVal = false;

				// Only the top bit of the alert-control byte counts. For example, 0x81 gives true
				// and 0x7F gives false.
				if ((_chipInfo.MfrType == eMfrType.Obderen4282) || (_chipInfo.MfrType == eMfrType.Obderen4281))
				{
					retVal = (mFieldValues[CltPmbusCommand.STATUS_ALERT_CONTROL_OBDEREN4281__SLASH__2.Name].CurrentValue.ByteValue & 0x80) != 0;
				}

				if (_chipInfo.Is4283_or_4)
				{
					// Only bit 3 counts. For example, 0x0C & 0x08 is nonzero, so the result is
					// true.
					retVal = (mFieldValues[CltPmbusCommand.METER_CONTROL_STATUS_OBDEREN4283__SLASH__4.Name].CurrentValue.ByteValue & 0x08) != 0;
				}

				if ((_chipInfo.MfrType == eMfrType.Obderen4260) || (_chipInfo.MfrType == eMfrType.Obderen4215) || (_chipInfo.MfrType == eMfrType.Obderen4280))
				{
					// Masks 0x27, which is binary 00100111, so bits 0, 1, 2 and 5 count. A fault
					// byte of 0x10 passes the mask as zero, so the status byte is then checked
					// with the same mask.
					retVal = (GetFieldValue(CltPmbusCommand.FAULT_D_OBDEREN4215.Command).CurrentValue.ByteValue & 0x27) != 0;

					if (!retVal)
					{
						retVal = (GetFieldValue(CltPmbusCommand.STATUS_C_OBDEREN4215.Command).CurrentValue.ByteValue & 0x27) != 0;
					}
				}

				if (_chipInfo.MfrType == eMfrType.Obderen4261)
				{
					// Uses the same two-register, same-mask scheme as the 4215 group, with this
					// chip's fault and status registers.
					retVal = (GetFieldValue(CltPmbusCommand.FAULT_B_OBDEREN4261.Command).CurrentValue.ByteValue & 0x27) != 0;

					if (!retVal)
					{
						retVal = (GetFieldValue(CltPmbusCommand.STATUS_A_OBDEREN4261.Command).CurrentValue.ByteValue & 0x27) != 0;
					}
				}
				else if ((_chipInfo.MfrType == eMfrType.Obderen4305) || (_chipInfo.MfrType == eMfrType.Obderen4306))
				{
					// One shared register covers all channels. The model decodes it, and
					// GetChannelFaults picks out the flags for this page's channel only.
					Obderen4306Reg0RegModel reg0Model = new Obderen4306Reg0RegModel(GetFieldValue(CltPmbusCommand.REG0_OBDEREN4305.Command));
					eChannelFaults channelFaults = eChannelFaults.None;

					channelFaults = reg0Model.GetChannelFaults(this.PageRef.PageNum);
					// Bits in warningMask are removed first, so a channel showing only those flags
					// does not count as faulted.
					retVal = ((channelFaults & ~warningMask) != eChannelFaults.None);
				}

				if (_chipInfo.MfrType == eMfrType.TCA9545)
				{
					eChannelFaults channelFaults2 = eChannelFaults.None;
					// Follows the same per-channel decode and warning-mask filter as the 4305/4306
					// block, here on the control/status register.
					TCA9545AControlStatusRegModel statusModel = new TCA9545AControlStatusRegModel(GetFieldValue(CltPmbusCommand.CONTROL_STATUS_TCA9545A.Command));
					channelFaults2 = statusModel.GetChannelFaults(this.PageRef.PageNum);
					retVal = ((channelFaults2 & ~warningMask) != eChannelFaults.None);
				}

				if ((_chipInfo.MfrType == eMfrType.Obderen7106) ||
					(_chipInfo.MfrType == eMfrType.Ltm4710) ||
					(_chipInfo.MfrType == eMfrType.Lt8665S) ||
					(_chipInfo.MfrType == eMfrType.Obderen7842))
				{
					// These chip types are judged only on STATUS_BYTE. The early return skips
					// every later block.
					StatusByte pbHiSb = StatusByte.Create(mFieldValues[CltPmbusCommand.STATUS_BYTE.Name].CurrentValue.ByteValue);
					return pbHiSb.AnyFaults;
				}

				if (_chipInfo.IsStandardPmbusDevice ||
					_chipInfo.MfrType == eMfrType.Obderen3815 ||
					_chipInfo.MfrType == eMfrType.Obderen7131 ||
					_chipInfo.MfrType == eMfrType.Obderen7131_1 ||
					_chipInfo.MfrType == eMfrType.Ltm4698 ||
					_chipInfo.MfrType == eMfrType.Obderen7841 ||
					_chipInfo.MfrType == eMfrType.Max20860A)
				{
					// Decodes the stored 16-bit STATUS_WORD. The drill-down below runs only when
					// its AnyFaults is already true.
					StatusWord swFieldValue = StatusWord.Create(mFieldValues[CltPmbusCommand.STATUS_WORD.Name].CurrentValue.WordValue.EntireWord);

					if (swFieldValue.AnyFaults)
					{
						retVal = true;
						// Scratch result shared by the manufacturer-specific checks further down.
						bool s2Fault = false;
						// Working copy of the raw status word, cast to the enum so that single
						// summary bits can be cleared. Each later step can only clear bits, never
						// set them.
						var workingStatusWordHigh = (StatusWordHigh.eStatusWord)mFieldValues[CltPmbusCommand.STATUS_WORD.Name].CurrentValue.WordValue.EntireWord;

						// Bits 0 and 11 are always cleared before any drill-down. For example, a
						// word of 0x0841 becomes 0x0040.
						workingStatusWordHigh &=  ~((StatusWordHigh.eStatusWord)0x0801);

						// A summary bit is cleared only when its detailed register is stored and
						// reports no faults. If the register is missing, the bit stays set and
						// still counts.
						if (swFieldValue.VOut && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_VOUT.Name))
						{
							if (!StatusVOut.Create(mFieldValues[CltPmbusCommand.STATUS_VOUT.Name].CurrentValue.ByteValue).AnyFaults)
							{
								workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.VOUT;
							}
						}

						if (swFieldValue.Unknown && mFieldValues.ContainsKey(CltPmbusCommand.MFR_STATUS_UNKNOWN_LTP88XX.Name))
						{
							if (!StatusMfrUnknownLtp8800.Create(mFieldValues[CltPmbusCommand.MFR_STATUS_UNKNOWN_LTP88XX.Name].CurrentValue.WordValue.EntireWord).AnyFaults)
							{
								workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.UNKNOWN;
							}
						}

						if (swFieldValue.Temperature)
						{
							// The temperature detail comes from the paged register, or from the
							// global one on 2978-equivalent chips. If the chosen register is not
							// stored, TEMPERATURE remains set.
							CltPmbusCommand command =  CltPmbusCommand.STATUS_TEMP_PAGED;
							if (_chipInfo.Is2978Equivalent)
							{
								command =  CltPmbusCommand.STATUS_TEMP_GLOBAL;
							}

							if (mFieldValues.ContainsKey(command.Name))
							{
								if (!StatusTemperature.Create(mFieldValues[command.Name].CurrentValue.ByteValue).AnyFaults)
								{
									workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.TEMPERATURE;
								}
							}
						}

						// Only the first input register found is used, tried in this order: the
						// 7880 paged register, then STATUS_INPUT, then STATUS_INPUT_PAGED.
						if (swFieldValue.Input && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_INPUT_7880_PAGED.Name))
						{
							if (!StatusInput7880.Create(mFieldValues[CltPmbusCommand.STATUS_INPUT_7880_PAGED.Name].CurrentValue.ByteValue).AnyFaults)
							{
								workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.INPUT;
							}
						}
						else if (swFieldValue.Input && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_INPUT.Name))
						{
							if (!StatusInput.Create(mFieldValues[CltPmbusCommand.STATUS_INPUT.Name].CurrentValue.ByteValue).AnyFaults)
							{
								workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.INPUT;
							}
						}
						else if (swFieldValue.Input && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_INPUT_PAGED.Name))
						{
							if (!StatusInput.Create(mFieldValues[CltPmbusCommand.STATUS_INPUT_PAGED.Name].CurrentValue.ByteValue).AnyFaults)
							{
								workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.INPUT;
							}
						}


						// Checks the IOUT_POUT summary bit against STATUS_IOUT.
						if (swFieldValue.IOutPOut && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_IOUT.Name))
						{
							if (!StatusIOut.Create(mFieldValues[CltPmbusCommand.STATUS_IOUT.Name].CurrentValue.ByteValue).AnyFaults)
							{
								workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.IOUT_POUT;
							}
						}

						// Each chip family checks only the first manufacturer-status field it has
						// stored. An Dravelio or Max20860A part with several of these fields is
						// judged on the earliest one in this chain.
						if (swFieldValue.Mfr)
						{
							// 2978-equivalent chips are checked first, so they never reach the
							// two-register families in the final else.
							if (this._chipInfo.Is2978Equivalent && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978.Name))
							{
								s2Fault = StatusMfrSpecificObderen2978.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978.Name].CurrentValue.ByteValue).AnyFaults;
								if (!s2Fault)
								{
									workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.MFR;
								}
							}
							else if (_chipInfo.MfrType == eMfrType.Ltp8800 && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_LTP88XX.Name))
							{
								s2Fault = StatusMfrSpecificLtp8800.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LTP88XX.Name].CurrentValue.ByteValue).AnyFaults;
								if (!s2Fault)
								{
									workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.MFR;
								}
							}
							else if (_chipInfo.IsLT717x && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X.Name))
							{
								s2Fault = StatusMfrSpecificLt717x.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X.Name].CurrentValue.ByteValue).AnyFaults;
								if (!s2Fault)
								{
									workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.MFR;
								}
							}
							else if (_chipInfo.IsLT718x && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S.Name))
							{
								s2Fault = StatusMfrSpecificLt7182S.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S.Name].CurrentValue.ByteValue).AnyFaults;
								if (!s2Fault)
								{
									workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.MFR;
								}
							}
							else if (_chipInfo.MfrType == eMfrType.Dravelio && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_DRAVELIO.Name))
							{
								s2Fault = StatusMfrSpecificDravelio.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_DRAVELIO.Name].CurrentValue.ByteValue).AnyFaults;
								if (!s2Fault)
								{
									workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.MFR;
								}
							}
							else if (_chipInfo.MfrType == eMfrType.Dravelio && mFieldValues.ContainsKey(CltPmbusCommand.MFR_STATUS_ALL_DRAVELIO.Name))
							{
								s2Fault = CltMfrStatusAllDravelio.Create(mFieldValues[CltPmbusCommand.MFR_STATUS_ALL_DRAVELIO.Name].CurrentValue.ByteValue).AnyFaults;
								if (!s2Fault)
								{
									workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.MFR;
								}
							}
							else if (_chipInfo.MfrType == eMfrType.Dravelio && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_OTHER_DRAVELIO.Name))
							{
								s2Fault = StatusOtherDravelio.Create(mFieldValues[CltPmbusCommand.STATUS_OTHER_DRAVELIO.Name].CurrentValue.ByteValue).AnyFaults;
								if (!s2Fault)
								{
									workingStatusWordHigh &=   ~StatusWordHigh.eStatusWord.MFR;
								}
							}

                            else if (_chipInfo.MfrType == eMfrType.Max20860A && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_MAX20860.Name))
                            {
                                s2Fault = StatusMfrSpecificMax20860.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_MAX20860.Name].CurrentValue.ByteValue).AnyFaults;
                                if (!s2Fault)
                                {
                                    workingStatusWordHigh &= ~StatusWordHigh.eStatusWord.MFR;
                                }
                            }
                            else if (_chipInfo.MfrType == eMfrType.Max20860A && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_2_MAX20860.Name))
                            {
                                s2Fault = StatusMfrSpecific2Max20860.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_2_MAX20860.Name].CurrentValue.ByteValue).AnyFaults;
                                if (!s2Fault)
                                {
                                    workingStatusWordHigh &= ~StatusWordHigh.eStatusWord.MFR;
                                }
                            }
                            else if (_chipInfo.MfrType == eMfrType.Max20860A && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_3_MAX20860.Name))
                            {
                                s2Fault = StatusMfrSpecific3Max20860.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_3_MAX20860.Name].CurrentValue.ByteValue).AnyFaults;
                                if (!s2Fault)
                                {
                                    workingStatusWordHigh &= ~StatusWordHigh.eStatusWord.MFR;
                                }
                            }
							else
							{
								// Both manufacturer registers must be clear before MFR is cleared.
								// The second register being present is checked first, but
								// STATUS_MFR_SPECIFIC_OBDEREN2978 is indexed without a presence
								// check.
								if (((_chipInfo.MfrType == eMfrType.Obderen2977) ||
									(_chipInfo.MfrType == eMfrType.Ltm2987) ||
									(_chipInfo.MfrType == eMfrType.Obderen2980) ||
									(_chipInfo.MfrType == eMfrType.Obderen2980_24) ||
									(_chipInfo.MfrType == eMfrType.Obderen2979)) &&
									mFieldValues.ContainsKey(CltPmbusCommand.MFR_STATUS_2_OBDEREN297X.Name))
								{
									// Both flags start true, so MFR is cleared only when both
									// registers are actually decoded and found clear.
									bool s2Fault1 = true;
									bool s2Fault2 = true;
									// The earlier Is2978Equivalent branch already handles
									// 2978-style chips, so this path covers only the listed 297x
									// types that fall through it.
									s2Fault = StatusMfrSpecificObderen2978.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978.Name].CurrentValue.ByteValue).AnyFaults;

									if (!s2Fault)
									{
										s2Fault1 = false;
									}

									// MFR_STATUS_2 is a word-wide register, unlike the byte-wide
									// manufacturer status read just before it.
									s2Fault = StatusMfrSpecific2Obderen297x.Create(mFieldValues[CltPmbusCommand.MFR_STATUS_2_OBDEREN297X.Name].CurrentValue.WordValue.EntireWord).AnyFaults;
									if (!s2Fault)
									{
										s2Fault2 = false;
									}

									if (s2Fault1 || s2Fault2)
									{
										;
									}
									else
									{
										workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.MFR;
									}
								}
								else if (mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974.Name) &&
									((_chipInfo.MfrType == eMfrType.Obderen2974) ||
									(_chipInfo.MfrType == eMfrType.Obderen2975) ||
									(_chipInfo.MfrType == eMfrType.Ltm4673) ||
									_chipInfo.IsDerivedFrom2972))
								{
									// For the 2974 family, the single manufacturer byte decides
									// the result on its own, except for chips derived from the
									// 2972.
									s2Fault = StatusMfrSpecificObderen2974.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974.Name].CurrentValue.ByteValue).AnyFaults;

									// The 2972-derived chips also need MFR_STATUS_2 clear. It is
									// read only when the first register is clear, because a fault
									// there already decides the result.
									if (!s2Fault && _chipInfo.IsDerivedFrom2972)
									{
										StatusMfrSpecific2Obderen297x temp = StatusMfrSpecific2Obderen297x.Create(mFieldValues[CltPmbusCommand.MFR_STATUS_2_OBDEREN297X.Name].CurrentValue.WordValue.EntireWord);
										s2Fault = s2Fault || temp.AnyFaults;
									}

									if (s2Fault)
									{
										;
									}
									else
									{
										workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.MFR;
									}
								}
								else if (_chipInfo.Is388xDevice && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X.Name))
								{
									// The 388x chips decode their own manufacturer register with
									// the Fenvanix revision 2.0 layout.
									s2Fault = StatusMfrSpecificFenvanix_Rev2_0.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X.Name].CurrentValue.ByteValue).AnyFaults;
									if (!s2Fault)
									{
										workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.MFR;
									}
								}
								else if (_chipInfo.MfrType == eMfrType.UberLinTMon)
								{
									// This register is read whenever the chip type matches; this
									// branch does not check first whether the field is stored.
									s2Fault = StatusMfrSpecificUberLinTMon.Create(mFieldValues[CltPmbusCommand.STATUS_MFR_SPECIFIC_LTCUBER.Name].CurrentValue.ByteValue).AnyFaults;
									if (!s2Fault)
									{
										workingStatusWordHigh &=  ~StatusWordHigh.eStatusWord.MFR;
									}
								}
							}
						}

						// Recomputes the result from the cleared copy. For example, if VOUT was
						// the only remaining set bit and STATUS_VOUT shows no faults, VOUT is
						// cleared and the result becomes false, unless some other bit counted by
						// StatusWord.AnyFaults is still set.
						retVal = StatusWord.Create((UInt16)workingStatusWordHigh).AnyFaults;
					}
				}
				else if (_chipInfo.Is293xDevice && mFieldValues.ContainsKey(CltPmbusCommand.STATUS_WORD_OBDEREN2933.Name))
				{
					// The 293x chips use their own status-word layout, with no per-register
					// drill-down.
					StatusWordObderen2933 swFieldValue = StatusWordObderen2933.Create(mFieldValues[CltPmbusCommand.STATUS_WORD_OBDEREN2933.Name].CurrentValue.WordValue.EntireWord);
					retVal = swFieldValue.AnyFaults;
				}
				else if (_chipInfo.MfrType == eMfrType.Obderen2970 && mFieldValues.ContainsKey(CltPmbusCommand.FAULT_OBDEREN2970.Name))
				{
					// The result is true if either the fault word or the fault-index word reports
					// a fault. The fault index is decoded only after the fault word.
					FaultObderen2970 flFieldValue = FaultObderen2970.Create(mFieldValues[CltPmbusCommand.FAULT_OBDEREN2970.Name].CurrentValue.WordValue.EntireWord);
					retVal = flFieldValue.AnyFaults;

					FaultIndexObderen2970 fiFieldValue = FaultIndexObderen2970.Create(mFieldValues[CltPmbusCommand.FAULT_INDEX_OBDEREN2970.Name].CurrentValue.WordValue.EntireWord);
					retVal = retVal || fiFieldValue.AnyFaults;
				}
				else if (_chipInfo.MfrType == eMfrType.Ltm4708 && mFieldValues.ContainsKey(CltPmbusCommand.FAULT_LTM4708.Name))
				{
					// Follows the same pattern as the 2970 chip, with an LTM4708 fault layout
					// paired with the 2970 fault-index decoder.
					FaultLtm4708 flFieldValue = FaultLtm4708.Create(mFieldValues[CltPmbusCommand.FAULT_LTM4708.Name].CurrentValue.WordValue.EntireWord);
					retVal = flFieldValue.AnyFaults;

					FaultIndexObderen2970 fiFieldValue = FaultIndexObderen2970.Create(mFieldValues[CltPmbusCommand.FAULT_INDEX_OBDEREN2970.Name].CurrentValue.WordValue.EntireWord);
					retVal = retVal || fiFieldValue.AnyFaults;
				}
                else if (_chipInfo.Is2937 && mFieldValues.ContainsKey(CltPmbusCommand.MONITOR_STATUS_HISTORY_OBDEREN2937.Name))
                {
                    // The 2937 chip is judged on its monitor status-history word, decoded with its
                    // own status-word layout.
                    StatusWordObderen2937 swFieldValue = StatusWordObderen2937.Create(mFieldValues[CltPmbusCommand.MONITOR_STATUS_HISTORY_OBDEREN2937.Name].CurrentValue.WordValue.EntireWord);
                    retVal = swFieldValue.AnyFaults;
                }

				// Returns whatever the last matching block set, or false when no block matched.
				return (retVal);
			}
		}

		#endregion //AnyFaults
	}
}
