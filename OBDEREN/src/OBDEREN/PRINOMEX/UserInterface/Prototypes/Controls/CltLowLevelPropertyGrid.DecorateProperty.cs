/*
 * Decorates one row of a register property grid. mDecorateProperty takes a row enumerator and
 * finds the register row it belongs to and that register's FieldValuePair. From the chip type, the
 * PMBus command and the current register value it then sets the row's visibility, enabled state,
 * expansion, display name, colors, unit text, decimal digits and icon. The steps run in a fixed
 * order, so the closing editability, icon and checklist steps run after the chip-specific rules
 * and can override them. Rows with a null value, rows not displayed, rows with no register row and
 * multiphase trim rows leave early, and SMBus alert mask registers stop once their icon is set.
 * Shared inputs are the grid's multiselect list and project configuration state, the application
 * preferences singleton, and services from ObjectFactory for telemetry, online state, chip lookup
 * and checklist review.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using VisualHint.SmartPropertyGrid;

using Microsoft.VisualBasic;

using global::PRINOMEX;
using global::PRINOMEX.PropertyStuff;

using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;

using Linear.Common;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
	public partial class CltLowLevelPropertyGrid : VisualHint.SmartPropertyGrid.PropertyGrid
	{
		/// <summary>
		/// Called once per grid row, which may be a register itself or a field beneath one. Every
		/// change is made directly on the row's Property, either through the grid's ShowProperty,
		/// EnableProperty and ExpandProperty or by setting its colors, names and icon, so nothing
		/// is returned. NoInlining keeps the method as its own frame instead of letting the JIT
		/// fold it into its callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void mDecorateProperty(PropertyEnumerator propEnum)
		{
			// The row's current value is read once here and reused further down. It is cast to
			// eFaultShutdownAction for fault response fields, to IConvertToPmbusDataValue for
			// status words, and unboxed to ushort for the fault index register.
			object aPropValueChkNull = null;
			if ((propEnum != null) && (propEnum.Property != null) && (propEnum.Property.Value != null)) 
			{
				aPropValueChkNull = propEnum.Property.Value.GetValue();
			}

			// A row whose enumerator, property, value holder or value is null gets no decoration
			// at all, not even the display-name rename below.
			if (aPropValueChkNull == null)
			{
				return;
			}

			// The rename happens before the displayed check, so rows that end up hidden still
			// carry the renamed display name.
			propEnum.Property.DisplayName = Linear.Common.Utilities.Utils.RenameRegisterDisplayName(propEnum.Property.DisplayName);

			if (!IsPropertyDisplayed(propEnum))
			{
				return;
			}
			// A row counts as multiselected when its own id is in the grid's multiselect list, or,
			// a few lines below, when its register row's id is. The flag later turns the
			// background light blue and keeps the checklist colors off.
			bool isMultiselect = _myMultiSelectList.ContainsKey(propEnum.Property.Id);
			
			PropertyEnumerator regPropEnum = mGetRegisterPropEnum(propEnum);  //either null or of the register
			if (regPropEnum == null)
			{
				// Without a register row there is no FieldValuePair to drive any rule, so the row
				// is left as it is.
				return;
			}

			// prop is the register row's property. Throughout the method, prop ==
			// propEnum.Property means the row being decorated is the register itself. prop !=
			// propEnum.Property means it is one of the register's fields or nested entries. Most
			// rules test one of these so that they act on the intended row.
			Property prop = regPropEnum.Property;
			if ((prop != null) && _myMultiSelectList.ContainsKey(prop.Id))
			{
			    isMultiselect = true;
			}
			FieldValuePair regFvp = null; //The FVP for the register.
			if (prop != null)
			{
                regFvp = mGetPropFieldValuePair(prop);
			}

			// Multiphase trim registers are hidden together with their parent row, and all later
			// rules are skipped. The category is compared with the string loaded from the resource
			// manager rather than with a literal.
			if ((regFvp != null) && (regFvp.Category == ResourceStringManager.GetString("STR_CATEGORY_MULTIPHASE_TRIM")))
			{
				ShowProperty(propEnum, false);
				if (propEnum.Parent != null)
				{
					ShowProperty(propEnum.Parent, false);
				}
				return;
			}
            // Set only by the READ_VOUT Linear5_11 branch of the status block. When it is true,
            // the generic scalable-output unit below is not written, so the Measured_ unit stays.
            bool showLT4286ErrorLogSeverityDisplayUnits = false;
	
			// The register's converter is inspected so that a generic enum converter can reveal
			// which status enum the register decodes into; otherwise propertyType stays null.
			TypeConverter typeConverter = null;
			if ((prop != null) && (prop.Value != null))
			{
				typeConverter = prop.Value.PropertyDescriptor.Converter;
			}

			Type propertyType = null;
			Type converterType = null;
			if (typeConverter != null)
			{
				converterType = typeConverter.GetType();
				// Example: a closed generic converter whose type name contains TypeConverter, such
				// as one named SomethingTypeConverter`1, over a single enum argument yields that
				// enum as propertyType. A non-generic converter, two type arguments or a non-enum
				// argument leave it null, and then none of the status coloring branches that test
				// propertyType match.
				if (converterType.IsGenericType && converterType.Name.Contains("TypeConverter"))
				{
					Type[] genericArgsArray = converterType.GetGenericArguments();
					if ((genericArgsArray.Length == 1) && genericArgsArray[0].IsEnum)
					{
						propertyType = genericArgsArray[0];
					}
				}
            }

			if ((regFvp != null) && (regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Lt3074))
			{
                // On LT3074 the four test-related registers follow the LT3074ShowTestRegisters
                // preference, applied to the row and to its parent. KEYCODE_LIVE is hidden
                // whatever the preference, and other LT3074 registers are not touched here.
                if ((regFvp.PmbusCommand.Equals(CltPmbusCommand.KEYCODE_LT3074)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.TESTMODE_LT3074)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.READ_ADC_LT3074)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ADC_GAIN_TRIM_LT3074)))
				{
					ShowProperty(propEnum, AppPreferences.Instance.LT3074ShowTestRegisters);
					ShowProperty(propEnum.Parent, AppPreferences.Instance.LT3074ShowTestRegisters);
				}
				else if (regFvp.PmbusCommand.Equals(CltPmbusCommand.KEYCODE_LIVE_LT3074))
				{
					ShowProperty(propEnum, false);
				}
			}
			
			// On Obderen3888_1 a VOUT_SCALE_LOOP word of 0xFFFF counts as disabled. In that case
			// the VOUT-based limits, margins and transition rate are hidden, the scale-loop
			// register is expanded, and the PWM-mode dither field is disabled. The lookup assumes
			// this chip's page bag always holds VOUT_SCALE_LOOP_OBDEREN3888_1.
			if ((regFvp != null) && (regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3888_1))
			{
				bool showOBDEREN3888_1VOutScaleLoopRelatedRegs = true;
				// The scale-loop word is fetched from the page bag by command name rather than
				// taken from regFvp, so every register row on the page is judged by the same
				// value.
				var cpeOBDEREN3888_1VOutScaleLoop = CltPmbusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1;
				FieldValuePair fvpVOutScaleLoop = regFvp.WorkingModes.GetFieldValuePair(cpeOBDEREN3888_1VOutScaleLoop.Name);
				bool VOutScaleLoopDisabled = fvpVOutScaleLoop.CurrentValue.WordValue.EntireWord == 0xFFFF;
				if (VOutScaleLoopDisabled)
				{
					showOBDEREN3888_1VOutScaleLoopRelatedRegs = false;
				}

				// ShowProperty receives the flag in both directions, so these rows become visible
				// again once the scale-loop word moves away from 0xFFFF and the grid is
				// redecorated.
				if ((regFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_COMMAND)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_OV_FAULT_LIMIT)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_UV_FAULT_LIMIT)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_OV_WARN_LIMIT)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_UV_WARN_LIMIT)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_MARGIN_HIGH)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_MARGIN_LOW)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_TRANSITION_RATE)))
				{
					ShowProperty(propEnum, showOBDEREN3888_1VOutScaleLoopRelatedRegs);
				}
				// ExpandProperty is called only while the loop is disabled; an enabled loop leaves
				// the expansion state untouched.
				if (regFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1))
				{
					if (!showOBDEREN3888_1VOutScaleLoopRelatedRegs)
					{
						ExpandProperty(regPropEnum, true);
					}
				}
				else if (regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888))
				{
					// The children are walked with the enumerator pattern used throughout:
					// restrict to this level and below, move to the left bound, step once so the
					// bound itself is never tested, and stop at the right bound. The match is a
					// case-insensitive prefix test on the lowercased display name, and the walk
					// stops at the first match.
					PropertyEnumerator lower_pe;
					lower_pe = propEnum.Children;
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveToLeftBound();
					lower_pe.MoveNext();
					while (lower_pe != lower_pe.RightBound)
					{
						if (lower_pe.Property.DisplayName.ToLower().StartsWith("phase dither when output disabled"))
						{
							EnableProperty(lower_pe, showOBDEREN3888_1VOutScaleLoopRelatedRegs);
							break;
						}
						lower_pe.MoveNext();
					}
				}
			}

            ///<summary>Add PWM phase numbers for OBDEREN3888</summary>
            if ((regFvp != null) && regFvp.WorkingModes.GetChipInfo.IsDerivedFrom3888)
            {
                // The chip is looked up by the chip id of the register's page. rail is null when
                // the project has no multiphase configuration, and only the PWM-mode branch below
                // reads it.
                var device = ObjectFactory.GetInstance<IProjectHierarchy>().GetChip(regFvp.CurrentValue.PropBag.PageRef.ChipId);
                var rail = _projectConfigState.HasMultiphaseConfig ? _projectConfigState.MultiphaseConfigState.GetRailForChan(regFvp.WorkingModes.PageRef) : null;

                if (device != null)
                {
                    // MFR_RAIL_ADDRESS is read as a byte from the device's first two pages. The
                    // device counts as multi-rail when both pages hold the same address and that
                    // address is not 0x80. Example: 0x22 on both pages gives true, while 0x22 and
                    // 0x23, or 0x80 on both, give false. When it is true, every master phase below
                    // is shown as PWM0.
                    var device40addr = device.DevicePages[0].WorkingModes.GetFieldValuePair(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;
                    var device41addr = device.DevicePages[1].WorkingModes.GetFieldValuePair(CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN.Name).CurrentValue.ByteValue;
                    var isMultiRail = (device40addr == device41addr) && (device40addr != 0x80);

                    var child_pe = propEnum.Children;

                    if (regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_READ_ALL_IOUT_OBDEREN))
                    {
                        // Each child of the read-all-current register is renamed from its position
                        // and from the phase table in MFR_PWM_CONFIG. ii counts the children from
                        // zero and also indexes pwmPhaseArray, so table entries are matched to
                        // children by order.
                        PwmPhaseInfo[] pwmPhaseArray = null;
                        child_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
                        child_pe.MoveToLeftBound();
                        child_pe.MoveNext();

                        var aPhaseEnum = regFvp.WorkingModes.GetFieldValuePair(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888.Name).CurrentValue.MfrPhaseObderen3888Value.PHASE;
                        pwmPhaseArray = regFvp.WorkingModes.GetFieldValuePair(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888.Name).CurrentValue.MfrPhaseObderen3888Value.PHASE_TABLE.GetPwmPhaseInfo();

                        for (int ii = 0; child_pe != child_pe.RightBound; ii++)
                        {
                            // Example: child 2 whose table entry has a PwmPhase and MasterPhase 3
                            // becomes "CHIP_Pin_2 ( Master PWM3)" on a single-rail device and
                            // "CHIP_Pin_2 ( Master PWM0)" on a multi-rail one. With no table, or
                            // no PwmPhase, it becomes "CHIP_Pin_2 (No Master )". The spaces come
                            // from the format strings.
                            var newMasterPhaseOpt = pwmPhaseArray != null && pwmPhaseArray[ii].PwmPhase != null ? (isMultiRail ? (int?)0 : (int?)pwmPhaseArray[ii].MasterPhase) : null;
                            var newMasterPhaseStr = newMasterPhaseOpt != null ? $" Master PWM{newMasterPhaseOpt}" : "No Master ";

                            child_pe.Property.DisplayName = $"CHIP_Pin_{ii} ({newMasterPhaseStr})";
                            child_pe.MoveNext();
                        }
                    }
                    else if (regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888))
                    {
                        child_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
                        child_pe.MoveToLeftBound();
                        child_pe.MoveNext();
                        while (child_pe != child_pe.RightBound)
                        {
                            // Only the MasterPhase child is processed. Each of its children
                            // carries a PwmPhaseInfo value and is renamed from it, and then the
                            // outer walk ends.
                            if (child_pe.Property.DisplayName.Equals("MasterPhase"))
                            {
                                var pwmPhaseInfo_pe = child_pe.Children;
                                int idx = 0;
                                pwmPhaseInfo_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
                                pwmPhaseInfo_pe.MoveToLeftBound();
                                pwmPhaseInfo_pe.MoveNext();
                                while (pwmPhaseInfo_pe != pwmPhaseInfo_pe.RightBound)
                                {
                                    var pwmPhasInfo = (PwmPhaseInfo)pwmPhaseInfo_pe.Property.Value.GetValue();
                                    // Example: PwmChannel 1 with a PwmPhase and MasterPhase 0 on a
                                    // single-rail device becomes "PWM1 ( Master PWM0)". Without a
                                    // PwmPhase the parentheses stay empty, giving "PWM1 ()". The
                                    // value is cast directly to PwmPhaseInfo, so every child here
                                    // must hold that type.
                                    var masterPhaseStr = pwmPhasInfo.PwmPhase != null ? $" Master PWM{(isMultiRail ? 0 : pwmPhasInfo.MasterPhase)}" : string.Empty;

                                    pwmPhaseInfo_pe.Property.DisplayName = $@"PWM{pwmPhasInfo.PwmChannel} ({masterPhaseStr})";
                                    idx++;
                                    pwmPhaseInfo_pe.MoveNext();
                                }
                                break;
                            }
                            child_pe.MoveNext();
                        }
                    }
                    else if (regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888))
                    {
                        child_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
                        child_pe.MoveToLeftBound();
                        child_pe.MoveNext();
                        while (child_pe != child_pe.RightBound)
                        {
                            // The synchronisation field is enabled only when this page is part of
                            // a multiphase rail, that is, when rail was found above.
                            if (child_pe.Property.DisplayName.Equals("Pwm Phase Synchronous to ChipPin"))
                            {
                                EnableProperty(child_pe, rail != null);
                                break;
                            }
                            child_pe.MoveNext();
                        }
                    }
                    else if (regFvp.PmbusCommand.Equals(CltPmbusCommand.EXT_POWER_STAGE_FAULT_OBDEREN3888))
                    {
                        // The external power stage fault register is expanded each time it is
                        // decorated on a 3888-derived chip.
                        ExpandProperty(regPropEnum, true);
                    }
                    else if (regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X))
                    {
                        child_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
                        child_pe.MoveToLeftBound();
                        child_pe.MoveNext();
                        while (child_pe != child_pe.RightBound)
                        {
                            // Input3 and Input7 are relabelled with a Family3 suffix and disabled.
                            // After the rename their display names no longer equal "Input3" or
                            // "Input7", so on later passes this loop no longer matches them.
                            if (child_pe.Property.DisplayName.Equals("Input3"))
                            {
                                child_pe.Property.DisplayName = "Input3 Family3";
                                EnableProperty(child_pe, false);
                            }
                            else if (child_pe.Property.DisplayName.Equals("Input7"))
                            {
                                child_pe.Property.DisplayName = "Input7 Family3";
                                EnableProperty(child_pe, false);
                            }
                            child_pe.MoveNext();
                        }
                    }
                }
            }

			if ((regFvp != null) && regFvp.IsStatus)
			{
				// Telemetry rows are shown only while the application controller reports
				// telemetry, and ShowProperty is called only when the register row's visibility
				// has to change. Both the background color and the disabled foreground color come
				// from preferences.
				bool isStatusUpdateReady = ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>().HasTelemetry;
				if (regPropEnum.Property.Visible != isStatusUpdateReady)
				{
					ShowProperty(regPropEnum, isStatusUpdateReady);
				}
				
				if (propEnum.Property.BackColor != AppPreferences.Instance.TelemetryBackColor)
				{
					propEnum.Property.BackColor = AppPreferences.Instance.TelemetryBackColor;
				}
				
				if (propEnum.Property.DisabledForeColor != AppPreferences.Instance.TelemetryLiveDataForeColor)
				{
					propEnum.Property.DisabledForeColor = AppPreferences.Instance.TelemetryLiveDataForeColor;
				}				


                // READ_VOUT gets an explicit unit only when the chip reports HasReadVoutCurrent.
                // In Linear5_11 format the unit is prefixed with Measured_: an empty
                // VoutDisplayUnit gives "Measured_V_IN" and a unit of "V" gives "Measured_V".
                // Other formats use VoutDisplayUnit as it is.
                if (regFvp.PmbusCommand.Equals(CltPmbusCommand.READ_VOUT) &&
					(chipInfo(regFvp).HasReadVoutCurrent))
				{
					string displayUnit = string.Empty;
					if (regFvp.WorkingModes.VoltageFormat == FieldValuePair.eVoutFormat.Linear5_11)
					{
						string var_displayUnit = string.IsNullOrEmpty(regFvp.WorkingModes.VoutDisplayUnit) ? "V_IN" : regFvp.WorkingModes.VoutDisplayUnit;
						displayUnit = "Measured_" + var_displayUnit;
						showLT4286ErrorLogSeverityDisplayUnits = true;
					}
					else
					{
						displayUnit = regFvp.WorkingModes.VoutDisplayUnit;
					}
					// The unit is attached as a managed string value named Measurement_Type on the
					// row being decorated, which may be a field row rather than the register row.
					propEnum.Property.AddManagedValue("Measurement_Type", typeof(string), displayUnit, null);
				}
			}
			else if (isMultiselect)
			{
				propEnum.Property.BackColor = Color.LightBlue;
			}
			else if (propEnum.Property.BackColor != Color.White)
			{
				propEnum.Property.BackColor = Color.White;
			}

			// SMBus alert mask registers end decoration here, so none of the unit, enable, color
			// and icon rules below apply to them. The icon is set only on the register row: 1 when
			// changed and writable, left as it was when changed but read-only, and, when
			// unchanged, 0 for a global command on a paged chip and -1 otherwise.
			if ((regFvp != null) && (regFvp.PmbusCommand.CommandType == CltPmbusCommand.eCommandType.SMBAlertMAsk))
			{
				if (regPropEnum.Property == prop)
				{
					if (regFvp.Changed)
					{
						if (!regFvp.IsReadOnly)
						{
							propEnum.Property.ImageIndex = 1;
						}
					}
					else
					{
						propEnum.Property.ImageIndex = regFvp.PmbusCommand.Global && regFvp.WorkingModes.GetChipInfo.SupportsPage ? 0 : -1;
					}
				}
				return;
			}

			// Scalable output voltage registers show the page's VOUT unit, unless the READ_VOUT
			// branch above has already written a Measured_ unit.
			if (!showLT4286ErrorLogSeverityDisplayUnits && (regFvp != null) && regFvp.IsScalableOutputVoltage)
			{
				string displayUnit = regFvp.WorkingModes.VoutDisplayUnit;
				propEnum.Property.AddManagedValue("Measurement_Type", typeof(string), displayUnit, null);
			}

			if ((regFvp != null) && (regFvp.RegModel != null))
			{
				if (regFvp.RegModel.DynamicUnit != null)
				{
					// GetUnitTypeString turns the model's dynamic unit into text, which is stored
					// under the same Measurement_Type key used above.
					string displayUnit = FieldValuePair.GetUnitTypeString(regFvp.RegModel.DynamicUnit.Value);
					propEnum.Property.AddManagedValue("Measurement_Type", typeof(string), displayUnit, null);
				}
			}

			// For OPERATION on chips other than Obderen7106, Ltm4710 and Obderen7842, the row's
			// background goes back to the system window colour when the system is offline. A chip
			// that is online but was not found counts as offline. Multiselected rows are skipped
			// so they keep their light blue.
			if (!isMultiselect && (regFvp != null) && (regFvp.PmbusCommand == CltPmbusCommand.OPERATION) && 
				(regFvp.WorkingModes.MfrType != Linear.Common.Interfaces.eMfrType.Obderen7106) && 
				(regFvp.WorkingModes.MfrType != Linear.Common.Interfaces.eMfrType.Ltm4710) && 
				(regFvp.WorkingModes.MfrType != Linear.Common.Interfaces.eMfrType.Obderen7842))
			{
				// SystemOnline alone is not enough. When the chip for this page is found in the
				// project hierarchy, its Found flag decides; if no chip is found, the
				// application-wide flag is kept.
				bool systemOnline = ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>().SystemOnline;
				if (systemOnline)
				{
					var chip = ObjectFactory.GetInstance<IProjectHierarchy>().GetChip(regFvp.CurrentValue.PropBag.PageRef.ChipId);
					if (chip != null)
					{
						systemOnline = chip.Found;
					}
				}
				// Only an offline row changes here; online rows keep whatever background the steps
				// above set.
				if (!systemOnline && (propEnum.Property.BackColor != SystemColors.Window))
				{
					propEnum.Property.BackColor = SystemColors.Window;
                }
			}

			if (regFvp != null)
			{
				bool propValueIsNotNull = (propEnum.Property.Value != null);
				// The field's configuration entry is looked up by field name in the project's user
				// commands. Only percent-of-VOUT units change the decimal digits; other units
				// leave the number format as it is.
				if (propValueIsNotNull && _projectConfigState.AllUserCommands.ContainsKey(regFvp.FieldInformation.Name))
				{
					FieldValuePair regFvpCfg = _projectConfigState.AllUserCommands[regFvp.FieldInformation.Name];
					if ((regFvpCfg.UnitType == eUnitType.PercentOfVout) ||
						(regFvpCfg.UnitType == eUnitType.AlwaysPercentOfVout))
					{
						// AlwaysPercentOfVout uses percent digits whatever the preference, while
						// PercentOfVout uses them only when outputs are shown as percent. Status
						// registers then take the telemetry digit count and other registers the
						// percent digit count. When percent is not shown, the default digit count
						// applies.
						if (AppPreferences.Instance.RepresentOutputsAsPercentOfVout ||
							(regFvpCfg.UnitType == eUnitType.AlwaysPercentOfVout))
						{
							if (!regFvp.IsStatus)
							{
								propEnum.Property.Value.CultureInfo.NumberFormat.NumberDecimalDigits = AppPreferences.Instance.NumberOfOutputPercentDecimalPlaces;
							}
							else
							{
								propEnum.Property.Value.CultureInfo.NumberFormat.NumberDecimalDigits = AppPreferences.Instance.NumberOfTelemetryDecimalPlaces;
							}
						}
						else
						{
							propEnum.Property.Value.CultureInfo.NumberFormat.NumberDecimalDigits = AppPreferences.Instance.DefaultNumberDecimalPlaces;
						}
					}
				}
			}

			bool isFaultResponseBase = ((propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(CltFaultResponseBase)));

			

			if ((regFvp != null) && regFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_COMMAND))
			{
				// VOUT_COMMAND is drawn in bold. Because it is tested first in this else-if chain,
				// no other branch of the chain runs for it.
				setPropertyBoldFont(propEnum.Property);
			}
			else if ((regFvp != null) && regFvp.PmbusCommand.Equals(CltPmbusCommand.FAULT_RESPONSE_OBDEREN2937))
			{
				// This branch and most of the following ones act only on field rows, reached as
				// siblings of the current row beneath the register. The register row's value is
				// cast to the Obderen2937 fault response model, and its action decides which
				// sibling fields are enabled.
				if (prop != propEnum.Property)
				{
					Obderen2937FaultResponseRegModel FLTRsp = prop.Value.GetValue() as Obderen2937FaultResponseRegModel;
					PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
					sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					sibling_pe.MoveToLeftBound();
					sibling_pe.MoveNext();
					// decayRetry is true only for the Ignore action, and noRetry is its inverse.
					// Decay Ratio is enabled for the two ImmediateOff retry actions, and Retry
					// Time Delay for every action except Ignore. Example:
					// ImmediateOffRetryAfterDelay enables both fields, Ignore disables both, and
					// any other action enables only Retry Time Delay.
					var decayRetry = FLTRsp.fault_response_action == Obderen2937FaultResponseRegModel.eFaultResponseAction.Ignore;
					var immediateOffRetry = (!decayRetry) && ((FLTRsp.fault_response_action == Obderen2937FaultResponseRegModel.eFaultResponseAction.ImmediateOffRetryAfterDecayAndTime) ||
						(FLTRsp.fault_response_action == Obderen2937FaultResponseRegModel.eFaultResponseAction.ImmediateOffRetryAfterDelay));
					var noRetry = !decayRetry;
					while (sibling_pe != sibling_pe.RightBound)
					{
						if (sibling_pe.Property.DisplayName.StartsWith("Decay Ratio"))
						{
							EnableProperty(sibling_pe, immediateOffRetry);
						}
						else if (sibling_pe.Property.DisplayName.StartsWith("Retry Time Delay"))
						{
							EnableProperty(sibling_pe, noRetry);
						}
						sibling_pe.MoveNext();
					}
				}
			}
                 else if ((regFvp != null) && 
					((regFvp.PmbusCommand.Equals(CltPmbusCommand.SEQ_UP_POSITION_1_OBDEREN2937)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.SEQ_UP_POSITION_2_OBDEREN2937)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.SEQ_UP_POSITION_3_OBDEREN2937)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.SEQ_UP_POSITION_4_OBDEREN2937)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.SEQ_UP_POSITION_5_OBDEREN2937)) ||
					(regFvp.PmbusCommand.Equals(CltPmbusCommand.SEQ_UP_POSITION_6_OBDEREN2937))))
			{
				if (prop != propEnum.Property)
				{
					// A chip model is rebuilt from the register's page bag. Every Sequence Down
					// Position sibling is enabled exactly when IsChannelSequenced returns false
					// for this register. Nothing changes when BuildModelFromBag returns null.
					RegisterModelBase regModel = prop.Value.GetValue() as RegisterModelBase;
					Obderen2937ChipModel chipModel = Obderen2937ChipModel.BuildModelFromBag(regModel.Fvp.WorkingModes as PagePropertyBag);
					if (chipModel != null)
					{
						var isSequenced = !chipModel.IsChannelSequenced(regModel);
						PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
						sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
						sibling_pe.MoveToLeftBound();
						sibling_pe.MoveNext();
						while (sibling_pe != sibling_pe.RightBound)
						{
							if (sibling_pe.Property.DisplayName.StartsWith("Sequence Down Position"))
							{
								EnableProperty(sibling_pe, isSequenced);
							}
							sibling_pe.MoveNext();
						}
					}
				}
			}
			else if ((regFvp != null) && (regFvp.PmbusCommand == CltPmbusCommand.TON_MAX_FAULT_RESPONSE) && (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(CltFaultResponseBase)))
			{
				bool enabled = true;
				// The whole TON_MAX fault response row is disabled on Obderen2978 revisions older
				// than Rev2_0 and enabled on every other chip. The eFaultShutdownAction block
				// further down applies the same revision test.
				if ((chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2978) && (chipInfo(regFvp).Obderen2978Rev < Linear.Common.Interfaces.eObderen2978Rev.Obderen2978Rev2_0))
				{
					enabled = false;
				}
				EnableProperty(propEnum, enabled);
			}
			else if ((regFvp != null) && regFvp.PmbusCommand.Equals(CltPmbusCommand.GPI_CONFIG_OBDEREN2933))
			{
				if (prop != propEnum.Property)
				{
					// The register value is tried first as the Obderen2933 model and then as the
					// Obderen2936 model, and both branches apply the same four rules. Each Use row
					// is enabled only when its GPI is assigned as MR_ActiveLow, and each can-map
					// row follows the model's flag. Rows are matched by exact display text, so
					// renaming them breaks the match.
					Obderen2933GpiConfigRegModel gpiConfigRegModel = prop.Value.GetValue() as Obderen2933GpiConfigRegModel;
					if (gpiConfigRegModel != null)
                    {
						PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
						sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
						sibling_pe.MoveToLeftBound();
						sibling_pe.MoveNext();
						while (sibling_pe != sibling_pe.RightBound)
						{
							if (sibling_pe.Property.DisplayName == "GPI 1 Use (Manual Reset or Mapped to GPIO1)")
							{
								EnableProperty(sibling_pe, gpiConfigRegModel.Gpi1AssignmentAndPolarity == Obderen2933GpiConfigRegModel.eGpiAssignmentAndPolarity.MR_ActiveLow);
							}
							else if (sibling_pe.Property.DisplayName == "GPI 2 Use (Manual Reset or Mapped to GPIO2)")
							{
								EnableProperty(sibling_pe, gpiConfigRegModel.Gpi2AssignmentAndPolarity == Obderen2933GpiConfigRegModel.eGpiAssignmentAndPolarity.MR_ActiveLow);
							}
							else if (sibling_pe.Property.DisplayName == "GPI 1 can Map to GPIO1")
							{
								EnableProperty(sibling_pe, gpiConfigRegModel.Gpi1CanMaptoGpio);
							}
							else if (sibling_pe.Property.DisplayName == "GPI 2 can Map to GPIO2")
							{
								EnableProperty(sibling_pe, gpiConfigRegModel.Gpi2CanMaptoGpio);
							}
							sibling_pe.MoveNext();
						}
                    }
                    else
                    {
						Obderen2936GpiConfigRegModel gpiConfigRegModel2 = prop.Value.GetValue() as Obderen2936GpiConfigRegModel;
						{
							if (gpiConfigRegModel2 != null)
							{
								PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
								sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
								sibling_pe.MoveToLeftBound();
								sibling_pe.MoveNext();
								while (sibling_pe != sibling_pe.RightBound)
								{
									if (sibling_pe.Property.DisplayName == "GPI 1 Use (Manual Reset or Mapped to GPIO1)")
									{
										EnableProperty(sibling_pe, gpiConfigRegModel2.Gpi1AssignmentAndPolarity == Obderen2936GpiConfigRegModel.eGpiAssignmentAndPolarity.MR_ActiveLow);
									}
									else if (sibling_pe.Property.DisplayName == "GPI 2 Use (Manual Reset or Mapped to GPIO2)")
									{
										EnableProperty(sibling_pe, gpiConfigRegModel2.Gpi2AssignmentAndPolarity == Obderen2936GpiConfigRegModel.eGpiAssignmentAndPolarity.MR_ActiveLow);
									}
									else if (sibling_pe.Property.DisplayName == "GPI 1 can Map to GPIO1")
									{
										EnableProperty(sibling_pe, gpiConfigRegModel2.Gpi1CanMaptoGpio);
									}
									else if (sibling_pe.Property.DisplayName == "GPI 2 can Map to GPIO2")
									{
										EnableProperty(sibling_pe, gpiConfigRegModel2.Gpi2CanMaptoGpio);
									}
									sibling_pe.MoveNext();
								}
							}
						}
					}
				}
			}
			else if ((regFvp != null) && regFvp.PmbusCommand.Equals(CltPmbusCommand.GPIO1_CONFIG_OBDEREN2933))
			{
				if (prop != propEnum.Property)
				{
					// GPIO1's delay-on-release row follows the model's Gpio1CanDelayOnRelease
					// flag.
					Obderen2933Gpoi1ConfigRegModel gpiConfigRegModel = prop.Value.GetValue() as Obderen2933Gpoi1ConfigRegModel;
					PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
					sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					sibling_pe.MoveToLeftBound();
					sibling_pe.MoveNext();
					while (sibling_pe != sibling_pe.RightBound)
					{
						if (sibling_pe.Property.DisplayName == "GPIO1 can Delay on Release")
						{
							EnableProperty(sibling_pe, gpiConfigRegModel.Gpio1CanDelayOnRelease);
						}
						sibling_pe.MoveNext();
					}
				}
			}
			else if ((regFvp != null) && regFvp.PmbusCommand.Equals(CltPmbusCommand.GPIO2_3_CONFIG_OBDEREN2933))
			{
				if (prop != propEnum.Property)
				{
					// GPIO2 and GPIO3 each have a delay-on-release row, and each row follows the
					// matching flag of the model.
					Obderen2933Gpio2_3ConfigRegModel gpiConfigRegModel = prop.Value.GetValue() as Obderen2933Gpio2_3ConfigRegModel;
					PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
					sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					sibling_pe.MoveToLeftBound();
					sibling_pe.MoveNext();
					while (sibling_pe != sibling_pe.RightBound)
					{
						if (sibling_pe.Property.DisplayName == "GPIO2 can Delay on Release")
						{
							EnableProperty(sibling_pe, gpiConfigRegModel.Gpio2CanDelayOnRelease);
						}
						else if (sibling_pe.Property.DisplayName == "GPIO3 can Delay on Release")
						{
							EnableProperty(sibling_pe, gpiConfigRegModel.Gpio3CanDelayOnRelease);
						}
						sibling_pe.MoveNext();
					}
				}
			}
			else if ((regFvp != null) && regFvp.PmbusCommand.Equals(CltPmbusCommand.ON_OFF_CONFIG))
			{
				// RespectControlAndOperation, taken from the current ON_OFF_CONFIG value, drives
				// the PU and CP rows when no register model exists.
				bool respectOpCMD = 
					(regFvp.CurrentValue.OnOffConfigValue).RespectControlAndOperation;
				if (prop != propEnum.Property)
				{
					PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
					sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					sibling_pe.MoveToLeftBound();
					sibling_pe.MoveNext();
					while (sibling_pe != sibling_pe.RightBound)
					{
						// With a register model, the model decides each sibling by its property
						// name, and the chip rules below are not used. Without one, PU follows
						// respectOpCMD on every chip; 388x devices disable INVERT_POLARITY, CP and
						// CMD; LT717x and Lt8665S disable INVERT_POLARITY and CMD; other chips
						// have CP follow respectOpCMD. The chip rules only disable, so other rows
						// keep their earlier state.
						if (regFvp.RegModel != null)
						{
							EnableProperty(sibling_pe, regFvp.RegModel.EnableProperty(sibling_pe.Property.Name));
						}
						else
						{
							if (sibling_pe.Property.Name == ON_OFF_CONFIG_Field_Names.PU.ToString())
							{
								EnableProperty(sibling_pe, respectOpCMD);
							}
							else if (chipInfo(regFvp).Is388xDevice)
							{
								if ((sibling_pe.Property.Name == ON_OFF_CONFIG_Field_Names.INVERT_POLARITY.ToString()) ||
									(sibling_pe.Property.Name == ON_OFF_CONFIG_Field_Names.CP.ToString()) ||
									(sibling_pe.Property.Name == ON_OFF_CONFIG_Field_Names.CMD.ToString()))
								{
									EnableProperty(sibling_pe, false);
								}
							}
							else if (chipInfo(regFvp).IsLT717x)
							{
								if ((sibling_pe.Property.Name == ON_OFF_CONFIG_Field_Names.INVERT_POLARITY.ToString()) ||
									(sibling_pe.Property.Name == ON_OFF_CONFIG_Field_Names.CMD.ToString()))
								{
									EnableProperty(sibling_pe, false);
								}
							}
							else if (chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Lt8665S)
							{
								if ((sibling_pe.Property.Name == ON_OFF_CONFIG_Field_Names.INVERT_POLARITY.ToString()) ||
									(sibling_pe.Property.Name == ON_OFF_CONFIG_Field_Names.CMD.ToString()))
								{
										EnableProperty(sibling_pe, false);
								}
							}
							else if (sibling_pe.Property.Name == ON_OFF_CONFIG_Field_Names.CP.ToString())
							{
								EnableProperty(sibling_pe, respectOpCMD);
							}
						}
						sibling_pe.MoveNext();
					}
				}
			}
            else if ((regFvp != null) && ((regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2978)) || (regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2977))) && (regFvp.WorkingModes.PageRef.PageNum >= 0x4))
					{
							if (prop != propEnum.Property)
							{
								PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
								sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
								sibling_pe.MoveToLeftBound();
								sibling_pe.MoveNext();
								while (sibling_pe != sibling_pe.RightBound)
								{
									// The two fields are matched by their full property names,
									// including the Default text.
									if ((sibling_pe.Property.Name == @"OBDEREN2977 ONLY: MON_UT Pin Active Low (VR hot - UC fault), Default = 0") ||
										(sibling_pe.Property.Name == @"OBDEREN2977/2978 ONLY: GPIO2_MON_BUSY# pin reports BUSY status, Default = 1"))
									{
										EnableProperty(sibling_pe, false);
									}
									sibling_pe.MoveNext();
								}
							}
					}
								else if ((regFvp != null) && regFvp.PmbusCommand.Equals(CltPmbusCommand.OPERATION))
								{
									// OPERATION gets its selectable values rebuilt for standard
									// PMBus devices without a register model and for the six
									// listed chips. The four flags start at their defaults: no
									// control-pin level, command-only, not bit-only, and margining
									// allowed.
									if ((regFvp.WorkingModes.IsStandardPmbusDevice && (regFvp.RegModel == null)) || 
										((regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3815) ||
										(regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen7131) ||
										(regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen7131_1) ||
										(regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Ltm4698) ||
										(regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen7841) ||
										(regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Lt8665S)))
									{
										bool controlPinLevelEnabled = false;
										bool controlPinCmdOnly = true;
										bool controlPinBitOnly = false;
										bool marginingCommandsEnabled = true;
										// Each listed chip sets the flags directly and enables the
										// row. The standard-device case is tested last, so a
										// listed chip that is also a standard device uses its own
										// flags.
										if (regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen7841)
										{
											controlPinLevelEnabled = true;
											controlPinBitOnly = false;
											controlPinCmdOnly = false;
											EnableProperty(propEnum, !controlPinBitOnly);
										}
										else if (regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3815)
										{
											controlPinLevelEnabled = true;
											controlPinBitOnly = false;
											controlPinCmdOnly = false;
											EnableProperty(propEnum, !controlPinBitOnly);
										}
										else if ((regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen7131) ||
											(regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen7131_1) ||
											(regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Ltm4698))
										{
											controlPinLevelEnabled = true;
											controlPinBitOnly = false;
											controlPinCmdOnly = true;
											EnableProperty(propEnum, !controlPinBitOnly);
										}
										else if (regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Lt8665S)
										{
											controlPinLevelEnabled = true;
											controlPinBitOnly = false;
											controlPinCmdOnly = true;
											EnableProperty(propEnum, !controlPinBitOnly);
										}
										else if (regFvp.WorkingModes.IsStandardPmbusDevice && ((PagePropertyBag)regFvp.WorkingModes).HasFieldValue(CltPmbusCommand.ON_OFF_CONFIG.Command))
										{
											CltOnOffConfigDataValue val = ((PagePropertyBag)regFvp.WorkingModes).GetFieldValue(CltPmbusCommand.ON_OFF_CONFIG.Command).CurrentValue.OnOffConfigValue;
											controlPinLevelEnabled =
												(val.RespectControlAndOperation) && (val.RespectOperationCommand);
											controlPinBitOnly = (regFvp.WorkingModes.Is297x) && 
												(val.RespectControlAndOperation) && (!val.RespectControlPin) && (!val.RespectOperationCommand);
											EnableProperty(propEnum, !controlPinBitOnly);
										}

										// Margin commands are removed when the page does not
										// support margining.
										if (!regFvp.WorkingModes.SupportsMargin)
										{
											marginingCommandsEnabled = false;
										}

										
										// Bit-only mode uses a multiline edit look, and every
										// other case uses a radio-button look. The look is created
										// through its parameterless constructor and is replaced
										// only when the current look is missing or of another
										// type, so repeated decoration does not recreate it.
										Type expectedConverterType = controlPinBitOnly ? typeof(PropertyMultilineEditLook) : typeof(PropertyRadioButtonLook);
										if ((propEnum.Property.Look == null) || (propEnum.Property.Look.GetType() != expectedConverterType))
										{
											propEnum.Property.Look = (VisualHint.SmartPropertyGrid.PropertyLook)
												expectedConverterType.GetConstructor(new Type[0]).Invoke(new object[0]);
										}

										// The ignore-faults margin options need a 297x or Lt8665S
										// chip as well as margin support.
										bool offMarginingCommandEnabled = ((chipInfo(regFvp).Is297x) || (chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Lt8665S)) && (marginingCommandsEnabled);
										// Mapping alternates an eOperation value with its display
										// text. When a condition turns an option off, its text is
										// stored as null. Example: with controlPinLevelEnabled
										// false, SoftOff and ImmediateOff get null, while On keeps
										// its text in every case.
										object[] Mapping = new object[] {
                                        eOperation.SoftOff, ((controlPinCmdOnly && controlPinLevelEnabled) ? "x10 binary, bit 7 Pmb Just Clr Fault" : null),
                                        eOperation.ImmediateOff, (controlPinLevelEnabled ? "x40 binary, bit 4 Pmb Off" : null),
                                        eOperation.On, ("x80 binary, bit 7 Pmb On Fast"),
                                        eOperation.MarginLowIgnoreFaults, (offMarginingCommandEnabled ? "x94 binary, bit 2 Pmb Map to MR Func, bit 4 Pmb Ignore Fault" : null),
                                        eOperation.MarginLow, (marginingCommandsEnabled ? "x98 binary, bit 3 Pmb Map to MR Func, bit 4 Pmb On Fast" : null),
                                        eOperation.MarginHighIgnoreFaults, (offMarginingCommandEnabled ? "xA4 binary, bit 2 Pmb Map to MR Func, bit 5 Pmb Ignore Fault" : null),
                                        eOperation.MarginHigh, (marginingCommandsEnabled ? "xA8 binary, bit 3 Pmb Map to MR Func, bit 5 Pmb Ignore Fault" : null)
									};

										// In bit-only mode only the register's current operation
										// keeps a text: its numeric value in two lowercase hex
										// digits, so a value of 128 becomes "80 binary". Every
										// other pair gets null.
										if (controlPinBitOnly)
										{
											for (int ii = 0; ii < Mapping.Length; ii += 2)
											{
												if ((eOperation)Mapping[ii] == regFvp.CurrentValue.OperationValue)
												{
													Mapping[ii + 1] = string.Format("{0:x2} binary", Convert.ToUInt16(Mapping[ii]));
												}
												else
												{
													Mapping[ii + 1] = null;
												}
											}
										}
										// The rebuilt list replaces the row's displayed values on
										// each decoration, so the options track the current
										// ON_OFF_CONFIG and margin support.
										propEnum.Property.Value.ResetDisplayedValues(true, Mapping);
									}
								}
								else if (regFvp != null)
								{
									if (((regFvp.PmbusCommand == CltPmbusCommand.MFR_CONFIG_OBDEREN2974) ||
										(regFvp.PmbusCommand == CltPmbusCommand.MFR_CONFIG_OBDEREN2972) ||
										(regFvp.PmbusCommand == CltPmbusCommand.MFR_CONFIG_OBDEREN2977) ||
										(regFvp.PmbusCommand == CltPmbusCommand.MFR_CONFIG_OBDEREN2978)))
									{
										// The pin-enable field is enabled only in DAC soft-connect
										// mode with bit 7 of the register value set. Example: a
										// value of 0x85 with DacSoftConnect enables it; 0x05, or
										// 0x85 in any other DAC mode, disables it.
										bool isDSC = regFvp.WorkingModes.DacMode == CltObderen2978MfrConfigDataValue.eDacMode.DacSoftConnect;
										bool isPinEnabled = (regFvp.CurrentValue.ValueAsInt32 & 0x80) != 0;
										bool showPinEnable = isDSC && isPinEnabled;
										if (prop != propEnum.Property)
										{
											PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
											sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
											sibling_pe.MoveToLeftBound();
											sibling_pe.MoveNext();
											while (sibling_pe != sibling_pe.RightBound)
											{
												if (sibling_pe.Property.Name == "Pin Full Control Enable (Only with DSC)")
												{
													EnableProperty(sibling_pe, showPinEnable);
												}
												sibling_pe.MoveNext();
											}
										}
											
									}
									else if (regFvp.PmbusCommand == CltPmbusCommand.MFR_DAC_STARTUP_OBDEREN)
									{
										// MFR_DAC_STARTUP and MFR_DAC are enabled unless the
										// page's DAC is disconnected or not supported.
										bool enabled = (regFvp.WorkingModes.DacMode != CltObderen2978MfrConfigDataValue.eDacMode.DacDisconnected) && (regFvp.WorkingModes.DacMode != CltObderen2978MfrConfigDataValue.eDacMode.NotSupported);
										EnableProperty(propEnum, enabled);
									}
									else if (regFvp.PmbusCommand == CltPmbusCommand.MFR_DAC_OBDEREN)
									{
										bool enabled = (regFvp.WorkingModes.DacMode != CltObderen2978MfrConfigDataValue.eDacMode.DacDisconnected) && (regFvp.WorkingModes.DacMode != CltObderen2978MfrConfigDataValue.eDacMode.NotSupported);
										EnableProperty(propEnum, enabled);
									}
									else if (regFvp.PmbusCommand == CltPmbusCommand.MFR_IOUT_CAL_GAIN_TC)
									{
										// The IOUT calibration gain temperature coefficient is
										// disabled on controller-based modules.
										bool active = !ChipInfo.MfrIsControllerBasedModule(regFvp.WorkingModes.MfrType);
										EnableProperty(propEnum, active);
									}
								}

			// On a register row whose value is a RegisterModelBase subtype, each known register
			// model type below hides fields the chip does not use. The checks are independent ifs,
			// so more than one can run for the same row.
			if ((regFvp != null) && (prop == propEnum.Property) && (propEnum.Property.Value != null) && propEnum.Property.Value.UnderlyingType.IsSubclassOf(typeof(RegisterModelBase)))
			{
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(StatusByteRegModel))
				{
					// The deep enumerator walks the register's descendants. Each walk steps once,
					// then stops at the right bound or when it comes back to the register's own
					// depth. The chip type is read for each descendant through GetMfrTypeForProp.
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						// On 4286, 4287 and LT4201 the OTHER bit is hidden, and on the STATUS_BYTE
						// register every bit except IOUT_OC is hidden. Example: on a 4286
						// STATUS_BYTE only IOUT_OC stays visible.
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286) || (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4287) || (mfrType == Linear.Common.Interfaces.eMfrType.LT4201))
						{
							if (lower_pe.Property.Name == StatusByte_Field_Names.OTHER.ToString())
							{
								ShowProperty(lower_pe, false);
							}
							else if ((propEnum.Property.Name == CltPmbusCommand.STATUS_BYTE.Name) && (lower_pe.Property.Name != StatusByte_Field_Names.IOUT_OC.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						else
						{
							// On other chips, ADM127x parts hide IOUT_OC and OTHER, and Adm1275
							// and Adm1276 also hide OTHERS; both tests run for each bit.
							if (ChipInfo.MfrIsADM127x(mfrType))
							{
								if ((lower_pe.Property.Name == StatusByte_Field_Names.IOUT_OC.ToString()) ||
									(lower_pe.Property.Name == StatusByte_Field_Names.OTHER.ToString()))
								{
									ShowProperty(lower_pe, false);
								}
							}
							if ((mfrType == Linear.Common.Interfaces.eMfrType.Adm1275) || (mfrType == Linear.Common.Interfaces.eMfrType.Adm1276))
							{
								if (lower_pe.Property.Name == StatusByte_Field_Names.OTHERS.ToString())
								{
									ShowProperty(lower_pe, false);
								}
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(StatusWordRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						// When a rule hides a bit, the walk moves on and continues, so that bit is
						// not tested again by the later rules. The closing STATUS_INPUT rule
						// applies to 4286, 4287, every ADM127x part and LT4201.
						var mfrType = GetMfrTypeForProp(lower_pe);
						if (mfrType == Linear.Common.Interfaces.eMfrType.LT4201)
						{
							if (
								(lower_pe.Property.Name == StatusWord_Field_Names.OTHER.ToString()) ||
								(lower_pe.Property.Name == StatusWord_Field_Names.IOUT.ToString()) ||
								(lower_pe.Property.Name == StatusWord_Field_Names.STATUS_INPUT.ToString()) ||
								(lower_pe.Property.Name == StatusWord_Field_Names.STATUS_MFR_SPECIFIC.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286) || (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4287))
						{
							if (lower_pe.Property.Name == StatusWord_Field_Names.OTHER.ToString())
							{
								ShowProperty(lower_pe, false);
								lower_pe.MoveNext();
								continue;
							}
						}
						if (ChipInfo.MfrIsADM127x(mfrType))
						{
							if ((lower_pe.Property.Name == StatusWord_Field_Names.IOUT.ToString()) ||
								(lower_pe.Property.Name == StatusWord_Field_Names.OTHER.ToString()) ||
								(lower_pe.Property.Name == StatusWord_Field_Names.STATUS_MFR_SPECIFIC.ToString()))
							{
								ShowProperty(lower_pe, false);
								lower_pe.MoveNext();
								continue;
							}
						}
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Adm1275) || (mfrType == Linear.Common.Interfaces.eMfrType.Adm1276))
						{
							if ((lower_pe.Property.Name == StatusWord_Field_Names.VIN.ToString()) ||
								(lower_pe.Property.Name == StatusWord_Field_Names.STATUS_MFR_SPECIFIC.ToString()))
							{
								ShowProperty(lower_pe, false);
								lower_pe.MoveNext();
								continue;
							}
						}
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286) || (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4287) ||
							 ChipInfo.MfrIsADM127x(mfrType) || (mfrType == Linear.Common.Interfaces.eMfrType.LT4201))
						{
							if (lower_pe.Property.Name == StatusWord_Field_Names.STATUS_INPUT.ToString())
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(StatusVoutRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						// On 4286, 4287, ADM127x and LT4201 six STATUS_VOUT bits are hidden: the
						// OV warning, OV fault, UV fault, TON_MAX fault, TOFF_MAX warning and
						// VOUT_MAX warning.
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286) || (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4287) ||
							ChipInfo.MfrIsADM127x(mfrType) || (mfrType == Linear.Common.Interfaces.eMfrType.LT4201))
						{
							if ((lower_pe.Property.Name == StatusVout_Field_Names.VOUT_OV_WARN.ToString()) ||
								(lower_pe.Property.Name == StatusVout_Field_Names.VOUT_OV_FAULT.ToString()) ||
								(lower_pe.Property.Name == StatusVout_Field_Names.VOUT_UV_FAULT.ToString()) ||
								(lower_pe.Property.Name == StatusVout_Field_Names.TON_MAX_FAULT.ToString()) ||
								(lower_pe.Property.Name == StatusVout_Field_Names.TOFF_MAX_WARNING.ToString()) ||
								(lower_pe.Property.Name == StatusVout_Field_Names.VOUT_MAX_WARNING.ToString()))
							{
								
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(StatusIoutRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						// The same chip group hides six STATUS_IOUT bits: the overcurrent fault
						// and warning, the undercurrent fault, current limit, and both output
						// power bits.
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286) || (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4287) ||
							ChipInfo.MfrIsADM127x(mfrType) || (mfrType == Linear.Common.Interfaces.eMfrType.LT4201))
						{
							if ((lower_pe.Property.Name == StatusIout_Field_Names.IOUT_OC_FAULT.ToString()) ||
								(lower_pe.Property.Name == StatusIout_Field_Names.IOUT_UC_FAULT.ToString()) ||
								(lower_pe.Property.Name == StatusIout_Field_Names.IOUT_CL.ToString()) ||
								(lower_pe.Property.Name == StatusIout_Field_Names.POUT_OP_FAULT.ToString()) ||
								(lower_pe.Property.Name == StatusIout_Field_Names.POUT_OP_WARNING.ToString()) ||
								(lower_pe.Property.Name == StatusIout_Field_Names.IOUT_OC_WARN.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(StatusInputRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						// The chip group hides IIN_OC, PIN_OP_WARN and VIN_OV, and Adm1275 also
						// hides VIN_UV. Rows hidden by the first rule move on at once, so the
						// Adm1275 test only sees rows the first rule left alone.
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286) || (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4287) ||
							ChipInfo.MfrIsADM127x(mfrType) || (mfrType == Linear.Common.Interfaces.eMfrType.LT4201))
						{
							if ((lower_pe.Property.Name == StatusInput_Field_Names.IIN_OC.ToString()) ||
								(lower_pe.Property.Name == StatusInput_Field_Names.PIN_OP_WARN.ToString()) ||
								(lower_pe.Property.Name == StatusInput_Field_Names.VIN_OV.ToString()))
							{
								ShowProperty(lower_pe, false);
								lower_pe.MoveNext();
								continue;
							}
						}
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Adm1275))
						{
							if (lower_pe.Property.Name == StatusInput_Field_Names.VIN_UV.ToString())
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(StatusTemperatureRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						// 4286 and 4287 hide the power warning; ADM127x parts and LT4201 hide both
						// the hot-swap warning and the power warning.
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286) || (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4287))
						{
							if (lower_pe.Property.Name == StatusTemperature_Field_Names.TMP_POWER_OP_WARNING.ToString())
							{
								ShowProperty(lower_pe, false);
								lower_pe.MoveNext();
								continue;
							}
						}
						if (ChipInfo.MfrIsADM127x(mfrType) || (mfrType == Linear.Common.Interfaces.eMfrType.LT4201))
						{
							if ((lower_pe.Property.Name == StatusTemperature_Field_Names.TMP_HOTSWAP_WARNING.ToString()) ||
								(lower_pe.Property.Name == StatusTemperature_Field_Names.TMP_POWER_OP_WARNING.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(StatusCmlRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						// In STATUS_CML, LT4201, 4286 and 4287 hide the manufacturer-specific and
						// IVCCP bits. 4286 also hides INVALID_COMMAND, and on the STATUS_CML
						// register itself 4286 and 4287 hide OTHER. Adm1281 hides the
						// manufacturer-specific, INVALID_COMMAND and IVCCP bits.
						if (mfrType == Linear.Common.Interfaces.eMfrType.LT4201)
						{
							if ((lower_pe.Property.Name == StatusCml_Field_Names.CML_MFR_SPECIFIC.ToString()) ||
								(lower_pe.Property.Name == StatusCml_Field_Names.IVCCP_FLAG.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						else if ((mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286) || (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4287))
						{
							if ((lower_pe.Property.Name == StatusCml_Field_Names.CML_MFR_SPECIFIC.ToString()) ||
								(lower_pe.Property.Name == StatusCml_Field_Names.IVCCP_FLAG.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
							else if ((mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286) && (lower_pe.Property.Name == StatusCml_Field_Names.INVALID_COMMAND.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
							else if ((propEnum.Property.Name == CltPmbusCommand.STATUS_CML.Name) && (lower_pe.Property.Name == StatusCml_Field_Names.OTHER.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						else if (mfrType == Linear.Common.Interfaces.eMfrType.Adm1281)
						{
							if ((lower_pe.Property.Name == StatusCml_Field_Names.CML_MFR_SPECIFIC.ToString()) ||
								(lower_pe.Property.Name == StatusCml_Field_Names.INVALID_COMMAND.ToString()) ||
								(lower_pe.Property.Name == StatusCml_Field_Names.IVCCP_FLAG.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
							
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrSystemStatus1RegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						// On the MFR_SYSTEM_STATUS_1 register of 4286 and 4287, three bits are
						// hidden here. A second block for the same model type further down hides
						// seven more bits on 4286 only.
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286) || (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4287))
						{
							if (propEnum.Property.Name == CltPmbusCommand.MFR_SYSTEM_STATUS_1_OBDEREN4286.Name)
							{
								if ((lower_pe.Property.Name == MfrSystemStatus1_4286_Field_Names.BELOW_THRESHOLD_FAULT.ToString()) ||
									(lower_pe.Property.Name == MfrSystemStatus1_4286_Field_Names.FET_HEALTH_FAULT.ToString()) ||
									(lower_pe.Property.Name == MfrSystemStatus1_4286_Field_Names.PART_SERIAL_DONE.ToString()))
								{
									ShowProperty(lower_pe, false);
								}
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286StatusMfrSpecificRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if ((lower_pe.Property.Name == MfrStatus2_4286_Field_Names.CIRCUIT_BREAKER_TRIPPED.ToString()) ||
								(lower_pe.Property.Name == MfrStatus2_4286_Field_Names.INVALID_LICENSE.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrCommonRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						// Fields whose names start with PMBUS_ are hidden on every chip, before
						// the chip test runs; 4286 also hides SEVERITY.
						if (lower_pe.Property.Name.StartsWith("PMBUS_"))
						{
							ShowProperty(lower_pe, false);
						}
						else if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if (lower_pe.Property.Name == ManufacturerCommon_4286_Field_Names.SEVERITY.ToString())
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrPadsLiveStatusRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						// As in the common register, PMBUS_ fields are hidden on any chip, and
						// 4286 also hides VCORE_BAD and both PGOOD bits.
						if (lower_pe.Property.Name.StartsWith("PMBUS_"))
						{
							ShowProperty(lower_pe, false);
						}
						else if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if ((lower_pe.Property.Name == MfrPadsLiveStatus_4286_Field_Names.VCORE_BAD.ToString()) ||
								(lower_pe.Property.Name == MfrPadsLiveStatus_4286_Field_Names.PGOOD2.ToString()) ||
								(lower_pe.Property.Name == MfrPadsLiveStatus_4286_Field_Names.PGOOD1.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrAdcConfigRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						// Each 4286-only block from here on hides a fixed set of fields of one
						// register model and leaves those fields visible on other chip types.
						if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if ((lower_pe.Property.Name == MfrAdcConfig_4286_Field_Names.ID_CODE.ToString()) ||
								(lower_pe.Property.Name == MfrAdcConfig_4286_Field_Names.CONFIG_OK.ToString()) ||
								(lower_pe.Property.Name == MfrAdcConfig_4286_Field_Names.INTERNAL_REGULATOR_TEST.ToString()) ||
								(lower_pe.Property.Name == MfrAdcConfig_4286_Field_Names.PART_PASSED_MFG_CHECK.ToString()) ||
								(lower_pe.Property.Name == MfrAdcConfig_4286_Field_Names.LOCKED.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrConfig1RegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if ((lower_pe.Property.Name == MfrConfig1_4286_Field_Names.THRESHOLD_VALUES_8BIT.ToString()) ||
								(lower_pe.Property.Name == MfrConfig1_4286_Field_Names.FAULT_ENABLE.ToString()) ||
								(lower_pe.Property.Name == MfrConfig1_4286_Field_Names.FLT_PIN_AS_RESTART.ToString()) ||
								(lower_pe.Property.Name == MfrConfig1_4286_Field_Names.HOLD_IN_LY_PIN.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrConfig2RegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if ((lower_pe.Property.Name == MfrConfig2_4286_Field_Names.DVDT_ENABLE.ToString()) ||
								(lower_pe.Property.Name == MfrConfig2_4286_Field_Names.UV_2.ToString()) ||
								(lower_pe.Property.Name == MfrConfig2_4286_Field_Names.BADPIN1_CONTROL.ToString()) ||
								(lower_pe.Property.Name == MfrConfig2_4286_Field_Names.BADPIN2_CONTROL.ToString()) ||
								(lower_pe.Property.Name == MfrConfig2_4286_Field_Names.UV_SLOPE_RECORDING.ToString()) ||
								(lower_pe.Property.Name == MfrConfig2_4286_Field_Names.EFFICIENCY_PER_LFM_ENABLED.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrFetFaultResponseRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if ((lower_pe.Property.Name == MfrFETFaultResponse_4286_Field_Names.OV_FAULT_BIT.ToString()) ||
								(lower_pe.Property.Name == MfrFETFaultResponse_4286_Field_Names.UV_FAULT_BIT.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrGpioInvRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if ((lower_pe.Property.Name == MfrGpioInv_4286_Field_Names.ENTIRE_BYTE_DO_NOT_USE.ToString()) ||
								(lower_pe.Property.Name == MfrGpioInv_4286_Field_Names.OBDEREN4286_INVERT_GPIO1__TO__GPIO2.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrGpiSelRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if ((lower_pe.Property.Name == MfrGpiSel_4286_Field_Names.ENTIRE_BYTE_DO_NOT_USE.ToString()) ||
								(lower_pe.Property.Name == MfrGpiSel_4286_Field_Names.OBDEREN4286_GPI2_INPUT_FROM__GPIO1_OR__GPIO2.ToString()) ||
								(lower_pe.Property.Name == MfrGpiSel_4286_Field_Names.OBDEREN4286_REDEFINE_GPIO1_TO__GPIO3_OR__GPIO1.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrRebootControlRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if ((lower_pe.Property.Name == MfrRebootControl_4286_Field_Names.OBDEREN4286_BIT_17__90DEGREES_XOR__BIT_16_O3V3_PWROK.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				// This second pass over the 4286 system status 1 model does not depend on the
				// register name test used in the earlier block.
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrSystemStatus1RegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if ((lower_pe.Property.Name == MfrSystemStatus1_4286_Field_Names.MFR_OUT3_PGOOD.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus1_4286_Field_Names.RESTART_IN_PROGRESS.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus1_4286_Field_Names.PART_LOCKED.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus1_4286_Field_Names.VCORE_BAD.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus1_4286_Field_Names.PGOOD2.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus1_4286_Field_Names.PGOOD1.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus1_4286_Field_Names.INMUX_SELECT.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Obderen4286MfrSystemStatus2RegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						if (mfrType == Linear.Common.Interfaces.eMfrType.Obderen4286)
						{
							if ((lower_pe.Property.Name == MfrSystemStatus2_4286_Field_Names.THRESHOLD_MODE_9BIT.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus2_4286_Field_Names.SERIAL_BUS_TIMEOUT_FLAG.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus2_4286_Field_Names.CIRCUIT_BREAKER_TRIPPED.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus2_4286_Field_Names.INVALID_LICENSE.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus2_4286_Field_Names.INVALID_REGISTER_CONDITIONS.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus2_4286_Field_Names.INVALID_TIMING_CONDITIONS.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus2_4286_Field_Names.OTP_SYSTEM_UPDATED_AFTER_LAST_READ.ToString()) ||
								(lower_pe.Property.Name == MfrSystemStatus2_4286_Field_Names.SOME_POWER_FAULTS_OCCURRED_SINCE_POWER_BUTTON_PRESSED.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Adm127XPmonConfigRegModel))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						// Adm1278 and Adm1281 hide the two VDROP fields of the power monitor
						// configuration.
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Adm1278) || (mfrType == Linear.Common.Interfaces.eMfrType.Adm1281))
						{
							if ((lower_pe.Property.Name == AdmPmonConfig_Field_Names.VDROP_MAX.ToString()) ||
								(lower_pe.Property.Name == AdmPmonConfig_Field_Names.VDROP_MAX_WARN.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
				// Both ADM127x alert configuration models share one field list, and on Adm1278 and
				// Adm1281 two hot-swap manufacturer-specific fields are hidden.
				if ((propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Adm127XAlert1ConfigRegModel)) ||
					(propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Adm127XAlert2ConfigRegModel)))
				{
					PropertyEnumerator lower_pe = propEnum.GetDeepEnumerator();
					lower_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					lower_pe.MoveNext();
					while ((lower_pe != lower_pe.RightBound) && (lower_pe.Depth != propEnum.Depth)) // Might not have leftBound value
					{
						var mfrType = GetMfrTypeForProp(lower_pe);
						if ((mfrType == Linear.Common.Interfaces.eMfrType.Adm1278) || (mfrType == Linear.Common.Interfaces.eMfrType.Adm1281))
						{
							if ((lower_pe.Property.Name == AdmAlert1_2_ConfigRegModel_Field_Names.HOTSWAP_MFR_SPECIFIC_1.ToString()) ||
								(lower_pe.Property.Name == AdmAlert1_2_ConfigRegModel_Field_Names.HOTSWAP_MFR_SPECIFIC_13.ToString()))
							{
								ShowProperty(lower_pe, false);
							}
						}
						lower_pe.MoveNext();
					}
				}
			}

			// ON_OFF_CONFIG CMD is disabled on Obderen2978 Rev2_0 and on the listed 297x-family
			// parts. This runs after 584, so it overrides the model's choice for CMD on those
			// chips.
			if ((regFvp != null) && regFvp.PmbusCommand.Equals(CltPmbusCommand.ON_OFF_CONFIG))
			{
				// Revision Rev2_0 of Obderen2978 is matched exactly here, while the fault response
				// checks elsewhere test for revisions below it.
				if ((chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2978 && 
					(chipInfo(regFvp).Obderen2978Rev == Linear.Common.Interfaces.eObderen2978Rev.Obderen2978Rev2_0)) ||
					((chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2974) ||
					(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2977) ||
					(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Ltm2987) ||
					(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2980) ||
					(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2980_24) ||
					(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2979) ||
					(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2975) ||
					(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Ltm4673) ||
					(chipInfo(regFvp).IsDerivedFrom2972) ||
                    (chipInfo(regFvp).Is2978Equivalent)
					)
					)
				{
					if (prop != propEnum.Property)
					{
						PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
						sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
						sibling_pe.MoveToLeftBound();
						sibling_pe.MoveNext();
						while (sibling_pe != sibling_pe.RightBound)
						{
							// CMD is matched by property name, not display name, as in the earlier
							// ON_OFF_CONFIG rules.
							if (sibling_pe.Property.Name == ON_OFF_CONFIG_Field_Names.CMD.ToString())
							{
								EnableProperty(sibling_pe, false);
							}
							sibling_pe.MoveNext();
						}
					}
				}
			}

			// On page 1, a field row holding a DRVCC enum of the 3889 or 7880 PWM mode hides its
			// sibling that carries the page 2 information.
			if ((propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(CltPwmModeObderen3889DataValue.eDRVCC)) ||
				(propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(CltPwmModeObderen7880DataValue.eDRVCC)))
			{
				if ((prop != propEnum.Property) && (regFvp.WorkingModes.PageRef.PageNum == 1))
				{
					PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
					sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					sibling_pe.MoveToLeftBound();
					sibling_pe.MoveNext();
					while (sibling_pe != sibling_pe.RightBound)
					{
                        if (sibling_pe.Property.Name == @"DrvCc Page 2 Info from the PWM1 page")
                        {
							ShowProperty(sibling_pe, false);
                        }
						sibling_pe.MoveNext();
					}
				}
			}

			// On Obderen3888 and 3888_9 the multiphase synchronisation pin field of PWM mode is
			// hidden. The walk goes through the register's deep enumerator.
			if ((prop == propEnum.Property) && (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(CltPwmModeObderen3888DataValue)))
			{
				if ((regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3888) ||
					(regFvp.WorkingModes.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3888_9))
				{
					// This deep enumerator is stepped once and walked to the right bound, without
					// the depth test used by the status-register walks.
					PropertyEnumerator sibling_pe = propEnum.GetDeepEnumerator();
					sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					sibling_pe.MoveNext();
					while (sibling_pe != sibling_pe.RightBound)
					{
						if (sibling_pe.Property.Name == @"Multiphase Synchronization Pin (OBDEREN3888 Only)")
						{
							ShowProperty(sibling_pe, false);
						}
						sibling_pe.MoveNext();
					}
				}
			}

			// Applies to a field row whose value is an eFaultShutdownAction; that value is the
			// selected action. The block decides whether the deglitch time sibling is enabled, and
			// whether the retry count sibling is enabled and shown.
			if ((propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(eFaultShutdownAction)) &&
				(prop != propEnum.Property))
			{
				bool hasCDFRSSupport = true;
				// On Obderen2978 before Rev2_0, TON_MAX_FAULT_RESPONSE skips the whole block, so
				// the sibling fields stay as they were.
				if (regFvp.PmbusCommand.Equals(CltPmbusCommand.TON_MAX_FAULT_RESPONSE) &&
					(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2978) &&
					(chipInfo(regFvp).Obderen2978Rev < Linear.Common.Interfaces.eObderen2978Rev.Obderen2978Rev2_0))
				{
					hasCDFRSSupport = false;
				}
				if (hasCDFRSSupport)
				{
					// The value checked for null at the start is unboxed here as the action enum.
					eFaultShutdownAction fltRspActionVal = (eFaultShutdownAction)aPropValueChkNull;

					// Starting values: a deglitch for Deglitched_Off and Ignore, retry as
					// mHasRetry reports, and a retry count for any action except None when retry
					// exists.
					bool hasDeglitch = ((fltRspActionVal == eFaultShutdownAction.Deglitched_Off) || 
						(fltRspActionVal == eFaultShutdownAction.Ignore));
					bool hasRetry = mHasRetry(regFvp);
					bool hasRetryCount = (fltRspActionVal != eFaultShutdownAction.None) && hasRetry;
					
					// The current fault responses use a deglitch only for Immediate_Off. For other
					// commands, Inhibit with a retry count turns retry off, and the &= below then
					// removes the retry count as well.
					if (regFvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE) ||
						regFvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE))
					{
						hasDeglitch = (fltRspActionVal == eFaultShutdownAction.Immediate_Off);
					}
					else if (hasRetryCount && (fltRspActionVal == eFaultShutdownAction.Inhibit))
					{
						hasRetry = false;
					}

					// If mHasDeglitch is false or the register is read-only, the deglitch is
					// removed. Read-only also removes the retry count but leaves the retry row's
					// visibility alone.
					if (!mHasDeglitch(regFvp))
					{
						hasDeglitch = false;
					}
					if (regFvp.IsReadOnly)
					{
						hasDeglitch = false;
						hasRetryCount = false;
					}

					// Example: a VOUT_OV response set to Inhibit, with mHasRetry and mHasDeglitch
					// true, on a writable register. hasDeglitch starts false and hasRetryCount
					// true, then hasRetry becomes false, so here hasRetryCount becomes false and
					// the retry count row is disabled and hidden.
					hasRetryCount &= hasRetry;
					// VOUT_UV responses on the listed 297x-family chips turn the deglitch back on
					// whatever the steps above decided, read-only registers included. Only the
					// 880x step below can change it again.
					if (regFvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_UV_FAULT_RESPONSE))
					{
						if ((chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2974) ||
							(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2975) ||
							(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Ltm4673) ||
							(chipInfo(regFvp).IsDerivedFrom2972) ||
							(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2977) ||
							(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Ltm2987) ||
							(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2980) ||
							(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2980_24) ||
							(chipInfo(regFvp).MfrType == Linear.Common.Interfaces.eMfrType.Obderen2979))
						{
							hasDeglitch = true;
						}
					}
					// 880x chips replace all of the above: retry is shown, a deglitch applies only
					// to Deglitched_Off, and a retry count to any action except None and Inhibit.
					// Their current-related responses instead use a deglitch only for
					// Immediate_Off and a retry count for any action except None.
					if (chipInfo(regFvp).Is880x)
					{
						hasRetry = true;
						hasDeglitch = (fltRspActionVal == eFaultShutdownAction.Deglitched_Off);
						hasRetryCount = (fltRspActionVal != eFaultShutdownAction.None) && (fltRspActionVal != eFaultShutdownAction.Inhibit);

						if (regFvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_OC_FAULT_RESPONSE) ||
							regFvp.PmbusCommand.Equals(CltPmbusCommand.IOUT_UC_FAULT_RESPONSE) ||
							regFvp.PmbusCommand.Equals(CltPmbusCommand.IIN_OC_FAULT_RESPONSE) ||
							regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_OC_FAST_FAULT_RESPONSE) ||
							regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IOUT_UC_FAST_FAULT_RESPONSE) ||
							regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_IIN_OC_FAST_FAULT_RESPONSE) ||
							regFvp.PmbusCommand.Equals(CltPmbusCommand.MFR_ISHARE_FAULT_RESPONSE))
						{
							hasDeglitch = (fltRspActionVal == eFaultShutdownAction.Immediate_Off);
							hasRetryCount = (fltRspActionVal != eFaultShutdownAction.None);
						}
					}
					PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
					sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
					sibling_pe.MoveToLeftBound();
					sibling_pe.MoveNext();
					// The deglitch time row is only enabled or disabled here. The retry count row
					// is both enabled according to hasRetryCount and shown according to hasRetry.
					while (sibling_pe != sibling_pe.RightBound)
					{
						if (sibling_pe.Property.Name == FaultResponseDeglitchTimeName)
						{
							EnableProperty(sibling_pe, hasDeglitch);
						}
						else if (sibling_pe.Property.Name == FaultResponseRetryCountName)
						{
							EnableProperty(sibling_pe, hasRetryCount);
							ShowProperty(sibling_pe, hasRetry);
						}
						sibling_pe.MoveNext();
					}
				}
			}

			// For field rows of any fault response command, the deglitch time sibling's visibility
			// then follows mHasDeglitch alone, separately from whether the block above enabled it.
			if ((regFvp != null) && regFvp.PmbusCommand.IsFaultResponse && (propEnum.Property != prop))
			{
				bool hasDeglitch = mHasDeglitch(regFvp);

				PropertyEnumerator sibling_pe = propEnum.GetSiblingEnumerator();
				sibling_pe.RestrictedToThisLevelAndUnder = true;  //<ISP-Int />
				sibling_pe.MoveToLeftBound();
				sibling_pe.MoveNext();
				while (sibling_pe != sibling_pe.RightBound)
				{
					if (sibling_pe.Property.Name == FaultResponseDeglitchTimeName)
					{
						ShowProperty(sibling_pe, hasDeglitch);
					}
					sibling_pe.MoveNext();
				}
			}

			// Global commands on paged chips get icon 0 on their register row; the icon step near
			// the end can still replace it for writable registers.
			if ((regFvp != null) && regFvp.PmbusCommand.Global && (prop == propEnum.Property) && regFvp.WorkingModes.GetChipInfo.SupportsPage)
			{
				propEnum.Property.ImageIndex = 0;
			}

			if ((regFvp != null) && (regPropEnum != null))
			{
				// The rail total and deviation registers, and PMBUS_RAIL_CURRENT just below, use
				// icon 6 on their register row.
				if (regFvp.PmbusCommand.Equals(CltPmbusCommand.TOTAL_RAIL_CURRENT) ||
					regFvp.PmbusCommand.Equals(CltPmbusCommand.TOTAL_RAIL_POUT) ||
					regFvp.PmbusCommand.Equals(CltPmbusCommand.PHASE_CURRENT_DEVIATION) ||
					regFvp.PmbusCommand.Equals(CltPmbusCommand.PHASE_TEMP_DEVIATION))
				{
					if (prop == propEnum.Property)
					{
						int idx = 6;
						propEnum.Property.ImageIndex = idx;
					}
				}
			}
			if ((regFvp != null) && (regPropEnum != null) && (regFvp.PmbusCommand.Equals(CltPmbusCommand.PMBUS_RAIL_CURRENT)))
			{
				if (prop == propEnum.Property)
				{
					int idx = 6;
					propEnum.Property.ImageIndex = idx;
				}
			}

			// When the register's property belongs to a ChipModel subtype and its target is a
			// ChipModel, coloring is handed to a model. A row whose target is a ChipModel uses
			// SetPropertyColor on the register's chip model. A row whose target is a register
			// model uses that register model's SetFieldColor.
			if ((prop != null) && (prop.Value != null) && (prop.Value.PropertyDescriptor.ComponentType.IsSubclassOf(typeof(ChipModel))))
			{
				
				ChipModel fieldParent = (prop.Value.TargetInstance as ChipModel);
				if (fieldParent != null)
				{
					object fieldObject = propEnum.Property.Value.TargetInstance;
					if (fieldObject is ChipModel)
					{
						fieldParent.SetPropertyColor(propEnum);
					}
					else if (fieldObject is RegisterModelBase)
					{
						RegisterModelBase fieldParent2 = (fieldObject as RegisterModelBase);
						if (fieldParent2 != null)
						{
							fieldParent2.SetFieldColor(propEnum);
						}
					}
				}
			}
			// Status coloring: propertyType, found from the converter above, selects a decoder. On
			// the register row the raw value is decoded into a summary, the fore color is set from
			// its fault and warning flags, and the chip model status color is updated. On a field
			// row, mSetBitBoolColorDefColor colors the single bit through its enum.
			if (propertyType == typeof(StatusWordObderen2933.eObderen2933StatusWord))
			{
				if (propEnum.Property == prop)
				{
					// Registers differ in the width they decode; this one builds from the whole
					// 16-bit word, while others use a byte value or the raw ushort.
					StatusWordObderen2933 word2 = StatusWordObderen2933.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusWordObderen2933.eObderen2933StatusWord>(propEnum);
				}
			}
			if (propertyType == typeof(FaultObderen2970.eObderen2970Fault))
			{
				if (propEnum.Property == prop)
				{
					FaultObderen2970 word2 = FaultObderen2970.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<FaultObderen2970.eObderen2970Fault>(propEnum);
				}
			}


			// FAULT_INDEX is decoded straight from the row's value. The unboxing cast needs that
			// value to be a boxed ushort; any other type throws InvalidCastException.
			if ((regFvp != null) && (regPropEnum != null) && (regFvp.PmbusCommand.Equals(CltPmbusCommand.FAULT_INDEX_OBDEREN2970)))
			{
				if (propEnum.Property == prop)
				{
					FaultIndexObderen2970 word2 = FaultIndexObderen2970.Create((ushort)aPropValueChkNull);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
				}
			}


			if (propertyType == typeof(StatusObderen4282.eObderen4282Status))
			{
				if (propEnum.Property == prop)
				{
					StatusObderen4282 word2 = StatusObderen4282.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusObderen4282.eObderen4282Status>(propEnum);
				}
			}
			// The 4284 system status, 4282 fault log and 4282 ADC alert log are decoded from the
			// byte value and form one else-if group.
			if (propertyType == typeof(SystemStatusObderen4284.eObderen4284SystemStatus))
			{
				if (propEnum.Property == prop)
				{
					SystemStatusObderen4284 word2 = SystemStatusObderen4284.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<SystemStatusObderen4284.eObderen4284SystemStatus>(propEnum);
				}
			}
			else if (propertyType == typeof(FaultLogObderen4282.eObderen4282FaultLog))
			{
				if (propEnum.Property == prop)
				{
					FaultLogObderen4282 word2 = FaultLogObderen4282.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<FaultLogObderen4282.eObderen4282FaultLog>(propEnum);
				}
			}
			else if (propertyType == typeof(AdcAlertLogObderen4282.eObderen4282AdcAlertLog))
			{
				if (propEnum.Property == prop)
				{
					AdcAlertLogObderen4282 word2 = AdcAlertLogObderen4282.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<AdcAlertLogObderen4282.eObderen4282AdcAlertLog>(propEnum);
				}
			}

			if (propertyType == typeof(StatusWordObderen2933.eObderen2933BackupWord))
			{
				if (propEnum.Property == prop)
				{
					BackupWordObderen2933 word2 = BackupWordObderen2933.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusWordObderen2933.eObderen2933BackupWord>(propEnum);
				}
			}
			if (propertyType == typeof(StatusWordObderen2933.eObderen2933HistoryWord))
			{
				if (propEnum.Property == prop)
				{
					HistoryWordObderen2933 word2 = HistoryWordObderen2933.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusWordObderen2933.eObderen2933HistoryWord>(propEnum);
				}
			}
			// The generic PMBus status registers take their summaries from the page bag instead of
			// decoding the value, and they also need regFvp.IsStatus.
			if ((propertyType == typeof(StatusByte.eStatusByte)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					IStatusSummary word2 = regFvp.CurrentValue.PropBag.GetStatusByteSummary();
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusByte.eStatusByte>(propEnum);
				}
			}
			// The real-time register's byte block is read little-endian: each step shifts the
			// total left by 8 and adds the next byte, counting from the end. Example: bytes {0x01,
			// 0x02} give 0x0201 = 513 ticks. With more than eight bytes, those from index 8 upward
			// are shifted out.
			if ((prop != null) && (prop.Value != null) && (prop.Value.PropertyDescriptor.Converter is CltFenvanixRealTimeConverter) && (prop == propEnum.Property))
			{
				byte[] byteBlockValue = regFvp.CurrentValue.ByteBlockValue;
				ulong timestampTicks = 0;
				for (int ii = 0; ii < byteBlockValue.Length; ii++)
				{
					timestampTicks <<= 8;
					timestampTicks |= byteBlockValue[byteBlockValue.Length - ii - 1];
				}
				Shared200UsTickTimespan timespan = new Shared200UsTickTimespan(timestampTicks);
				// A timespan below 50000 ticks shows the value in brown; 50000 or more uses the
				// telemetry good color.
				ulong minimumTimespan = 50000;
				if (timespan.Ticks < minimumTimespan)
				{
					if (propEnum.Property.DisabledForeColor != Color.Brown)
					{
						propEnum.Property.DisabledForeColor = Color.Brown;
					}
				}
				else if (propEnum.Property.DisabledForeColor != AppPreferences.Instance.TelemetryGoodForeColor)
				{
					propEnum.Property.DisabledForeColor = AppPreferences.Instance.TelemetryGoodForeColor;
				}
			}

			// This starts a second else-if chain: the first matching register type decides, and
			// the remaining branches are not tested.
			if ((propertyType == typeof(MfrCommon.eMfrCommon)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					MfrCommon word2 = MfrCommon.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<MfrCommon.eMfrCommon>(propEnum);
				}
			}
			else if (propertyType == typeof(StatusMfrSpecific2Obderen297x.eStatusMfrSpecific2))
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecific2Obderen297x word2 = StatusMfrSpecific2Obderen297x.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecific2Obderen297x.eStatusMfrSpecific2>(propEnum);
				}
			}
			else if (propertyType == typeof(StatusMfrSpecificUberLinTMon.eStatusMfrSpecificUberLinTMon))
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecificUberLinTMon word2 = StatusMfrSpecificUberLinTMon.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecificUberLinTMon.eStatusMfrSpecificUberLinTMon>(propEnum);
				}
			}
            else if ((prop != null) && (prop.Value != null) && (regFvp != null) && (regFvp.PmbusCommand.Name == CltPmbusCommand.MFR_FIRST_FAULT.Name))
            {
                if (propEnum.Property == prop)
                {
                    // MFR_FIRST_FAULT counts as faulted when its raw value is not zero, and it
                    // never shows a warning state.
                    bool hasFault = (regFvp.CurrentValue.RawUShortVal != 0);
                    mSetForeColorGoodBadWarn(propEnum, hasFault, false);
                }
            }
            else if ((prop != null) && (prop.Value != null) && (regFvp != null) && (regFvp.PmbusCommand.Name == CltPmbusCommand.FAULT_WARN_LIST.Name))
            {
                if (propEnum.Property == prop)
                {
                    // FAULT_WARN_LIST uses the page's status word summary, as STATUS_WORD does,
                    // but it does not set the chip model status color.
                    IStatusSummary asdf = regFvp.CurrentValue.PropBag.GetStatusWordSummary();
                    mSetForeColorGoodBadWarn(propEnum, asdf.AnyFaults, asdf.AnyWarns);
                }
            }
            else if ((prop != null) && (prop.Value != null) && (regFvp != null) && (regFvp.PmbusCommand.Name == CltPmbusCommand.EXT_POWER_STAGE_FAULT_OBDEREN3888.Name))
            {
                if (propEnum.Property == prop)
                {
                }
            }
			else if ((propertyType == typeof(StatusWordHigh.eStatusWord)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					IStatusSummary word2 = regFvp.CurrentValue.PropBag.GetStatusWordSummary();
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusWordHigh.eStatusWord>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusVOut.eStatusVOut)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					StatusVOut word2 = StatusVOut.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusVOut.eStatusVOut>(propEnum);
				}
			}
			else if ((propertyType == typeof(MfrPadsLiveObderen4286.eMfrPadsObderen4286)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					MfrPadsLiveObderen4286 word2 = MfrPadsLiveObderen4286.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<MfrPadsLiveObderen4286.eMfrPadsObderen4286>(propEnum);
				}
			}
			else if ((propertyType == typeof(LT4201MfrPadsLiveStatus.eStatusFlags)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					LT4201MfrPadsLiveStatus word2 = LT4201MfrPadsLiveStatus.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<LT4201MfrPadsLiveStatus.eStatusFlags>(propEnum);
				}
			}
			else if ((propertyType == typeof(LT4201StatusMfrSpecific.eStatusFlags)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					LT4201StatusMfrSpecific word2 = LT4201StatusMfrSpecific.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<LT4201StatusMfrSpecific.eStatusFlags>(propEnum);
				}
			}
			else if ((propertyType == typeof(LT4201HysteresisStatus.eStatusFlags)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					LT4201HysteresisStatus word2 = LT4201HysteresisStatus.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<LT4201HysteresisStatus.eStatusFlags>(propEnum);
				}
			}
			else if ((propertyType == typeof(LT4201MfrSystemStatus.eStatusFlags)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					LT4201MfrSystemStatus word2 = LT4201MfrSystemStatus.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<LT4201MfrSystemStatus.eStatusFlags>(propEnum);
				}
			}
			else if ((propertyType == typeof(HotswapMfrCommon.eStatusFlags)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					HotswapMfrCommon word2 = HotswapMfrCommon.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<HotswapMfrCommon.eStatusFlags>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusMfrSpecificLt3074.eStatusMfrSpecific)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecificLt3074 word2 = StatusMfrSpecificLt3074.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecificLt3074.eStatusMfrSpecific>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusMfrSpecificMax20860.eStatusMfrSpecific)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecificMax20860 word2 = StatusMfrSpecificMax20860.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecificMax20860.eStatusMfrSpecific>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusMfrSpecific2Max20860.eStatusMfrSpecific)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecific2Max20860 word2 = StatusMfrSpecific2Max20860.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecific2Max20860.eStatusMfrSpecific>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusMfrSpecific3Max20860.eStatusMfrSpecific)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecific3Max20860 word2 = StatusMfrSpecific3Max20860.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecific3Max20860.eStatusMfrSpecific>(propEnum);
				}
			}
			else if ((propertyType == typeof(DpllFlagsMax20860.eDpllFlags)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					DpllFlagsMax20860 word2 = DpllFlagsMax20860.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<DpllFlagsMax20860.eDpllFlags>(propEnum);
				}
			}
			else if ((propertyType == typeof(Max16550StatusMfrSpecific.eStatusFlags)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					Max16550StatusMfrSpecific word2 = Max16550StatusMfrSpecific.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<Max16550StatusMfrSpecific.eStatusFlags>(propEnum);
				}
			}
			else if ((propertyType == typeof(Max165XXHystStatus.eStatusFlags)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					Max165XXHystStatus word2 = Max165XXHystStatus.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<Max165XXHystStatus.eStatusFlags>(propEnum);
				}
			}
			else if ((propertyType == typeof(Max16545StatusMfrSpecific.eStatusFlags)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					Max16545StatusMfrSpecific word2 = Max16545StatusMfrSpecific.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<Max16545StatusMfrSpecific.eStatusFlags>(propEnum);
				}
			}
			else if ((propertyType == typeof(Max17616StatusMfrSpecific.eStatusFlags)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					Max17616StatusMfrSpecific word2 = Max17616StatusMfrSpecific.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<Max17616StatusMfrSpecific.eStatusFlags>(propEnum);
				}
			}
			else if ((propertyType == typeof(Max17616StatusOther.eStatusFlags)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					Max17616StatusOther word2 = Max17616StatusOther.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).RawUShortVal);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<Max17616StatusOther.eStatusFlags>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusTemperature.eStatusTemperature)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					StatusTemperature word2 = StatusTemperature.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusTemperature.eStatusTemperature>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusInput.eStatusInput)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					StatusInput word2 = StatusInput.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusInput.eStatusInput>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusInput7880.eStatusInput)))
			{
				// Unlike the generic STATUS_INPUT branch before it, the 7880 input status branch
				// has no IsStatus check.
				if (propEnum.Property == prop)
				{
					StatusInput7880 word2 = StatusInput7880.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusInput7880.eStatusInput>(propEnum);
				}
			}
			else if (propertyType == typeof(MfrFaultLogStatusObderen.eMfrFaultLogStatusObderen))
			{
				if (propEnum.Property == prop)
				{
					MfrFaultLogStatusObderen word2 = MfrFaultLogStatusObderen.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<MfrFaultLogStatusObderen.eMfrFaultLogStatusObderen>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusIOut.eStatusIOut)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					StatusIOut word2 = StatusIOut.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusIOut.eStatusIOut>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusCml.eStatusCml)) && regFvp.IsStatus)
			{
				if (propEnum.Property == prop)
				{
					StatusCml word2 = StatusCml.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					// STATUS_CML has no warning state: mSetForeColorGoodBad is passed true when no
					// fault bit is set.
					mSetForeColorGoodBad(propEnum, (!word2.AnyFaults));
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusCml.eStatusCml>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusMfrSpecificObderen2978.eStatusMfrSpecific)))
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecificObderen2978 word2 = StatusMfrSpecificObderen2978.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecificObderen2978.eStatusMfrSpecific>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusMfrSpecificLtp8800.eStatusMfrSpecific)))
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecificLtp8800 word2 = StatusMfrSpecificLtp8800.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecificLtp8800.eStatusMfrSpecific>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusMfrUnknownLtp8800.eStatusUnknown)))
			{
				if (propEnum.Property == prop)
				{
					StatusMfrUnknownLtp8800 word2 = StatusMfrUnknownLtp8800.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrUnknownLtp8800.eStatusUnknown>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusMfrSpecificObderen2974.eStatusMfrSpecific)))
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecificObderen2974 word2 = StatusMfrSpecificObderen2974.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecificObderen2974.eStatusMfrSpecific>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusMfrSpecificLt7182S.eStatusMfrSpecific)))
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecificLt7182S word2 = StatusMfrSpecificLt7182S.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecificLt7182S.eStatusMfrSpecific>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusMfrSpecificFenvanix.eStatusMfrSpecificFenvanix)))
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecificFenvanix word2 = StatusMfrSpecificFenvanix.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecificFenvanix.eStatusMfrSpecificFenvanix>(propEnum);
				}
			}
			else if ((propertyType == typeof(StatusMfrSpecificFenvanix_Rev2_0.eStatusMfrSpecificFenvanix_Rev2_0)))
			{
				if (propEnum.Property == prop)
				{
					StatusMfrSpecificFenvanix_Rev2_0 word2 = StatusMfrSpecificFenvanix_Rev2_0.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<StatusMfrSpecificFenvanix_Rev2_0.eStatusMfrSpecificFenvanix_Rev2_0>(propEnum);
				}
			}
			else if ((propertyType == typeof(MfrPadsFenvanix.eMfrPadsFenvanix)))
			{
				if (propEnum.Property == prop)
				{
					MfrPadsFenvanix word2 = MfrPadsFenvanix.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<MfrPadsFenvanix.eMfrPadsFenvanix>(propEnum);
				}
			}
			else if ((propertyType == typeof(MfrPadsObderen3883.eMfrPadsObderen3883)))
			{
				if (propEnum.Property == prop)
				{
					MfrPadsObderen3883 word2 = MfrPadsObderen3883.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<MfrPadsObderen3883.eMfrPadsObderen3883>(propEnum);
				}
			}
			else if ((propertyType == typeof(MfrPadsObderen3882.eMfrPadsObderen3882)))
			{
				if (propEnum.Property == prop)
				{
					MfrPadsObderen3882 word2 = MfrPadsObderen3882.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<MfrPadsObderen3882.eMfrPadsObderen3882>(propEnum);
				}
			}
			else if ((propertyType == typeof(MfrPadsObderen3888.eMfrPadsObderen3888)))
			{
				if (propEnum.Property == prop)
				{
					MfrPadsObderen3888 word2 = MfrPadsObderen3888.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<MfrPadsObderen3888.eMfrPadsObderen3888>(propEnum);
				}
			}
			else if ((propertyType == typeof(MfrPadsFenvanix_Rev2_0.eMfrPadsFenvanix_Rev2_0)))
			{
				if (propEnum.Property == prop)
				{
					MfrPadsFenvanix_Rev2_0 word2 = MfrPadsFenvanix_Rev2_0.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<MfrPadsFenvanix_Rev2_0.eMfrPadsFenvanix_Rev2_0>(propEnum);
				}
			}
			else if ((propertyType == typeof(Obderen2978MfrStatusPads.eStatusPads)))
			{
				if (propEnum.Property == prop)
				{
					Obderen2978MfrStatusPads word2 = Obderen2978MfrStatusPads.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<Obderen2978MfrStatusPads.eStatusPads>(propEnum);
				}
			}
			else if ((propertyType == typeof(Obderen2974MfrStatusPads.eStatusPads)))
			{
				if (propEnum.Property == prop)
				{
					Obderen2974MfrStatusPads word2 = Obderen2974MfrStatusPads.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<Obderen2974MfrStatusPads.eStatusPads>(propEnum);
				}
			}
			else if ((propertyType == typeof(Obderen2972MfrStatusPads.eStatusPads)))
			{
				if (propEnum.Property == prop)
				{
					Obderen2972MfrStatusPads word2 = Obderen2972MfrStatusPads.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<Obderen2972MfrStatusPads.eStatusPads>(propEnum);
				}
			}
			else if ((propertyType == typeof(MfrPadsLt7182S.eMfrPads)))
			{
				if (propEnum.Property == prop)
				{
					MfrPadsLt7182S word2 = MfrPadsLt7182S.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).WordValue.EntireWord);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<MfrPadsLt7182S.eMfrPads>(propEnum);
				}
			}
			else if ((propertyType == typeof(MfrPinConfigStatusLt718x.eMfrPinConfigStatus)))
			{
				if (propEnum.Property == prop)
				{
					MfrPinConfigStatusLt718x word2 = MfrPinConfigStatusLt718x.Create((((IConvertToPmbusDataValue)aPropValueChkNull).DV).ByteValue);
					mSetForeColorGoodBadWarn(propEnum, word2.AnyFaults, word2.AnyWarns);
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<MfrPinConfigStatusLt718x.eMfrPinConfigStatus>(propEnum);
				}
			}
			else if ((propertyType == typeof(MfrPadsObderen2936.eMfrPadsObderen2936)))
			{
				if (propEnum.Property == prop)
				{
                    // For the 2936 pads register only the chip model status color is set; the
                    // row's fore color stays as it is.
                    SetChipModelStatusColor(prop, propEnum, regFvp);
				}
				else
				{
					mSetBitBoolColorDefColor<MfrPadsObderen2936.eMfrPadsObderen2936>(propEnum);
				}
			}

			// From here the general rules run last: a register that is not editable disables the
			// row, whatever any rule above enabled.
			if ((regFvp != null) && (!regFvp.IsEditable))
			{
				EnableProperty(propEnum, false);
			}
			// Field rows also obey the register's per-field rules: a field that is not visible is
			// hidden, and a visible field that is not editable is disabled.
			if ((regFvp != null) && (prop != null) && (propEnum.Property != prop))
			{
				if (!regFvp.IsFieldVisible(propEnum.Property.Name))
				{
					ShowProperty(propEnum, false);
				}
				else if (!regFvp.IsFieldEditable(propEnum.Property.Name))
				{
					EnableProperty(propEnum, false);
				}
			}
			// This sets the icon of writable register rows and replaces icons set earlier. It is 1
			// when the register has changed. Otherwise it is 0 for global commands and -1 for
			// other commands on paged chips, and 0 on chips without pages.
			if ((regFvp != null) && (!regFvp.IsReadOnly) && (prop == propEnum.Property))
			{
				if (regFvp.Changed)
				{
					if (!regFvp.IsReadOnly)
					{
						propEnum.Property.ImageIndex = 1;
					}
				}
				else if (regFvp.WorkingModes.GetChipInfo.SupportsPage)
				{
					propEnum.Property.ImageIndex = regFvp.PmbusCommand.Global ? 0 : -1;
				}
				else
				{
					propEnum.Property.ImageIndex = 0;
				}
			}
			// Non-status register rows are disabled when they are not editable, already disabled,
			// or in the deprecated category. The already-disabled test keeps a row that an earlier
			// rule disabled in that state.
			if ((regFvp != null) && (!regFvp.IsStatus) && (prop != null) && (prop == propEnum.Property) && (propEnum.Property.Value != null) && propEnum.Property.Value.UnderlyingType.IsSubclassOf(typeof(RegisterModelBase)))
			{
				if (!regFvp.IsEditable || !propEnum.Property.Enabled || (regFvp.Category == ResourceStringManager.GetString("CAT_DEPRECATED")))
				{
					EnableProperty(propEnum, false);
				}
			}
			if ((regFvp != null) && ChipInfo.MfrIsADM127x(regFvp.WorkingModes.MfrType) && (prop != null) && (prop == propEnum.Property))
			{
				if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Adm127XTempRegModel))
				{
					// The chained assignment gives ReadOnlyForeColor, DisabledForeColor and
					// ForeColor the same color: black when the ADM127x helper reports the
					// temperature input enabled for this page, gray otherwise. The voltage
					// registers below do the same for names containing VIN_ or VOUT_.
					Color theColor = propEnum.Property.ReadOnlyForeColor = propEnum.Property.DisabledForeColor = Adm127Xhelpers.TEMP_Enabled(regFvp.WorkingModes) ? Color.Black : Color.Gray;
					propEnum.Property.ForeColor = theColor;
				}
				else if (propEnum.Property.Value.PropertyDescriptor.PropertyType == typeof(Adm127XVoltageRegModel))
				{
					if (propEnum.Property.Name.Contains(@"VIN_"))
					{
						Color theColor = propEnum.Property.ReadOnlyForeColor = propEnum.Property.DisabledForeColor = Adm127Xhelpers.VIN_Enabled(regFvp.WorkingModes) ? Color.Black : Color.Gray;
						propEnum.Property.ForeColor = theColor;
					}
					else if (propEnum.Property.Name.Contains(@"VOUT_"))
					{
                        Color theColor = propEnum.Property.ReadOnlyForeColor = propEnum.Property.DisabledForeColor = Adm127Xhelpers.VOUT_Enabled(regFvp.WorkingModes) ? Color.Black : Color.Gray;
						propEnum.Property.ForeColor = theColor;
					}
				}
			}
			// Checklist mode shows each register's review state. A complete register gets gray
			// text unless multiselected, and icon 5 when every FieldValuePair in the system is
			// complete, or 4 when any is not; an empty list counts as complete. An incomplete
			// register gets a light yellow background unless multiselected.
			bool isInChecklistMode = ObjectFactory.GetInstance<IApplicationController>().InChecklistMode;
			if (isInChecklistMode && (regFvp != null))
			{
				if (regFvp.ReviewState == FieldValuePair.eReviewState.Complete)
				{
					if (!isMultiselect && (propEnum.Property.ForeColor != Color.Gray))
					{
						propEnum.Property.ForeColor = Color.Gray;
                    }
					List<FieldValuePair> allFVPsInSystem = ObjectFactory.GetInstance<IApplicationController>().GetAllFVPsInSystem(regFvp);
					bool systemComplete = true;
					foreach (FieldValuePair fvpSys in allFVPsInSystem)
					{
						if (fvpSys.ReviewState != FieldValuePair.eReviewState.Complete)
						{
							systemComplete = false;
							break;
						}
                    }
					propEnum.Property.ImageIndex = (systemComplete ? 5 : 4);
				}
				else if (!isMultiselect && (propEnum.Property.BackColor != Color.LightYellow))
				{
					propEnum.Property.BackColor = Color.LightYellow;
				}
			}
		}
	}
}
