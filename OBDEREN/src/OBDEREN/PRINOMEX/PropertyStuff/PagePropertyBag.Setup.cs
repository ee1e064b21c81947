/*
 * Builds the property grid's list of PropertySpecs from the page's field-value pairs, and adds the
 * lookups and write helpers that work on the same pairs. mSetupBag first caches certain field
 * values (VOUT mode, MFR config, PWM mode, IOUT scale and VOUT command), choosing the command
 * names from the chip type. It then walks every field-value pair to build one spec each, merging
 * attributes from the pair, the project config, the chip model and command-specific rules.
 * createLookup indexes the finished Properties by name, and buildCommandValueLookup indexes the
 * pairs by command code. The remaining helpers split hardware writes by the Global flag, search
 * register values, and decide where VOUT_SCALE_LOOP goes in a write sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using VisualHint.SmartPropertyGrid;

using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols;
using Linear.Common;
using Linear.Common.Interfaces;

using static OBDEREN.PRINOMEX.Domain.ProjectConfigState;
using Linear.Common.ProjectConfig.V3;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Adapts  a DevicePage to the actions of a PropertyGrid
    /// </summary>
    public partial class PagePropertyBag : PropertyBag, FieldValuePair.IWorkingModes, IVoutExponent, IChipInfo, ICommandPlusCapability, FieldValuePair.IIOutInfo
    {
        /// <summary>
        /// Runs in two phases. The first caches the special field values that later code reads. The
        /// second turns each non-momentary pair into a PropertySpec. The LT8665S checks in the loop
        /// read _voutModeValue.CurrentValue, so the first phase has to have assigned it. chipModel
        /// is optional; when it is null, no model-specific attribute overrides are applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void mSetupBag(ChipModel chipModel = null)
        {
            // Only standard PMBus devices go through the MFR config and PWM mode selection below.
            // Any other device can only pick up the LT8665S VOUT_MODE.
            if (_chipInfo.IsStandardPmbusDevice)
            {
                // VOUT_MODE is guarded by HasFieldValue. Most lookups below index mFieldValues
                // directly, so they rely on that command's field being present for the matched
                // chip type.
                if (HasFieldValue(CltPmbusCommand.VOUT_MODE.Name))
                {
                    _voutModeValue = mFieldValues[CltPmbusCommand.VOUT_MODE.Name];
                }

                if (_chipInfo.Is2978Equivalent)
                {
                    _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Name];
                }
                // This chain is a separate if from the 2978 check above, so a chip that matches
                // both ends with the value from this chain. At most one branch of the chain runs.
                if (_chipInfo.MfrType == eMfrType.Obderen2977
                    || _chipInfo.MfrType == eMfrType.Ltm2987
                    || _chipInfo.MfrType == eMfrType.Obderen2980
                    || _chipInfo.MfrType == eMfrType.Obderen2980_24
                    || _chipInfo.MfrType == eMfrType.Obderen2979)
                {
                    _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_CONFIG_OBDEREN2977.Name];
                }
                else if (_chipInfo.MfrType == eMfrType.Obderen2974
                    || _chipInfo.MfrType == eMfrType.Obderen2975
                    || _chipInfo.MfrType == eMfrType.Ltm4673)
                {
                    _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_CONFIG_OBDEREN2974.Name];
                }
                else if (_chipInfo.IsDerivedFrom2972)
                {
                    _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_CONFIG_OBDEREN2972.Name];
                }
                else if (_chipInfo.MfrType == eMfrType.Obderen7841)
                {
                    _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_CONFIG_OBDEREN7841.Name];
                }

                // For 388x devices, the IOUT scale field is found through a name supplied by the
                // chip info. The chain that follows picks the PWM config and PWM mode pair for the
                // exact type, and the final else falls back to the 3883 fields.
                if (_chipInfo.Is388xDevice)
                {
                    _ioutScaleValue = mFieldValues[_chipInfo.IoutScaleCommandName];

                    if (_chipInfo.MfrType == eMfrType.Fenvanix)
                    {
                        _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name];
                        _mfrPwmModeValueFenvanix = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_FENVANIX.Name];
                    }
                    else if (_chipInfo.MfrType == eMfrType.Obderen3886
                        || _chipInfo.MfrType == eMfrType.Obderen3886_1
                        || _chipInfo.MfrType == eMfrType.Ltm4766
                        )
                    {
                        _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886.Name];
                        _mfrPwmModeValueObderen3886 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_OBDEREN3886.Name];
                    }
                    else if (_chipInfo.IsLT717x)
                    {
                        _mfrPwmModeValueLt717x = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_LT717X.Name];
                    }
                    else if (_chipInfo.IsLT718x)
                    {
                        _mfrPwmModeValueObderen7182 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_LT7182S.Name];
                    }
                    else if (_chipInfo.IsDerivedFrom3888)
                    {
                        _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888.Name];
                        _mfrPwmModeValueObderen3888 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name];
                    }
                    else if (_chipInfo.MfrType == eMfrType.Obderen3889 || _chipInfo.MfrType == eMfrType.Ltm4706)
                    {
                        _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886.Name];
                        _mfrPwmModeValueObderen3889 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_OBDEREN3889.Name];
                    }
                    else if (_chipInfo.MfrType == eMfrType.Obderen7880)
                    {
                        _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3886.Name];
                        _mfrPwmModeValueObderen7880 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_OBDEREN7880.Name];
                    }
                    else if (_chipInfo.MfrType == eMfrType.Obderen3884
                           || _chipInfo.MfrType == eMfrType.Obderen7132)
                    {
                        _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3884.Name];
                        _mfrPwmModeValueObderen3884 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Name];
                    }
                    else if (_chipInfo.Is3884BasedModule)
                    {
                        _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3884.Name];
                        _mfrPwmModeValueObderen3884 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_OBDEREN3884.Name];

                        _mfrPwmModeValueObderen3884.Attributes.Add(new PropertyHideAttribute("Use 3888"));
                    }
                    else if(_chipInfo.MfrType == eMfrType.Obderen3887
                        || _chipInfo.MfrType == eMfrType.Ltm4675
                        || _chipInfo.MfrType == eMfrType.Ltm4686
                        || _chipInfo.MfrType == eMfrType.Ltm4686B
                        || _chipInfo.MfrType == eMfrType.Ltm4685
                        || _chipInfo.MfrType == eMfrType.Ltm4676A
                        || _chipInfo.MfrType == eMfrType.Ltm4677)
                    {
                        _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3887.Name];
                        _mfrPwmModeValueObderen3887 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_OBDEREN3887.Name];
                    }
                    else if (_chipInfo.MfrType == eMfrType.Obderen3882Pre || _chipInfo.MfrType == eMfrType.Obderen3882)
                    {
                        // Both 3882 groups look up the config by command code through
                        // GetFieldValue rather than by name from mFieldValues.
                        _mfrConfigValue = GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Command);
                        _mfrPwmModeValueObderen3882 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882.Name];
                    }
                    else if (_chipInfo.MfrType == eMfrType.Obderen3882_1
                        || _chipInfo.MfrType == eMfrType.Obderen3882_2
                        || _chipInfo.MfrType == eMfrType.Obderen7883)
                    {
                        _mfrConfigValue = GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Command);
                        _mfrPwmModeValueObderen3882_1 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_OBDEREN3882_1.Name];
                    }
                    else if (_chipInfo.MfrType == eMfrType.Ltm4676)
                    {
                        _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_PWM_CONFIG_FENVANIX.Name];
                        _mfrPwmModeValueLtm4676 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_LTM4676.Name];
                    }
                    else
                    {
                        _mfrConfigValue = mFieldValues[CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3883.Name];
                        _mfrPwmModeValueObderen3883 = mFieldValues[CltPmbusCommand.MFR_PWM_MODE_OBDEREN3883.Name];
                    }
                }

                // vout command has changed over time, so check for each variant
                if (HasFieldValue(CltPmbusCommand.VOUT_COMMAND.Name))
                {
                    _voutValue = mFieldValues[CltPmbusCommand.VOUT_COMMAND.Name];
                }
                else if (HasFieldValue(CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN3815.Name))
                {
                    _voutValue = mFieldValues[CltPmbusCommand.MFR_VOUT_COMMAND_OBDEREN3815.Name];
                }
            }
            else if (HasFieldValue(CltPmbusCommand.VOUT_MODE_LT8665S.Name))
            {
                _voutModeValue = mFieldValues[CltPmbusCommand.VOUT_MODE_LT8665S.Name];
            }

            // Every pair in mFieldValues is visited once. A momentary pair is skipped before any
            // spec is built for it.
            foreach (var fvp in mFieldValues.Values)
            {
                var regMod = fvp.RegModel;
                if (fvp.IsMomentary)
                {
                    continue;
                }

                //  set the unit type of the % of NVout and %Vout commands. This is done sepecifically because the interpretation of vout_mode at the time the value is displayed
                // can change depending on the device.
                if (fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_MARGIN_HIGH_LT8665S)
                    || fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_MARGIN_LOW_LT8665S)
                    || fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_OV_FAULT_LIMIT_LT8665S)
                    || fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_UV_FAULT_LIMIT_LT8665S)
                    )
                {
                    // Check vmode scale. 0 means otu is percent of vout. Anything else is percent of vout nominal.
                    if (_voutModeValue.CurrentValue.VoutModeLt8665SDataValue.VMODE_SCALE == VoutModeLt8665SDataValue.eVmodeScale.Absolute)
                    {
                        // The unit type is written both on the pair and on its command object,
                        // along with the percent-of-VOUT flag, so all three agree for the current
                        // VMODE_SCALE.
                        fvp.UnitType = eUnitType.PercentOfVout;
                        fvp.PmbusCommand.UnitType = eUnitType.PercentOfVout;
                        fvp.PmbusCommand.ShowValueAsPercentOfVout = true;
                    }
                    else
                    {
                        fvp.UnitType = eUnitType.PercentOfNominalVout;
                        fvp.PmbusCommand.UnitType = eUnitType.PercentOfNominalVout;
                        fvp.PmbusCommand.ShowValueAsPercentOfVout = false;
                    }
                }

                var convertType = fvp.PmbusCommand.UITypeConverter;
                // The spec is named after the field, and createLookup keys on that name. The type
                // is given as an assembly-qualified name string, and the category is the pair's
                // category at this moment.
                var propSpec = new PropertySpec(fvp.FieldInformation.Name, fvp.PmbusCommand.UIDataType.AssemblyQualifiedName, fvp.Category);
                propSpec.DisplayName = fvp.DisplayName;
                List<Attribute> lAttrList = new List<Attribute>();
               
                // Only this one field name gets a default value. All other specs are left without
                // one.
                if (fvp.FieldInformation.Name == "SoftStartTime[0]")
                {
                    propSpec.DefaultValue = 4.2;
                }
   
                // The pair's own attributes take precedence. The project config's master field
                // info is consulted only when the pair has none, and it adds nothing when no info
                // or no attributes are found.
                if (fvp.Attributes != null)
                {
                    lAttrList.AddRange(fvp.Attributes);
                }
                else
                {
                    // Get any custom attributes the device might have.
                    CustomFieldInfo info = ObjectFactory.GetInstance<IProjectConfigState>().GetMasterFieldInfo(fvp.FieldInformation.Name);
                    if (info != null && info.Attributes != null)
                    {
                        lAttrList.AddRange(info.Attributes); //use old pages attributes (which at one point would come from registers), the new way is to use FVP in GUI. but need to finish transitioning to new way.
                    }
                }

                // A converter type name is set only when the command defines a UI type converter.
                // Otherwise the grid resolves conversion from the data type.
                if (convertType != null)
                {
                    propSpec.ConverterTypeName = fvp.PmbusCommand.UITypeConverter.AssemblyQualifiedName;
                }
                if (fvp.IsReadOnly || fvp.IsMomentary)
                {
                    lAttrList.Add(ReadOnlyAttribute.Yes);
                }

                // Move the open loop adjustments of 3888 derived devices into the trim category.
                if (_chipInfo.IsDerivedFrom3888 && (fvp.Category != null && fvp.Category == "Open Loop Adjustments"))
                {
                    // The spec has already been created with the old category. The new name
                    // reaches the grid only through the SortedCategoryAttribute below, and only if
                    // Categories knows a sort order for it.
                    fvp.Category = "Open Loop Trim";
                }

                // Chip-model attributes override earlier ones of the same exact runtime type;
                // GetType equality means subclasses don't match. For example, a
                // PmBusUnitTypeAttribute from the model removes any PmBusUnitTypeAttribute already
                // in the list, is added in its place, and also sets fvp.UnitType.
                if (chipModel != null && fvp.RegModel != null)
                {
                    object[] attriAttrs = chipModel.GetCustomAttributesForProperty(fvp.RegModel.RegName);
                    if (attriAttrs.Length > 0)
                    {                        
                        foreach (var an in attriAttrs)
                        {
                            var currentAttrType = an.GetType();

                            // remove any same attributes from the list.
                            for (int i = lAttrList.Count - 1; i >= 0; i--)
                            {
                                if (lAttrList[i].GetType().Equals(currentAttrType))
                                {
                                    lAttrList.RemoveAt(i);
                                }
                            }
                            lAttrList.Add(an as Attribute);

                            if (an is PmBusUnitTypeAttribute)
                            {
                                fvp.UnitType = ((PmBusUnitTypeAttribute)an).UnitType;
                            }
                        }
                    }
                }

                // Replace any category attribute with a sorted category.
                if (fvp.Category != null && -1 != Categories.SortOrder(fvp.Category))
                {
                    // Removals are collected first and applied afterwards, because removing from a
                    // List while a foreach enumerates it throws InvalidOperationException.
                    List<Attribute> attrsToRemove = new List<Attribute>();

                    foreach (Attribute attr in lAttrList)
                    {
                        if (attr is CategoryAttribute)
                        {
                            attrsToRemove.Add(attr);
                        }
                    }

                    foreach (Attribute attrToRemove in attrsToRemove)
                    {
                        lAttrList.Remove(attrToRemove);
                    }

                    lAttrList.Add(new SortedCategoryAttribute(fvp.Category, Categories.SortOrder(fvp.Category)));
                }

                // Only one branch of this chain applies. A fault-response command is hidden when
                // FaultResponseDefinitions does not report it as deglitched for this chip type.
                // The listed other commands get extra attributes computed from the MfrType of the
                // pair's working modes.
                if (fvp.PmbusCommand.IsFaultResponse)
                {
                    if (!FaultResponseDefinitions.IsDeglitched(_chipInfo.MfrType, fvp.PmbusCommand))
                    {
                        lAttrList.Add(new PropertyHideAttribute("Property is not applicable"));
                    }
                }
                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_LT717X))
                {
                    lAttrList.AddRange(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPwmModeLt717xDataValue.AdditionalAttributes(fvp.WorkingModes.MfrType));
                }
                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CHAN_CONFIG_LT718X))
                {
                    lAttrList.AddRange(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltMfrChanConfigLt718xDataValue.AdditionalAttributes(fvp.WorkingModes.MfrType));
                }
                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_CHAN_CONFIG_LT717X))
                {
                    lAttrList.AddRange(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltMfrChanConfigLt717xDataValue.AdditionalAttributes(fvp.WorkingModes.MfrType));
                }
                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PIN_CONFIG_STATUS_LT717X))
                {
                    lAttrList.AddRange(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltMfrPinConfigStatusLt717x.AdditionalAttributes(fvp.WorkingModes.MfrType));
                }
                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X)
                   || fvp.PmbusCommand.Equals(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT717X))
                {
                    lAttrList.AddRange(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.StatusMfrSpecificLt717x.AdditionalAttributes(fvp.WorkingModes.MfrType));
                }
                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PADS_LT717X))
                {
                    lAttrList.AddRange(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltMfrPadsLt717x.AdditionalAttributes(fvp.WorkingModes.MfrType));
                }
                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_FAULT_PROPAGATE_LT71XXS))
                {
                    lAttrList.AddRange(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltMfrFaultPropagateLt71XXSDataValue.AdditionalAttributes(fvp.WorkingModes.MfrType));
                }
                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3888))
                {
                    lAttrList.AddRange(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltMfrPhaseObderen3888DataValue.AdditionalAttributes(fvp.WorkingModes.MfrType));
                }
                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888))
                {
                    lAttrList.AddRange(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPwmModeObderen3888DataValue.AdditionalAttributes(fvp.WorkingModes.MfrType));
                }
                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_DOUBLE_UPD_RATE))
                {
                    lAttrList.AddRange(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltMfrDoubleUpdRateDataValue.AdditionalAttributes(fvp.WorkingModes.MfrType));
                }
                else if (fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_MARGIN_HIGH_LT8665S)
                    || fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_MARGIN_LOW_LT8665S)
                    || fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_OV_FAULT_LIMIT_LT8665S)
                    || fvp.PmbusCommand.Equals(CltPmbusCommand.VOUT_UV_FAULT_LIMIT_LT8665S) 
                    )
                {
                    // Check vmode scale. 0 means otu is percent of vout. Anything else is percent of vout nominal.
                    if (_voutModeValue.CurrentValue.VoutModeLt8665SDataValue.VMODE_SCALE == VoutModeLt8665SDataValue.eVmodeScale.Absolute)
                    {
                        for (int i = lAttrList.Count - 1; i >= 0; i--)
                        {
                            if (lAttrList[i] is PmBusUnitTypeAttribute || lAttrList[i] is PropertyValidatorAttribute)
                            {
                                lAttrList.RemoveAt(i);
                            }
                        }

                        lAttrList.Add(new PmBusUnitTypeAttribute(eUnitType.PercentOfVout));
                    }
                }

                // The attribute array is fixed only after all merging and overrides are done, so
                // later steps in this method cannot change it.
                propSpec.Attributes = lAttrList.ToArray();
                // A hidden-status pair gets a spec built, but the spec is never added. Such pairs
                // therefore appear neither in the grid nor in the name lookup built from
                // Properties.
                if (!fvp.IsMomentary && !fvp.IsHiddenStatus)
                {
                    Properties.Add(propSpec);
                }
            }
        }

        /// <summary>
        /// Builds the name index only once, on the first call while it is null. Specs added to
        /// Properties after that are not indexed. Dictionary.Add throws ArgumentException if two
        /// specs share a name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void createLookup()
        {
            if (_propertySpecLookup == null)
            {
                _propertySpecLookup = new Dictionary<string, PropertySpec>();
                foreach (var p in Properties)
                {
                    _propertySpecLookup.Add(p.Name, p);
                }
            }
        }

        /// <summary>
        /// Rebuilds the command-code index from scratch on every call. When several pairs share a
        /// command code, only the first one in mFieldValues' enumeration order is kept, and later
        /// ones are skipped rather than throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void buildCommandValueLookup()
        {
            _commandIdLookup = new Dictionary<int, FieldValuePair>();
            foreach (var fvp in mFieldValues.Values)
            {
                if (!_commandIdLookup.ContainsKey(fvp.PmbusCommand.Command))
                {
                    _commandIdLookup.Add(fvp.PmbusCommand.Command, fvp);
                }
            }
        }

        /// <summary>
        /// writeIfGlobal and writeIfPaged split pairs by the command's Global flag. Running both
        /// over the same pairs writes each pair that should go to hardware exactly once, and the
        /// order of the two passes decides whether global or paged commands are written first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void writeIfGlobal(FieldValuePair fvp)
        {
            if (fvp.PmbusCommand.Global)
            {
                // Pairs that don't report ShouldWriteToHw are skipped, and nothing is written for
                // them.
                if (fvp.ShouldWriteToHw)
                {
                    _page.WriteFVP(fvp, true);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void writeIfPaged(FieldValuePair fvp)
        {
            if (!fvp.PmbusCommand.Global)
            {
                if (fvp.ShouldWriteToHw)
                {
                    _page.WriteFVP(fvp, true);
                }
            }
        }


        /// <summary>
        /// Linear search that returns the first entry whose CmdId equals cmdCode, or null when no
        /// entry matches or the array is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        RegValue getRegValue(RegValue[] regValues, ushort cmdCode)
        {
            for (int i = 0; i < regValues.Length; i++)
            {
                if (regValues[i].CmdId == cmdCode)
                {
                    return regValues[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Queues VOUT_SCALE_LOOP to be written first when its new value is higher than the device's, and last when it is lower.
        /// </summary>
        /// <param name="firstToWrite"></param>
        /// <param name="lastToWrite"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void mHandle3888_1ScaleLoopChange(List<string> firstToWrite, List<string> lastToWrite, bool waitVout)
        {
            // Compares the device's current VOUT_SCALE_LOOP, decoded as a 5/11 linear float, with
            // the pending field value. For example, with the device at 1.0, a new value of 1.5
            // goes to firstToWrite and 0.5 goes to lastToWrite. An exactly equal value is added to
            // neither list, so it is not queued.
            var scaleLoop = _page.ReadCommandValue(CltPmbusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1).LinearFloatValue5_11;
            var scaleLoopVal = GetFieldValue(CltPmbusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1.Name);

            if (scaleLoopVal.FloatVal != scaleLoop)
            {
                if (scaleLoopVal.FloatVal > scaleLoop)
                {
                    firstToWrite.Add(CltPmbusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1.Name);
                }
                else
                {
                    lastToWrite.Add(CltPmbusCommand.VOUT_SCALE_LOOP_OBDEREN3888_1.Name);
                }
            }
        }
    }

}
