/*
 * Links property-grid reads and writes to a page's map of FieldValuePair entries, and reads,
 * writes and verifies those entries against the device. A UI edit enters through mBag_SetValue,
 * which converts the value, constrains it, runs per-command follow-ups, marks the field changed
 * and raises Dirty. mBag_GetValue runs the other way, masking DAC registers and rounding telemetry
 * for display. Paged fields are batch-read after an optional PAGE write; global fields are read
 * one by one and written in a first, middle and last order. The verify methods compare the stored
 * values with the device or a saved register list and return a FieldValueCompare for each
 * mismatch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using PRINOMEX.PropertyStuff;


namespace OBDEREN.PRINOMEX.PropertyStuff
{
	public partial class PagePropertyBag : PropertyBag, IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, IIOutInfo
	{
		/// <summary>
		/// Closes the bracket that mBag_SetValue and CopyValueFrom open with StartCommand. Only
		/// when mStartedCommand is set and mCurrentBags is non-null does it lower the shared static
		/// mBagCount by one; otherwise it does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EndCommand()
		{
		    if (mStartedCommand)
		    {
		        if (mCurrentBags != null)
		        {
		            mBagCount--;
		        }
		    }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mBag_SetValue(object sender, PropertySpecEventArgs e)
		{
			// A null entry skips the whole update, so no follow-up runs and Dirty is not raised.
			var fvp = mFieldValues[e.Property.Name];
			if (fvp != null)
			{
				StartCommand();
				// VOUT_COMMAND is handed to SetCommandValueFromUI as a whole and bypasses the
				// generic conversion, the constraint and the per-command branches below.
				if (fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_COMMAND))
				{
					fvp.SetCommandValueFromUI(e.Value);
				}
				else
				{
					// Built from the value before conversion so the branches below can compare old
					// and new bits.
					var oldVal = new PmBusDataValue(fvp.CurrentValue);

					// The field's WorkingModes decide how the UI value is converted, and its
					// MfrType sets the limits the value is constrained to.
					fvp.CurrentValue.ConvertFromFromUIType(fvp.PmbusCommand, fvp.WorkingModes, e.Value);
					fvp.ConstrainValue(fvp.WorkingModes.MfrType);

					if (fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE))
					{
						// Only on Obderen2978 parts below Rev_Dah, the new fault response also
						// goes to TON_MAX_FAULT_RESPONSE with its low three bits cleared; 0xBF
						// becomes 0xB8. The recursive call runs its own StartCommand/EndCommand
						// pair inside this one and raises Dirty for that property as well.
						if (_chipInfo.MfrType == eMfrType.Obderen2978 && _chipInfo.Obderen2978Rev < eObderen2978Rev.Rev_Dah)
						{
							{
								var newValue = new PmBusDataValue(fvp.CurrentValue);
								newValue.ByteValue = (byte) (newValue.ByteValue & 0xF8);

								var tNewArgsT = new PropertySpecEventArgs(GetProperty(CltPmbusCommand.TON_MAX_FAULT_RESPONSE.Name), newValue);
								mBag_SetValue(this, tNewArgsT);
							}
						}
					}
					else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_FENVANIX))
					{
						if (oldVal.PwmModeFenvanixValue.ILIMIT_USES_HI_RANGE != fvp.CurrentValue.PwmModeFenvanixValue.ILIMIT_USES_HI_RANGE)
						{
						}
					}
					else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886))
					{
						if (oldVal.PwmModeObderen3886Value.ILIMIT_USES_HI_RANGE != fvp.CurrentValue.PwmModeObderen3886Value.ILIMIT_USES_HI_RANGE)
						{
						}
					}
					else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889))
					{
						if (oldVal.PwmModeObderen3889Value.ILIMIT_USES_HI_RANGE != fvp.CurrentValue.PwmModeObderen3889Value.ILIMIT_USES_HI_RANGE)
						{
						}
					}
					else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884))
					{
						if (oldVal.PwmModeObderen3884Value.ILIMIT_USES_HI_RANGE != fvp.CurrentValue.PwmModeObderen3884Value.ILIMIT_USES_HI_RANGE)
						{
						}
					}
					else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887))
					{
						if (oldVal.PwmModeObderen3887Value.ILIMIT_USES_HI_RANGE != fvp.CurrentValue.PwmModeObderen3887Value.ILIMIT_USES_HI_RANGE)
						{
						}
					}
					else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882) || fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1))
					{
					}
					else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883))
					{
						if (oldVal.PwmModeObderen3883Value.ILIMIT_USES_HI_RANGE != fvp.CurrentValue.PwmModeObderen3883Value.ILIMIT_USES_HI_RANGE)
						{
						}
					}
					else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_LTM4676))
					{
						if (oldVal.PwmModeLtm4676Value.ILIMIT_USES_HI_RANGE != fvp.CurrentValue.PwmModeLtm4676Value.ILIMIT_USES_HI_RANGE)
						{
						}
					}
					else if (fvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_CAL_GAIN))
					{
						if (oldVal.WordValue.EntireWord != fvp.CurrentValue.WordValue.EntireWord)
						{
						}
					}
					else if (fvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_FAULT_LIMIT))
					{
					}
				}

				// Changed and mLastSelected are set after the command bracket closes, and Dirty is
				// raised last, so listeners see the field already marked changed.
				EndCommand();
				fvp.Changed = true;
				mLastSelected = fvp;
				if (Dirty != null)
				{
					Dirty(this, new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void clipToILimitChoice()
		{
			// Snaps the OC fault limit down to the largest discrete choice not above it, rounded
			// to three decimals first. The loop stops at the first larger choice, so the list is
			// taken as ascending. With choices 10, 15 and 20, a limit of 17.4 gives 15 and a limit
			// of 14.9996 rounds to 15.0 and also gives 15. A limit of 8 keeps the first choice,
			// 10. The list needs at least one choice.
			if (_chipInfo.HasDiscreteILimitChoices)
			{
				var iLimitChoices = FenvanixILimitInfo.GetILimitChoiceList(this);

				var clippedLimit = iLimitChoices[0]; // minimum choice

				var maxOcFaultLimit = GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name).FloatVal;
				maxOcFaultLimit = (float)Math.Round(maxOcFaultLimit, 3);
				foreach (var choice in iLimitChoices)
				{
					if (choice > maxOcFaultLimit)
					{
						break;
					}
					else
					{
						clippedLimit = choice;
					}
				}

				// UpdateValue stores without constraint, command bracket or Dirty event.
				UpdateValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name, clippedLimit);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void clipILimit()
		{
			// Only 388x devices are clipped; for any other chip the limit is left as it is.
			if (_chipInfo.Is388xDevice)
			{
				var hiRange = ILimitUsesHighRangeObderen388x;
				// Keeps a limit inside the range's lowest and highest choice as it is, and moves
				// one outside it to the nearer end.
				var limit = GetFieldValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name).FloatVal;
				// With MinChoice 5 and MaxChoice 30, a limit of 40 becomes 30, 2 becomes 5 and 12
				// stays 12.
				var clipped = Math.Min(Math.Max(limit, FenvanixILimitInfo.MinChoice(this)), FenvanixILimitInfo.MaxChoice(this));

				UpdateValue(CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name, clipped);
			}

		}

        /// <summary>
        /// Works like mBag_SetValue but takes a data value instead of a UI value. It constrains
        /// with _chipInfo.MfrType rather than the field's own WorkingModes, and runs no per-command
        /// follow-ups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyValueFrom(string propName, PmBusDataValue val)
		{
			var fvp = mFieldValues[propName];
			if (fvp != null)
			{
				StartCommand();
				fvp.CopyFrom(val);
				fvp.ConstrainValue(_chipInfo.MfrType);

				EndCommand();
				fvp.Changed = true;
				mLastSelected = fvp;
				if (Dirty != null)
				{
					Dirty(this, new EventArgs());
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mBag_GetValue(object sender, PropertySpecEventArgs e)
		{
			// mLastTime records when the grid last read a value.
			mLastTime = DateTime.Now;
			FieldValuePair fvp = null;
			// Unlike the setter, an unknown name throws PropertyNotFoundException here.
			if (!mFieldValues.TryGetValue(e.Property.Name, out fvp))
			{
				throw new PropertyNotFoundException(e.Property.Name);
			}
			if (fvp != null)
			{
				if (fvp.FieldInformation.Name == CltPmbusCommand.MFR_DAC_OBDEREN.Name)
				{
					// Keeps only the low 10 bits of the DAC word and stores that back into the
					// field, so a read also changes the held value; 0x1FFF becomes 0x3FF.
					fvp.CurrentValue.WordValue.EntireWord = (ushort)(fvp.CurrentValue.WordValue.EntireWord&0x3ff);
					// On 297x chips whose DacMode is neither manual connect mode, the DAC shows
					// and holds 511, and its changed flag is cleared so this forced value is not
					// treated as a user edit.
					if (fvp.WorkingModes.GetChipInfo.Is297x && fvp.PmbusCommand.Name == CltPmbusCommand.MFR_DAC_OBDEREN.Name)
					{
						var pvb = fvp.WorkingModes as PagePropertyBag;
						if (pvb.DacMode != CltObderen2978MfrConfigDataValue.eDacMode.DacManualHardConnect
						    && pvb.DacMode != CltObderen2978MfrConfigDataValue.eDacMode.DacManualSoftConnect)
						{
							fvp.CurrentValue.RawUShortVal = 511;
							fvp.ResetChanged();
						}
					}
				}

				if (fvp.FieldInformation.Name == CltPmbusCommand.MFR_DAC_STARTUP_OBDEREN.Name)
				{
					// The startup DAC register gets the same 10-bit mask, with no DacMode check.
					fvp.CurrentValue.WordValue.EntireWord = (ushort)(fvp.CurrentValue.WordValue.EntireWord&0x3ff);
				}
				e.Value = fvp.CurrentValue.ConvertToUIType(fvp.PmbusCommand, fvp.WorkingModes);
				// Telemetry that is neither a byte block nor already a ushort is rounded to the
				// preferred number of decimals; with 2 places, 1.23456 shows as 1.23.
				if (fvp.IsTelemetry && fvp.DataType != PmBusDataValue.eDataType.ByteBlockRead && fvp.DataType != PmBusDataValue.eDataType.FixedByteBlock && e.Value.GetType() != typeof(ushort))
				{
					var fltValue = Convert.ToSingle(e.Value);
					e.Value = (float)System.Math.Round(fltValue, AppPreferences.Instance.NumberOfTelemetryDecimalPlaces);
				}
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateValue(string propertyName, object value)
		{
			// Unlike mBag_SetValue, it does no constraint, opens no command bracket and raises no
			// Dirty event; the clip methods use it to write back computed limits.
			FieldValuePair fvp = mFieldValues[propertyName];
			if (fvp != null)
			{
				fvp.CurrentValue.ConvertFromFromUIType(fvp.PmbusCommand, fvp.WorkingModes, value);
				fvp.Changed = true;
				mLastSelected = fvp;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object GetCurrentValue(string name)
		{
			return mFieldValues[name].CurrentValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertySpec GetProperty(string name)
		{
			// Returns null when the name has no entry in _propertySpecLookup.
			createLookup();
			PropertySpec p = null;
			_propertySpecLookup.TryGetValue(name,out p);
			return p;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override FieldValuePair GetFieldValueOrNull(string name)
		{
			// Checks the exact name only, so the '1'-to-'2' fallback in GetFieldValue is never
			// reached from here.
			if (!HasFieldValue(name))
			{
				return null;
			}
			return GetFieldValue(name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override FieldValuePair GetFieldValueOrNull(int commandID)
		{
			// The ID is narrowed to a byte for the existence check but looked up as an int in
			// mCommandIdLookup.
			if (!HasFieldValue((byte) commandID))
			{
				return null;
			}
			return GetFieldValue(commandID);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override FieldValuePair GetFieldValue(string name)
		{
			FieldValuePair value = null;
			if (!mFieldValues.TryGetValue(name, out value))
			{
				// When the exact name is absent, every '1' in it is replaced by '2' and that name
				// is tried; for example "X1_Y1" is retried as "X2_Y2". If neither is found, a
				// plain Exception is thrown.
				if (!mFieldValues.TryGetValue(name.Replace("1", "2"), out value))
				{
					throw new Exception($"Can't find {name}");
				}
				return mFieldValues[name.Replace("1", "2")];
			}

			return mFieldValues[name];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override FieldValuePair GetFieldValue(int commandId)
		{
			FieldValuePair value = null;
			// An unknown command ID throws instead of returning null.
			if (!mCommandIdLookup.TryGetValue(commandId, out value))
			{
				throw new Exception($"Can't find FieldValuePair having command ID {commandId}");
			}
			return mCommandIdLookup[commandId];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasFieldValue(string name)
		{
			FieldValuePair value = null;
			if (mFieldValues.TryGetValue(name, out value))
			{
				return true;
			}

			return false;
		}

		// get all fields from the device that should be displayed and polled
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ReadPagedFromDevice()
		{
			// PAGE is written only for standard PMBus devices that support it, and only when
			// neither Command Plus nor Page Plus polling is both supported by the chip and enabled
			// in preferences.
			_statusIsKnown = true;
			// set the page we're reading from if the property bags are for a standard pmbus device
			if (_page.Chip.GetChipInfo.IsStandardPmbusDevice)
			{
				if (!(_page.Chip.GetChipInfo.CommandPlusCapable && AppPreferences.Instance.UseCommandPlusToPollTelemetry))
				{
					if (!(_page.Chip.GetChipInfo.PagePlusCapable && AppPreferences.Instance.UsePagePlusToPollTelemetry))
					{
						if (_page.Chip.GetChipInfo.SupportsPage)
						{
							SmbusHelper.WritePage(_page.Transport.SmBusTransport, _page);
						}
					}
				}
			}

			// Collects the pollable, non-global fields that have a real command and are not
			// momentary; these are read in one batch.
			List<FieldValuePair> telemetryList = new List<FieldValuePair>();
			foreach (var fvp in mFieldValues.Values)
			{
				if (fvp.IsMomentary) continue;
				if (!fvp.HasRealCommand) continue;
				if (fvp.PmbusCommand.Global) continue;
				if (!fvp.ShouldPoll) continue;
				telemetryList.Add(fvp);
			}
			// On a failed batch it returns false before any cached write value is updated.
			var success = BatchReadFvps(new PollFilter(null), telemetryList);
			if (!success)
			{
				return false;
			}

			foreach (var fvp in telemetryList)
			{
				if (fvp.IsMomentary) continue;
				if (!fvp.HasRealCommand) continue;
				if (fvp.PmbusCommand.Global) continue;
				if (!fvp.ShouldPoll) continue;
				{
					// Each field read in the batch records its new value as the cached write
					// value, both on itself and on the page.
					fvp.SetCachedWriteValue(fvp.CurrentValue);
					_page.SetCachedWriteValue(fvp, fvp.CurrentValue);
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadGlobalFromDevice()
		{
			// Global fields are read one command at a time, with no PAGE write, and must also be
			// displayed to be read.
			foreach (var fvp in mFieldValues.Values)
			{
				if (fvp.IsMomentary) continue;
				if (!fvp.HasRealCommand) continue;
				if (!fvp.PmbusCommand.Global) continue;
				if (!fvp.ShouldDisplay) continue;
				if (!fvp.ShouldPoll) continue;

				fvp.CopyFrom(_page.ReadCommandValue(fvp.PmbusCommand));
				_page.SetCachedWriteValue(fvp, fvp.CurrentValue);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteFvp(FieldValuePair fvp, bool writeOnChangeOnly)
		{
			_page.WriteFVP(fvp, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadFvp(FieldValuePair fvp)
		{
			// Reads one command from the page, copies it into the field and records it as the
			// page's cached write value.
			fvp.CopyFrom(_page.ReadCommandValue(fvp.PmbusCommand));
			_page.SetCachedWriteValue(fvp, fvp.CurrentValue);
		}

[MethodImpl(MethodImplOptions.NoInlining)]
		// write all those fields that are "Immutable" or whose Parent is a Setting that is about to be
		// written to the device
		public void WriteGlobalToDevice()
		{
			// Status is marked unknown once writes begin. Names in mFirstToWrite go first in list
			// order, then every other field in enumeration order, then mLastToWrite. Listed names
			// with no entry in the map are skipped, and writeIfGlobal decides whether each one is
			// written.
			_statusIsKnown = false;
			foreach (var fvpName in mFirstToWrite)
			{
				FieldValuePair fvp = null;
				if (mFieldValues.TryGetValue(fvpName, out fvp))
				{
					writeIfGlobal(fvp);
				}
			}

			foreach (var fvpKeyPair in mFieldValues)
			{
				{
					var fvp = fvpKeyPair.Value;
					var fvpName = fvp.FieldInformation.Name;
					// A field named in either list is left out of the middle pass; a name present
					// in both lists is still passed in both the first and last passes.
					if (!mFirstToWrite.Contains(fvpName) && !mLastToWrite.Contains(fvpName))
					{
						writeIfGlobal(fvp);
					}
				}
			}

			foreach (var fvpName in mLastToWrite)
			{
				FieldValuePair fvp = null;
				if (mFieldValues.TryGetValue(fvpName, out fvp))
				{
					writeIfGlobal(fvp);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<FieldValueCompare> VerifyGlobals()
		{
			// Reads each writable, verifiable global from the device. Strings are compared by
			// equality, values longer than 8 bytes by hex string, and all others by raw value
			// under VerificationMask. With mask 0xFF00, a stored 0x12AB and a hardware 0x12CD both
			// mask to 0x1200, so they count as a match. Each mismatch adds a copy holding the
			// hardware value to vc and records a FieldValueCompare.
			var tEvents = new List<FieldValueCompare>();
			var vc = new VerifyContainer(this);
			foreach (var fvpKeyPair in mFieldValues)
			{
				var fvp = fvpKeyPair.Value;
				if (fvp.IsMomentary) continue;
				if (!fvp.PmbusCommand.Global) continue;
				if (fvp.IsReadOnly) continue;
				if (fvp.DoNotVerify) continue;


				var hardWarePmBusDataValue = _page.ReadCommandValue(fvp.PmbusCommand);

				if (hardWarePmBusDataValue.DataType == PmBusDataValue.eDataType.String)
				{
					if (!hardWarePmBusDataValue.StringValue.Equals(fvp.CurrentValue.StringValue))
					{

						var newFVP = fvp.Copy();
						newFVP.CurrentValue.StringValue = hardWarePmBusDataValue.StringValue;
						vc.AddFVP(newFVP);
						tEvents.Add(new FieldValueCompare(fvp, hardWarePmBusDataValue));
					}
				}
				else if (fvp.PmbusCommand.NumDataBytes > 8)
				{
					if (hardWarePmBusDataValue.HexValueString != fvp.CurrentValue.HexValueString)
					{
						var newFVP = fvp.Copy();
						// A block is copied into the slot that matches the hardware value's data
						// type.
						if (hardWarePmBusDataValue.DataType == PmBusDataValue.eDataType.FixedByteBlock)
						{
							newFVP.CurrentValue.FixedByteBlockValue = hardWarePmBusDataValue.FixedByteBlockValue;
						}
						else
						{
							newFVP.CurrentValue.ByteBlockValue = hardWarePmBusDataValue.ByteBlockValue;
						}
						vc.AddFVP(newFVP);
						tEvents.Add(new FieldValueCompare(fvp, hardWarePmBusDataValue));
					}
				}
				else if (hardWarePmBusDataValue != null)
				{
					var normalizedHWValue = hardWarePmBusDataValue.RawULongVal;
					var normalizedFVP = fvp.CurrentValue.RawULongVal;
					var verificationMask = fvp.VerificationMask;
					var fvpMaskedValue = normalizedFVP & verificationMask;
					var hwMaskedValue = normalizedHWValue & verificationMask;

					if (hwMaskedValue != fvpMaskedValue)
					{
						// For MFR_RESET_OBDEREN a mismatch takes the hardware value as the stored
						// one and is not reported.
						if (fvp.DisplayName == "MFR_RESET_OBDEREN")
						{
							// write-only command, revert to what is currently known about the hardware
							fvp.CurrentValue.RawULongVal = normalizedHWValue;
							fvp.ResetChanged();
						}
						else
						{
							var newFVP = fvp.Copy();
							newFVP.CurrentValue.RawULongVal = normalizedHWValue;
							vc.AddFVP(newFVP);
							tEvents.Add(new FieldValueCompare(fvp, hardWarePmBusDataValue));
						}
					}
				}
				// When the preference is set, every verified field's undo reference becomes the
				// hardware value, whether or not it matched.
				if (AppPreferences.Instance.SetUndoReferenceToHardwareOnVerify)
				{
					fvp.SetLastValueReference(hardWarePmBusDataValue);
				}
			}

			return tEvents;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<FieldValueCompare> VerifyGlobals(RegValue[] regVals)
		{
			var tEvents = new List<FieldValueCompare>();
			var vc = new VerifyContainer(this);
			foreach (var fvpKeyPair in mFieldValues)
			{
				var fvp = fvpKeyPair.Value;
				if (fvp.IsMomentary) continue;
				if (!fvp.PmbusCommand.Global) continue;
				if (fvp.IsReadOnly) continue;
				if (fvp.DoNotVerify) continue;


				var hardWarePmBusDataValue = getRegValue(regVals, fvp.PmbusCommand.Command);

				// A register the file does not hold (not saved to it) is not compared, as below.
				if (fvp.DataType == PmBusDataValue.eDataType.String && hardWarePmBusDataValue != null)
				{
					if (!hardWarePmBusDataValue.StringValue.Equals(fvp.CurrentValue.StringValue))
					{

						var newFVP = fvp.Copy();
						newFVP.CurrentValue.StringValue = hardWarePmBusDataValue.StringValue;
						vc.AddFVP(newFVP);
						tEvents.Add(new FieldValueCompare(fvp, newFVP.CurrentValue));
					}
				}
				else if (fvp.PmbusCommand.NumDataBytes > 8 && hardWarePmBusDataValue != null)
				{
					// Builds two uppercase hex digits per byte so the result can be compared with
					// HexValueString; bytes 0x0A and 0xFF give "0AFF".
					StringBuilder b = new StringBuilder();
					foreach (var byt in hardWarePmBusDataValue.ByteArray)
					{
						b.AppendFormat("{0:X2}", byt);
					}

					if (b.ToString() != fvp.CurrentValue.HexValueString)
					{
						var newFVP = fvp.Copy();
						newFVP.CurrentValue.ByteBlockValue = hardWarePmBusDataValue.ByteArray;
						vc.AddFVP(newFVP);
						tEvents.Add(new FieldValueCompare(fvp, newFVP.CurrentValue));
					}
				}
				else if (hardWarePmBusDataValue != null)
				{
					var normalizedHWValue = hardWarePmBusDataValue.Value;
					var normalizedFVP = fvp.CurrentValue.RawULongVal;
					var verificationMask = fvp.VerificationMask;
					var fvpMaskedValue = normalizedFVP & verificationMask;
					var hwMaskedValue = normalizedHWValue & verificationMask;

					if (hwMaskedValue != fvpMaskedValue)
					{
						var newFVP = fvp.Copy();
						newFVP.CurrentValue.RawULongVal = normalizedHWValue;
						vc.AddFVP(newFVP);
						tEvents.Add(new FieldValueCompare(fvp, newFVP.CurrentValue));
					}
				}
			}
			return tEvents;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<FieldValueCompare> VerifyPagedValues()
		{
			// Uses the same PAGE-write condition as ReadPagedFromDevice.
			var tEvents = new List<FieldValueCompare>();

			// set the page we're reading from if the property bags are for a standard pmbus device
			if (_page.Chip.GetChipInfo.IsStandardPmbusDevice)
			{
				if (!(_page.Chip.GetChipInfo.CommandPlusCapable && AppPreferences.Instance.UseCommandPlusToPollTelemetry))
				{
					if (!(_page.Chip.GetChipInfo.PagePlusCapable && AppPreferences.Instance.UsePagePlusToPollTelemetry))
					{
						if (_page.Chip.GetChipInfo.SupportsPage)
						{
							SmbusHelper.WritePage(_page.Transport.SmBusTransport, _page);
						}
					}
				}
			}

			// fvpsToVerify and copiedFVPs are parallel lists. The copies are batch-read so that
			// the live fields keep their values, and the batch result is not checked.
			var fvpsToVerify = new List<FieldValuePair>();
			var copiedFVPs = new List<FieldValuePair>();
			foreach (var fvp in mFieldValues.Values)
			{
				if (fvp.IsMomentary) continue;
				if (fvp.PmbusCommand.Global) continue;
				if (fvp.IsStatus) continue;
				if (fvp.IsReadOnly) continue;
				if (fvp.DoNotVerify) continue;
				fvpsToVerify.Add(fvp);
				copiedFVPs.Add(fvp.Copy());
			}
			BatchReadFvps(new PollFilter(null), copiedFVPs);

			// copiedFVPIndex must advance for every field, skipped or not, or each later field
			// would be compared with another field's hardware value.
			int copiedFVPIndex = 0;
			foreach (var fvp in fvpsToVerify)
			{
				// Command Plus registers are not compared, but they still advance the index.
				if (!fvp.IsCommandPlusRegister)
				{
					if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_DAC_OBDEREN))
					{
						// The DAC is not verified while it is disconnected or off.
						if (fvp.WorkingModes.DacMode == CltObderen2978MfrConfigDataValue.eDacMode.DacDisconnected || fvp.WorkingModes.DacMode == CltObderen2978MfrConfigDataValue.eDacMode.Off)
						{
							copiedFVPIndex++;
							continue;
						}
					}

					var valueUsedInVerification = copiedFVPs[copiedFVPIndex].CurrentValue;    // Value read from the hardware
					if (valueUsedInVerification.DataType == PmBusDataValue.eDataType.String)
					{
						if (!valueUsedInVerification.StringValue.Equals(fvp.CurrentValue.StringValue))
						{
							tEvents.Add(new FieldValueCompare(fvp, valueUsedInVerification));
						}
					}
					else if (fvp.PmbusCommand.NumDataBytes > 8)
					{
						if (valueUsedInVerification.HexValueString != fvp.CurrentValue.HexValueString)
						{
							tEvents.Add(new FieldValueCompare(fvp, valueUsedInVerification));
						}
					}
					else if (valueUsedInVerification != null)
					{
						// The comparison works like the global one: raw values are ANDed with
						// VerificationMask, and only the bits the mask keeps count toward a
						// mismatch.
						var normalizedHWValue = valueUsedInVerification.RawULongVal;
						var normalizedFVP = fvp.CurrentValue.RawULongVal;
						var verificationMask = fvp.VerificationMask;
						var fvpMaskedValue = normalizedFVP & verificationMask;
						var hwMaskedValue = normalizedHWValue & verificationMask;

						if (hwMaskedValue != fvpMaskedValue)
						{
							tEvents.Add(new FieldValueCompare(fvp, copiedFVPs[copiedFVPIndex].CurrentValue));
						}
					}
					if (AppPreferences.Instance.SetUndoReferenceToHardwareOnVerify)
					{
						fvp.SetLastValueReference(valueUsedInVerification);
					}
				}

				copiedFVPIndex++;
			}
			return tEvents;
		}
	}
}
