/*
 * Decides which PMBus register properties appear as bit-flag groups, and replaces a newly created
 * grid property with one backed by wrapper objects. A name list built on first use answers
 * mPropIsBitFlags. ReplaceFaultResponseProperty takes the created property's event args and
 * collects the property bag behind each target instance (GetTargetBags). It builds one wrapper per
 * bag by reflection (GetNewTargetObjects), inserts a new property bound to the first wrapper, and
 * attaches the remaining wrappers to that property and its children. It then deletes the original.
 * The shared mReplacingProperty flag makes a nested call return null while a replacement is in
 * progress.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    public partial class CltLowLevelPropertyGrid : PropertyGrid
    {
        #region mMethods related to Property Grids

        #region Bit Flags Stuff

        /// <summary>
        /// Fills _bitFlagsPropNames with command names only while the field is null, so the list is
        /// built once and later calls return at once. To make another register render as bit flags,
        /// its command Name must be added here, because mPropIsBitFlags matches on these strings
        /// alone.
        /// </summary>
        private void createBitFlagsLookup()
        {
            // The null test is the only guard, so the list is never rebuilt or cleared once
            // created.
            if (_bitFlagsPropNames == null)
            {
                _bitFlagsPropNames = new List<string>();
                _bitFlagsPropNames.Add(CltPmbusCommand.ON_OFF_CONFIG.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2972.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3883.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3886.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG_ALL_LT717X.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN3882.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2978.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2974.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PAGE_FF_MASK_OBDEREN2972.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_VINEN_OV_FAULT_RESPONSE_OBDEREN2978.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_VINEN_UV_FAULT_RESPONSE_OBDEREN2978.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG2_OBDEREN2974.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG3_OBDEREN2974.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG2_OBDEREN2972.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CONFIG3_OBDEREN2972.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2974.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2974.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2972.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2972.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_FAULT_RESPONSE_OBDEREN7131.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2974.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2972.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PADS_OBDEREN2978.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PADS_OBDEREN2974.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PADS_OBDEREN2972.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PADS_LT717X.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PADS_LT7182S.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PIN_CONFIG_STATUS_LT717X.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PIN_CONFIG_STATUS_LT7182S.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_BYTE.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_COMMON.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_CML.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_INPUT.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_INPUT_PAGED.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_INPUT_7880_PAGED.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_IOUT.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2978.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LTP88XX.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT717X.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT7182S.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_STATUS_2_OBDEREN297X.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_STATUS_UNKNOWN_LTP88XX.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN2974.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LTCUBER.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_FAULT_LOG_STATUS_OBDEREN.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_FENVANIXMPW.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PADS_FENVANIX.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PADS_OBDEREN3882.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PADS_OBDEREN3886.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PADS_OBDEREN3888.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PADS_OBDEREN3883.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_TEMP_PAGED.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_VOUT.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_WORD.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN388X.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3886_1.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_CHAN_CONFIG_OBDEREN3888.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_SYNC_CONFIG_LT71XX.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_ADC_CONTROL_LT7182S.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_GPIO_PROPAGATE_OBDEREN7880.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_GPIO_FEN_FENVANIXMPW.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_WORD_OBDEREN2933.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.FAULT_OBDEREN2970.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.FAULT_LTM4708.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.BACKUP_WORD_OBDEREN2933.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.HISTORY_WORD_OBDEREN2933.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.PADS_OBDEREN2936.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.ADC_MON_OBDEREN2970.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.ADC_MON_LTM4708.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_BYTE.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_WORD.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_CML.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_INPUT.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_INPUT_PAGED.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_IOUT.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_OBDEREN388X.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LTP88XX.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT717X.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT7182S.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_TEMP.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_TEMP_GLOBAL.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_VOUT.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_OBDEREN4281__SLASH__2.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.SYSTEM_STATUS_OBDEREN4283__SLASH__4.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.FAULT_LOG_OBDEREN4281__SLASH__2.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.ADC_ALERT_LOG_OBDEREN4281__SLASH__2.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_PADS_LIVE_STATUS.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_COMMON_OBDEREN4286__SLASH__7.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_COMMON_DRAVELIO.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_DRAVELIO.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_OTHER_DRAVELIO.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_STATUS_ALL_DRAVELIO.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_STATUS_DIAG_DRAVELIO.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_DRAVELIO.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_OTHER_DRAVELIO.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_MFR_STATUS_ALL_DRAVELIO.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_MFR_STATUS_DIAG_DRAVELIO.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_REGMODEL.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_HYSTERESIS_STATUS_LT4201.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_SYSTEM_STATUS_LT4201.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_COMMON_REGMODEL.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_LT3074.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MASK_STATUS_MFR_SPECIFIC_LT3074.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_MAX20860.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_2_MAX20860.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_MFR_SPECIFIC_3_MAX20860.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.DPLL_FLAGS_MAX20860.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.MFR_SPEC_HYST_STAT_MAX165XX.Name);
                _bitFlagsPropNames.Add(CltPmbusCommand.STATUS_OTHER_REGMODEL.Name);
            }
        }

        /// <summary>
        /// Returns true when regPropName equals one of the stored command names.
        /// List&lt;string&gt;.Contains uses default string equality, which is exact and
        /// case-sensitive, so a name differing only in case gives false. The lookup is a linear
        /// scan of the list.
        /// </summary>
        private Boolean mPropIsBitFlags(
            String regPropName)
        {
            // Called first so the list exists before Contains reads it, whichever caller reaches
            // this class first.
            createBitFlagsLookup();
            return _bitFlagsPropNames.Contains(regPropName);
        }

        /// <summary>
        /// Compares the name that mGetPropName gives for the parent's property with the command's
        /// Name, using exact ordinal string equality.
        /// </summary>
        private Boolean mPropNameEquals(
            PropertyEnumerator parent,
            CltPmbusCommand cmd)
        {
            return mGetPropName(parent.Property) == cmd.Name;
        }

        /// <summary>
        /// Has three outcomes. It returns null if a replacement is already running, and returns
        /// e.PropertyEnum unchanged if the property already points at a wrapper. Otherwise it
        /// returns the enumerator of the inserted replacement. WrapperType must derive from
        /// PmbusDataValueWrapperBase and expose the member named by wrappedPropertyName. It must
        /// also have a constructor taking PmBusDataValue or FieldValuePair, because the helpers
        /// below rely on all three.
        /// </summary>
        private PropertyEnumerator ReplaceFaultResponseProperty<WrapperType>(
            PropertyCreatedEventArgs e,
            string wrappedPropertyName) where
            WrapperType : class
        {
            // Reentry guard: while the flag is set, any nested call ends here with null and leaves
            // the grid untouched.
            if (mReplacingProperty) { return null; }
            mReplacingProperty = true;
            Property valProp = e.PropertyEnum.Property;

            // Only the first target instance is checked. If it is already a wrapper, this property
            // was replaced before, so the flag is cleared and the same enumerator is returned.
            if ((valProp.Value.TargetInstances.Length > 0) && (valProp.Value.TargetInstances[0] is PmbusDataValueWrapperBase))
            {
                mReplacingProperty = false;
                return e.PropertyEnum;
            }

            // Bags come back in target-instance order, so the wrapper list built from them lines
            // up one-for-one with the original selection.
            List<PropertyBag> listPropertyBag = GetTargetBags(e);
            List<object> TheTargetObjects = GetNewTargetObjects<WrapperType>(e, listPropertyBag);
            // Carries the original descriptor's attributes over so the replacement keeps the same
            // metadata.
            Attribute[] attributes = GetPropertyAttributes(e);
            string category = string.Empty, description = string.Empty;
            // Scans the attributes once. When several DescriptionAttribute entries exist, the last
            // one wins. When none exists, description stays the empty string.
            foreach (Attribute attribute in attributes)
                if (attribute is DescriptionAttribute)
                    description = (attribute as DescriptionAttribute).Description;
                else if (attribute is CategoryAttribute)
                    category = (attribute as CategoryAttribute).Category;

            // The new property reuses the original Id and Name and is bound to the first wrapper's
            // wrappedPropertyName member. At least one target bag is required: with an empty list,
            // TheTargetObjects[0] throws before anything is inserted.
            PropertyEnumerator parent = InsertProperty(e.PropertyEnum, valProp.Id, valProp.Name, TheTargetObjects[0], wrappedPropertyName, description, attributes);
            // DisplayName is copied separately so the on-screen label stays the same as the
            // property being replaced.
            parent.Property.DisplayName = valProp.DisplayName;
            // The first wrapper was already bound by InsertProperty, so the loop skips it. For
            // example, three selected chips give one insert plus two calls that add the second and
            // third wrappers as extra targets.
            bool firstInstance = true;
            foreach (object obj in TheTargetObjects)
            {
                if (!firstInstance)
                {
                    AddNewTargetInstanceToPropertyAndChildren<WrapperType>(wrappedPropertyName, parent, obj);
                }
                firstInstance = false;
            }

            // The original is deleted only after the replacement exists, because InsertProperty
            // was given e.PropertyEnum as its reference point.
            DeleteProperty(e.PropertyEnum);

            // The flag is cleared only on this path and the early return above. If an exception
            // escapes in between, it stays set and every later call returns null.
            mReplacingProperty = false;
            return parent;
        }

        /// <summary>
        /// Adds obj as another target instance of pEnum. It then reads the wrapped member's value
        /// from obj by reflection and adds that value as a target of each child, under the child's
        /// own property name. A multi-selection then edits every wrapper's inner value together.
        /// obj must be an OuterType, or the cast throws InvalidCastException. The member must
        /// exist, or GetProperty returns null and the GetValue call throws.
        /// </summary>
        private void AddNewTargetInstanceToPropertyAndChildren<OuterType>(
            string wrappedPropertyName,
            PropertyEnumerator pEnum,
            object obj)
        {
            AddTargetInstance(pEnum, obj, wrappedPropertyName);
            OuterType propWrapper = (OuterType)obj;
            // Reflection is needed because OuterType has no constraint exposing the wrapped
            // member. The lookup is public-instance by exact name.
            object objProp = (propWrapper).GetType().GetProperty(wrappedPropertyName).GetValue(propWrapper, null);
            PropertyEnumerator children = pEnum.Children;
            // Walks the child enumerator until it reaches RightBound. If there are no children,
            // the loop body never runs.
            while (children != children.RightBound)
            {
                // Every child's value is expected to be a PropertyValueIndirect. Any other value
                // type makes this cast throw.
                PropertyValueIndirect pvi = (PropertyValueIndirect)children.Property.Value;
                pvi.AddTargetInstance(objProp, children.Property.Name);
                children.MoveNext();
            }
        }

        /// <summary>
        /// Builds one wrapper per bag, in bag order, so item i corresponds to target instance i.
        /// Each wrapper gets the FieldValuePair stored in its bag under the register property's
        /// full name.
        /// </summary>
        private List<object> GetNewTargetObjects<WrapperType>(
            PropertyCreatedEventArgs e,
            List<PropertyBag> targetBags) where
            WrapperType : class
        {
            List<object> TheObjectsToReturn = new List<object>();
            foreach (PropertyBag propertyBag in targetBags)
            {
                // The register property and its full name depend only on e, so every iteration
                // yields the same key. The bags differ, and so do the values found under that key.
                Property regProp = mGetRegisterProperty(e.PropertyEnum);
                String regPropName = mGetPropFullName(regProp);
                FieldValuePair fvPair = propertyBag.GetFieldValue(regPropName);
                // The constructor taking the current PmBusDataValue is tried first.
                object[] constructorParamsObjects = new object[] { fvPair.CurrentValue };
                Type[] constructorParams = new Type[] { typeof(PmBusDataValue) };
                System.Reflection.ConstructorInfo ctor = typeof(WrapperType).GetConstructor(constructorParams);
                // Fallback: if WrapperType has no PmBusDataValue constructor, a constructor taking
                // the whole FieldValuePair is tried. If neither exists, ctor stays null and Invoke
                // below throws.
                if (ctor == null)
                {
                    constructorParamsObjects = new object[] { fvPair };
                    constructorParams = new Type[] { typeof(FieldValuePair) };
                    ctor = typeof(WrapperType).GetConstructor(constructorParams);
                }
                object newObject = ctor.Invoke(constructorParamsObjects);
                // The as-cast yields null for a type that does not derive from
                // PmbusDataValueWrapperBase. SetFieldValuePair would then throw, so that base type
                // is required.
                PmbusDataValueWrapperBase newDataWrapper = newObject as PmbusDataValueWrapperBase;
                // The pair is set even when the constructor already received it. This way every
                // wrapper holds its bag's FieldValuePair whichever constructor ran.
                newDataWrapper.SetFieldValuePair(fvPair);
                TheObjectsToReturn.Add(newObject);
            }
            return TheObjectsToReturn;
        }

        /// <summary>
        /// Copies the property descriptor's attribute collection into an array sized to its Count.
        /// GetTypeDescriptorContext is called twice, once for the size and once for the copy. Both
        /// calls are assumed to return the same descriptor, or CopyTo could overrun or leave null
        /// slots.
        /// </summary>
        private Attribute[] GetPropertyAttributes(
            PropertyCreatedEventArgs e)
        {
            Property valProp = e.PropertyEnum.Property;
            Attribute[] attributes = null;
            attributes = new Attribute[valProp.Value.GetTypeDescriptorContext(e.PropertyEnum).PropertyDescriptor.Attributes.Count];

            valProp.Value.GetTypeDescriptorContext(e.PropertyEnum).PropertyDescriptor.Attributes.CopyTo(attributes, 0);
            return attributes;
        }

        /// <summary>
        /// Converts each target instance of the created property into the PropertyBag that holds
        /// its register values. A PropertyBag is taken as is, and a ChipModel contributes its chip
        /// bag. Order is preserved so later index-based pairing holds.
        /// </summary>
        private List<PropertyBag> GetTargetBags(
            PropertyCreatedEventArgs e)
        {
            List<PropertyBag> targetBags = new List<PropertyBag>();
            object[] instances = e.PropertyEnum.Property.Value.TargetInstances;
            foreach (object instance in instances)
            {
                // Any instance that is neither type lands in the else branch and stops the
                // replacement with an exception naming its type. A null instance fails both
                // is-tests, and its GetType call then throws NullReferenceException.
                if (instance is PropertyBag)
                {
                    targetBags.Add(instance as PropertyBag);
                }
                else if (instance is ChipModel)
                {
                    // The value from ChipModel's GetChipBag is cast to PropertyBag, so it must be
                    // one or this line throws InvalidCastException.
                    targetBags.Add((PropertyBag)((instance as ChipModel)).GetChipBag);
                }
                else throw new Exception("Unexpected object type: " + instance.GetType().Name);
            }
            // The list holds one entry per target instance, so an empty instance array gives an
            // empty list.
            return targetBags;
        }

        #endregion BitFlags Stuff

        #endregion //mMethods related to Property Grids
    }
}
