/*
 * Checks and writes the paged (non-global) fields held in this page's property bag.
 * VerifyPagedValues keeps only the persistent, paged, writable and verifiable fields. It compares
 * each one with the matching register from a supplied set and reports the ones that differ.
 * WritePagedToDevice passes fields to writeIfPaged in three passes: the first-to-write names, then
 * all other fields, then the last-to-write names. Chip-specific output-voltage handlers run before
 * or between these passes, and a final go command is sent if any field needs it. The Add methods
 * store single fields for use elsewhere in the class, IsOutputEnabled reads the on/off state from
 * a status register chosen by chip type, and two helpers get and set a realWorldValue property by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;


namespace OBDEREN.PRINOMEX.PropertyStuff
{
	public partial class PagePropertyBag : PropertyBag, FieldValuePair.IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, FieldValuePair.IIOutInfo
	{
		/// <summary>
		/// Returns one FieldValueCompare for each mismatching field. Each entry pairs the live
		/// field with its copy, whose current value has been set to the register's value, so the
		/// live field itself is never changed. An empty list means every compared field either
		/// matched or had no register in regValues.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<FieldValueCompare> VerifyPagedValues(RegValue[] regValues)
		{
			List<FieldValueCompare> mismatches = new List<FieldValueCompare>();
			List<FieldValuePair> liveFields = new List<FieldValuePair>();
			List<FieldValuePair> fieldCopies = new List<FieldValuePair>();
			// Only persistent, paged, writable and verifiable fields are compared. liveFields holds the
			// live fields and fieldCopies holds copies at the same indexes.
			foreach (FieldValuePair fieldValuePair in this.mFieldValues.Values)
			{
				if (!fieldValuePair.IsMomentary && !fieldValuePair.PmbusCommand.Global && !fieldValuePair.IsStatus && !fieldValuePair.IsReadOnly && !fieldValuePair.DoNotVerify)
				{
					liveFields.Add(fieldValuePair);
					// The copy lets a mismatch entry carry the register's value while the live
					// field keeps its own.
					fieldCopies.Add(fieldValuePair.Copy());
				}
			}
			// index walks liveFields and fieldCopies together. It must rise once for every element, skipped
			// ones included, or the copies get out of step with their fields.
			int index = 0;
			foreach (FieldValuePair liveField in liveFields)
			{
				// A DAC register whose DAC is disconnected or left at the default mode is not
				// compared. index still advances before the continue.
				if (liveField.PmbusCommand.Equals(CltPmbusCommand.MFR_DAC_OBDEREN) && (liveField.WorkingModes.DacMode == CltObderen2978MfrConfigDataValue.eDacMode.DacDisconnected || liveField.WorkingModes.DacMode == default(CltObderen2978MfrConfigDataValue.eDacMode)))
				{
					index++;
					continue;
				}
				// Because index stays in step with the loop, liveFields[index] is the same element
				// as liveField.
				ushort command = liveFields[index].PmbusCommand.Command;
				RegValue regValue = this.getRegValue(regValues, command);
				// A register the file does not hold (not saved to it) is not compared, as below.
				if (liveField.DataType == PmBusDataValue.eDataType.String && regValue != null)
				{
					if (!regValue.StringValue.Equals(liveField.CurrentValue.StringValue))
					{
						fieldCopies[index].CurrentValue.StringValue = regValue.StringValue;
						mismatches.Add(new FieldValueCompare(liveField, fieldCopies[index].CurrentValue));
					}
				}
				else if (liveField.PmbusCommand.NumDataBytes > 8 && regValue != null)
				{
					// Blocks longer than 8 bytes are compared as text, two lowercase hex digits
					// per byte. For example, bytes 0x0A and 0xFF give "0aff". The check is plain
					// string inequality against HexValueString, so any difference in case or
					// spacing also counts as a mismatch.
					StringBuilder stringBuilder = new StringBuilder();
					foreach (byte b in regValue.ByteArray)
					{
						stringBuilder.AppendFormat("{0:x2}", b);
					}
					if (stringBuilder.ToString() != liveField.CurrentValue.HexValueString)
					{
						fieldCopies[index].CurrentValue.ByteBlockValue = regValue.ByteArray;
						mismatches.Add(new FieldValueCompare(liveField, fieldCopies[index].CurrentValue));
					}
				}
				else if (regValue != null)
				{
					// Only the bits set in VerificationMask are compared. For example, with mask
					// 0x00FF, register 0x1234 and current 0xAB34, both sides mask to 0x34, so no
					// mismatch is reported. On a mismatch the copy receives the full, unmasked
					// register value.
					ulong value = regValue.Value;
					ulong rawULongVal = liveField.CurrentValue.RawULongVal;
					ulong verificationMask = liveField.VerificationMask;
					if ((value & verificationMask) != (rawULongVal & verificationMask))
					{
						fieldCopies[index].CurrentValue.RawULongVal = regValue.Value;
						mismatches.Add(new FieldValueCompare(liveField, fieldCopies[index].CurrentValue));
					}
				}
				// Both the compared branches and the branches where no register is held reach this
				// increment, which keeps the copies aligned.
				index++;
			}
			return mismatches;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WritePagedToDevice()
		{
			// Defaults to waiting on the output voltage.
			this.WritePagedToDevice(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WritePagedToDevice(bool waitVOut)
		{
			// The writes below can change device state, so any cached status is marked unknown.
			this._statusIsKnown = false;
			// Local copies of the first and last lists are passed to the handlers below, so they
			// can adjust the order for this call without changing mFirstToWrite or mLastToWrite.
			List<string> firstToWrite = new List<string>();
			firstToWrite.AddRange(this.mFirstToWrite);
			List<string> lastToWrite = new List<string>();
			lastToWrite.AddRange(this.mLastToWrite);
			bool handledVoutChangeAlready = false;
			if (this._chipInfo.Is388x)
			{
				// When this handler sets handledVoutChangeAlready, it has already dealt with the output voltage, so
				// the separate change step below is skipped.
				this.mHandleVoutRangeChange(firstToWrite, lastToWrite, waitVOut, ref handledVoutChangeAlready);
			}
			if (this._chipInfo.MfrType == eMfrType.Obderen3888_1)
			{
				this.mHandle3888_1ScaleLoopChange(firstToWrite, lastToWrite, waitVOut);
			}
			// Names with no entry in mFieldValues are skipped silently.
			foreach (string firstName in firstToWrite)
			{
				FieldValuePair fvp;
				if (this.mFieldValues.TryGetValue(firstName, out fvp))
				{
					this.writeIfPaged(fvp);
				}
			}
			// The output-voltage change runs after the first-to-write fields and before the bulk
			// of the fields.
			if (!handledVoutChangeAlready)
			{
				this.mHandleVOutChange(waitVOut);
			}
			bool anyNeedsGo = false;
			// Fields whose names appear in either list are left to the first or last pass.
			// needsFilterGo is checked for every field, whether or not it is written in this pass.
			foreach (FieldValuePair fieldValuePair in this.mFieldValues.Values)
			{
				string name = fieldValuePair.FieldInformation.Name;
				if (!firstToWrite.Contains(name) && !lastToWrite.Contains(name))
				{
					this.writeIfPaged(fieldValuePair);
				}
				if (this.needsFilterGo(fieldValuePair.PmbusCommand))
				{
					anyNeedsGo = true;
				}
			}
			foreach (string lastName in lastToWrite)
			{
				FieldValuePair fvp;
				if (this.mFieldValues.TryGetValue(lastName, out fvp))
				{
					this.writeIfPaged(fvp);
				}
			}
			// The go command is written once, with value 0xFF, and only when some field needs it
			// and the bag holds that command.
			if (anyNeedsGo && this.mFieldValues.ContainsKey(CltPmbusCommand.MFR_GO_CMD_LTP88XX.Name))
			{
				this._page.Transport.SmBusTransport.WriteByte(this._page.Address, CltPmbusCommand.MFR_GO_CMD_LTP88XX, byte.MaxValue);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddIOutScaleValue(FieldValuePair fvp)
		{
			// Each Add method stores a reference to one field, and a later call replaces the
			// earlier one.
			this._ioutScaleValue = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddVoutValue(FieldValuePair fvp)
		{
			this._voutValue = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddVoutMode(FieldValuePair fvp)
		{
			this._voutModeValue = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrConfig(FieldValuePair fvp)
		{
			this._mfrConfigValue = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeFenvanix(FieldValuePair fvp)
		{
			this._mfrPwmModeValueFenvanix = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeObderen3886(FieldValuePair fvp)
		{
			this._mfrPwmModeValueObderen3886 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeLt717x(FieldValuePair fvp)
		{
			this._mfrPwmModeValueLt717x = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeObderen7182(FieldValuePair fvp)
		{
			this._mfrPwmModeValueObderen7182 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeObderen7880(FieldValuePair fvp)
		{
			this._mfrPwmModeValueObderen7880 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeObderen3889(FieldValuePair fvp)
		{
			this._mfrPwmModeValueObderen3889 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeObderen3888(FieldValuePair fvp)
		{
			this._mfrPwmModeValueObderen3888 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeObderen3888_1(FieldValuePair fvp)
		{
			this._mfrPwmModeValueObderen3888_1 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeObderen3882_1(FieldValuePair fvp)
		{
			this._mfrPwmModeValueObderen3882_1 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeObderen3884(FieldValuePair fvp)
		{
			this._mfrPwmModeValueObderen3884 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeObderen3887(FieldValuePair fvp)
		{
			this._mfrPwmModeValueObderen3887 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeLtm4676(FieldValuePair fvp)
		{
			this._mfrPwmModeValueLtm4676 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeObderen3882(FieldValuePair fvp)
		{
			this._mfrPwmModeValueObderen3882 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddMfrPwmModeObderen3883(FieldValuePair fvp)
		{
			this._mfrPwmModeValueObderen3883 = fvp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsOutputEnabled()
		{
			// Standard PMBus devices, the listed types and ADM127x devices take the else branch
			// and read the OFF bit of STATUS_BYTE. All other devices get a register chosen by
			// their type below.
			if (!this._chipInfo.IsStandardPmbusDevice && this._chipInfo.MfrType != eMfrType.Obderen7106 && this._chipInfo.MfrType != eMfrType.Ltm4710 && this._chipInfo.MfrType != eMfrType.Obderen7842 && this._chipInfo.MfrType != eMfrType.Obderen4287 && this._chipInfo.MfrType != eMfrType.Obderen4286 && this._chipInfo.MfrType != eMfrType.LT4201 && this._chipInfo.MfrType != eMfrType.Lt3074 && this._chipInfo.MfrType != eMfrType.Max20860A && this._chipInfo.MfrType != eMfrType.Max20860B && this._chipInfo.MfrType != eMfrType.Max16550 && this._chipInfo.MfrType != eMfrType.Max16551 && this._chipInfo.MfrType != eMfrType.Max16545 && this._chipInfo.MfrType != eMfrType.Max17616 && this._chipInfo.MfrType != eMfrType.Max17616A && !this.IsADM127x)
			{
				if (this._chipInfo.MfrType == eMfrType.Obderen3815 || this._chipInfo.MfrType == eMfrType.Obderen7131 || this._chipInfo.MfrType == eMfrType.Obderen7131_1 || this._chipInfo.MfrType == eMfrType.Ltm4698 || this._chipInfo.MfrType == eMfrType.Obderen7841 || this._chipInfo.MfrType == eMfrType.Lt8665S)
				{
					// These types read the OFF bit of STATUS_WORD, and the output counts as
					// enabled when that bit is clear.
					return !StatusWord.Create(this.mFieldValues[CltPmbusCommand.STATUS_WORD.Name].CurrentValue.WordValue.EntireWord).Off;
				}
				// 293x devices and the 2937 always report the output as not enabled.
				if (this._chipInfo.Is293xDevice)
				{
					return false;
				}
				if (this._chipInfo.Is2937)
				{
					return false;
				}
				if (this._chipInfo.MfrType == eMfrType.Obderen4282 || this._chipInfo.MfrType == eMfrType.Obderen4281)
				{
					// Bit 15 (mask 32768) of the status word is set when the output is on.
					return (this.mFieldValues[CltPmbusCommand.STATUS_OBDEREN4281__SLASH__2.Name].CurrentValue.WordValue.EntireWord & 32768) != 0;
				}
				if (this._chipInfo.Is4283_or_4)
				{
					// Bit 7 (mask 128) of the system status byte is tested.
					return (this.mFieldValues[CltPmbusCommand.SYSTEM_STATUS_OBDEREN4283__SLASH__4.Name].CurrentValue.ByteValue & 128) != 0;
				}
				if (this._chipInfo.MfrType == eMfrType.Obderen4260 || this._chipInfo.MfrType == eMfrType.Obderen4215 || this._chipInfo.MfrType == eMfrType.Obderen4280)
				{
					// Bit 7 of the STATUS_C byte is tested, looked up by command code rather than
					// by name.
					return (this.GetFieldValue(CltPmbusCommand.STATUS_C_OBDEREN4215.Command).CurrentValue.ByteValue & 128) != 0;
				}
				// Only Obderen4261 is read from its STATUS_A register, bit 7. Every other type
				// that reaches this line reports true.
				return this._chipInfo.MfrType != eMfrType.Obderen4261 || (this.GetFieldValue(CltPmbusCommand.STATUS_A_OBDEREN4261.Command).CurrentValue.ByteValue & 128) != 0;
			}
			else
			{
				// Enabled when the OFF bit in STATUS_BYTE is clear.
				return !StatusByte.Create(this.GetFieldValue(CltPmbusCommand.STATUS_BYTE.CommandByte).CurrentValue.ByteValue).Off;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InvalidateStatus()
		{
			// Clears the same flag that WritePagedToDevice clears, so the status is treated as
			// unknown.
			this._statusIsKnown = false;
		}

		/// <summary>
		/// Returns true only when fvp and its RegModel are non-null and a public realWorldValue
		/// property returns a non-null IConvertible. That value is converted to double and then to
		/// float. Any exception gives false, and floatValue is left unchanged whenever the result
		/// is false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool getRegModelRealWorldValue(FieldValuePair fvp, ref float floatValue)
		{
			bool result;
			try
			{
				if (fvp != null && fvp.RegModel != null)
				{
					// GetProperty with a name alone matches case-sensitively and finds public
					// properties only.
					PropertyInfo property = fvp.RegModel.GetType().GetProperty("realWorldValue");
					if (property != null)
					{
						object value = property.GetValue(fvp.RegModel);
						if (value != null && value is IConvertible)
						{
							floatValue = (float)((IConvertible)value).ToDouble(null);
							result = true;
						}
						else
						{
							result = false;
						}
					}
					else
					{
						result = false;
					}
				}
				else
				{
					result = false;
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Sets realWorldValue on the RegModel by reflection, passing a boxed float. If the
		/// property's type cannot take a float, or its setter throws, the exception is caught and
		/// false is returned. A missing fvp, RegModel or property also gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool setRegModelRealWorldValue(FieldValuePair fvp, float floatValue)
		{
			bool result;
			try
			{
				if (fvp != null && fvp.RegModel != null)
				{
					PropertyInfo property = fvp.RegModel.GetType().GetProperty("realWorldValue");
					if (property != null)
					{
						property.SetValue(fvp.RegModel, floatValue);
						result = true;
					}
					else
					{
						result = false;
					}
				}
				else
				{
					result = false;
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns the stored time. That field is only read in this file.
		/// </summary>
		public DateTime WhenGlobalTelemetryRead
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._whenGlobalTelemetryRead;
			}
		}
	}
}
