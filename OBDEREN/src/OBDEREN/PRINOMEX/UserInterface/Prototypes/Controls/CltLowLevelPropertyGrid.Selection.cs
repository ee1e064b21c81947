/*
 * Handles selection, saved view state and status coloring for a grid of register values. Ctrl+A is
 * queued onto the application shell's UI thread. mySaveState and myRestoreState record and reapply
 * each row's expanded state, selection and display position under its property name in
 * _persistSettings. The selection helpers walk the grid with PropertyEnumerator, map rows up to
 * their register-level row through mGetRegisterPropEnum and mGetRegisterProperty, and collect the
 * results in _myMultiSelectList keyed by property Id. updateSelectionContext turns that list into
 * FieldValuePair objects for the application controller, while the fault-response and color
 * helpers read per-manufacturer definitions and the preference colors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Linear.Common;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Prototypes;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
	public partial class CltLowLevelPropertyGrid : VisualHint.SmartPropertyGrid.PropertyGrid
	{
		[MethodImpl( MethodImplOptions.NoInlining)]
		void _keyWatcher_CtrlAOccurred(object sender, System.EventArgs e)
		{
			// Runs only when the shell from the object factory is the concrete ApplicationShell;
			// otherwise the key event is dropped.
			if (Linear.Common.ObjectFactory.GetInstance<IApplicationShell>() is ApplicationShell MyApplicationShell)
			{
				VoidDelegate syn;
				syn = new VoidDelegate(_keyWatcher_CtrlA);
				// BeginInvoke queues _keyWatcher_CtrlA on the shell's UI thread without waiting
				// for it. It is skipped while the shell has no window handle or is not active,
				// because BeginInvoke needs a created handle.
				if (MyApplicationShell.IsHandleCreated && MyApplicationShell.IsActive())
				{
					MyApplicationShell.BeginInvoke(syn);
				}
			}

		}



		[MethodImpl( MethodImplOptions.NoInlining)]
		void mySaveState()
		{
			// The snapshot is rebuilt from scratch and keyed by property name, so when two rows
			// share a name, the one walked last wins.
			_persistSettings.Clear();
			PropertyEnumerator penum = FirstProperty;
			while (penum != penum.RightBound)
			{
				if (penum.Property != null)
				{
					if (penum.Property.Name != null)
					{
						string key = penum.Property.Name;
						PropSettings settings = new CltLowLevelPropertyGrid.PropSettings(penum.Property.Expanded, penum.Property.Selected, penum.Property.DisplayedAtPosition);
						_persistSettings[key] = settings;
					}
				}
				penum.MoveNext();
			}
		}



		[MethodImpl( MethodImplOptions.NoInlining)]
		void myRestoreState(bool restoreVisual)
		{
			// With restoreVisual false nothing is touched, and the saved settings stay available
			// for a later call.
			if (!restoreVisual)
			{
				return;
			}
			// BeginUpdate and EndUpdate bracket the loop so the grid is redrawn once instead of
			// once per restored row.
			Grid.BeginUpdate();
			PropertyEnumerator penum = FirstProperty;
			while (penum != penum.RightBound)
			{
				if (penum.Property != null)
				{
					if (penum.Property.Name != null)
					{
						string key = penum.Property.Name;
						// Rows whose name has no saved entry keep their current layout.
						if (_persistSettings.ContainsKey(key))
						{
							PropSettings settings = _persistSettings[key];
							penum.Property.DisplayedAtPosition = settings.DisplayAt;
							ExpandProperty(penum, settings.Expanded);
							if (penum.Property.Selected)
							{
								SelectProperty(penum);
							}
						}
					}
				}
				penum.MoveNext();
			}
			Grid.EndUpdate();
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void mTraceStackLine()
		{
			mTraceStackLine(String.Empty);
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void mTraceStackLine(string str)
		{
		}


		[MethodImpl( MethodImplOptions.NoInlining)]
		void clearLineNo()
		{
		}


		[MethodImpl( MethodImplOptions.NoInlining)]
		void setPropertyNormalFont(Property p)
		{
			// Builds a regular-style copy of the value font and assigns it only when it differs,
			// so repeated calls leave an already regular font alone.
			Font designatedFont = new Font(p.Value.Font, FontStyle.Regular);
			if (!p.Value.Font.Equals(designatedFont))
			{
				p.Value.Font = designatedFont;
			}
		}



		[MethodImpl( MethodImplOptions.NoInlining)]
		bool mHasDiscreteRetryCount(FieldValuePair fvp)
		{
			Linear.Common.Interfaces.eMfrType MfrType = this.chipInfo(fvp).MfrType;
			// True only when definitions exist for the chip's manufacturer type and for this
			// command name, and that definition holds exactly eight retry actions. A missing level
			// at any point gives false.
			return global::PRINOMEX.PropertyStuff.FaultResponseDefinitions.Defs.ContainsKey(MfrType) && global::PRINOMEX.PropertyStuff.FaultResponseDefinitions.Defs[MfrType].ContainsKey(fvp.PmbusCommand.Name) && global::PRINOMEX.PropertyStuff.FaultResponseDefinitions.Defs[MfrType][fvp.PmbusCommand.Name].RetryActions.Count == 8;
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		bool mHasDeglitch(FieldValuePair fvp)
		{
			bool ret = false;
			// The fallback name list is built on the first call and kept in the field for later
			// calls.
			if (this._deglitchableFaultResponseNames == null)
			{
				this._deglitchableFaultResponseNames = new List<string>();
				this._deglitchableFaultResponseNames.AddRange(new string[]
				{
					CltPmbusCommand.VOUT_OV_FAULT_RESPONSE.Name,
					CltPmbusCommand.VOUT_UV_FAULT_RESPONSE.Name,
					CltPmbusCommand.IOUT_OC_FAULT_RESPONSE.Name,
					CltPmbusCommand.IOUT_UC_FAULT_RESPONSE.Name,
					CltPmbusCommand.POUT_OP_FAULT_RESPONSE.Name
				});
			}
			Linear.Common.Interfaces.eMfrType MfrType = this.chipInfo(fvp).MfrType;
			// A definition for the manufacturer type and command decides the answer. Only when
			// none exists does the fixed name list apply, and it is matched against the field
			// information name, not the command name.
			if (global::PRINOMEX.PropertyStuff.FaultResponseDefinitions.Defs.ContainsKey(MfrType) && global::PRINOMEX.PropertyStuff.FaultResponseDefinitions.Defs[MfrType].ContainsKey(fvp.PmbusCommand.Name))
			{
				ret = global::PRINOMEX.PropertyStuff.FaultResponseDefinitions.Defs[MfrType][fvp.PmbusCommand.Name].IsDeglitched;
			}
			else
			{
				ret = this._deglitchableFaultResponseNames.Contains(fvp.FieldInformation.Name);
			}
			return ret;
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		bool mHasRetry(FieldValuePair fvp)
		{
			// Defaults to true, so a command without a definition counts as having retry.
			bool ret = true;
			Linear.Common.Interfaces.eMfrType MfrType = this.chipInfo(fvp).MfrType;
			if (global::PRINOMEX.PropertyStuff.FaultResponseDefinitions.Defs.ContainsKey(MfrType) && global::PRINOMEX.PropertyStuff.FaultResponseDefinitions.Defs[MfrType].ContainsKey(fvp.PmbusCommand.Name))
			{
				ret = global::PRINOMEX.PropertyStuff.FaultResponseDefinitions.Defs[MfrType][fvp.PmbusCommand.Name].HasRetry;
			}
			return ret;
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void mSetBitBoolColorDefColor<T>(PropertyEnumerator pEnum)
		{
			// The descriptor must implement IBoolColors; otherwise bc is null and the GetColor
			// call throws.
			IBoolColors bc = pEnum.Property.Value.PropertyDescriptor as IBoolColors;
			PmbusConstants.ColorDefs.eStatusColor sc = bc.GetColor(pEnum.Property.Value.TargetInstance);
			bool emphasis = sc == PmbusConstants.ColorDefs.eStatusColor.WarnColor || sc == PmbusConstants.ColorDefs.eStatusColor.BadColor;
			Color statusColor = PmbusConstants.ColorDefs.GetColor(sc);
			setStatusColor(pEnum, statusColor, emphasis);
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void setStatusColor(PropertyEnumerator propEnum, Color statusColor, bool emphasis)
		{
			// The disabled fore color is the comparison point, and all three colors (normal,
			// disabled and read-only) are set to the same status color. Calling again with an
			// unchanged color does nothing.
			if (propEnum.Property.DisabledForeColor != statusColor)
			{
				propEnum.Property.DisabledForeColor = statusColor;
				Property prop = propEnum.Property;
				propEnum.Property.ForeColor = statusColor;
				Color readOnlyForeColor;
				prop.ReadOnlyForeColor = readOnlyForeColor = statusColor;
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void mSetForeColorGoodBadWarn(PropertyEnumerator propEnum, bool anyFaults, bool anyWarns)
		{
			// Starts from the good color. Faults are checked before warnings, so a row with both
			// gets the fault color.
			Color statusColor = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryGoodForeColor;
			bool emphasis = false;
			if (!anyFaults && !anyWarns)
			{
				emphasis = true;
			}
			else if (anyFaults)
			{
				statusColor = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryFaultForeColor;
			}
			else if (anyWarns)
			{
				statusColor = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryWarnForeColor;
			}
			// emphasis is true only when there are neither faults nor warnings, so the flag passed
			// on is true whenever a fault or warning is present.
			setStatusColor(propEnum, statusColor, !emphasis);
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void mSetForeColorGoodBad(PropertyEnumerator propEnum, bool good)
		{
			Color statusColor = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryGoodForeColor;
			if (!good)
			{
				statusColor = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.TelemetryFaultForeColor;
			}
			setStatusColor(propEnum, statusColor, !good);
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		object[] getILimitDisplayValuePairs(FieldValuePair.IWorkingModes modes, bool specialILimit)
		{
			float[] aValues;
			// specialILimit picks which choice-list source is used. Both cast modes to IIOutInfo,
			// which throws InvalidCastException if modes does not implement it.
			if (!specialILimit)
			{
				aValues = FenvanixILimitInfo.GetILimitChoiceList((FieldValuePair.IIOutInfo)modes);
			}
			else
			{
				aValues = Obderen3884ILimitInfo.GetILimitChoiceList((FieldValuePair.IIOutInfo)modes);
			}
			// The result alternates value and label. For example, choices 1.5 and 2 give [1.5,
			// "1.50A", 2, "2.00A"], because the 'A' in the format is a literal suffix.
			List<object> vp = new List<object>();
			foreach (float rVal in aValues)
			{
				vp.Add(rVal);
				vp.Add(String.Format("{0:0.00A}", rVal));
			}
			return vp.ToArray();
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		bool propIsCategory(PropertyEnumerator pEnum)
		{
			return pEnum.Property != null && pEnum.Property is RootCategory;
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		Property getFirstRegPropertyInCategory(PropertyEnumerator categoryEnum)
		{
			PropertyEnumerator catPEnum;
			// Deep enumerators include nested rows. The loop advances before it tests, so the
			// category row passed in is never itself examined. If another category is reached
			// before any register row, the method throws; if the last property is reached first,
			// it returns null.
			catPEnum = categoryEnum.GetDeepEnumerator();
			PropertyEnumerator lastProp = LastProperty.GetDeepEnumerator();
			while (catPEnum != lastProp)
			{
				catPEnum.MoveNext();
				if (this.propIsCategory(catPEnum))
				{
					throw new System.Exception("WTF?");
				}
				Property ret;
				ret = mGetRegisterProperty(catPEnum);
				if (ret != null)
				{
					return ret;
				}
			}
			return null;
		}

		//get the last register property before the specified property.
		[MethodImpl( MethodImplOptions.NoInlining)]
		Property getLastRegPropertyBefore(PropertyEnumerator endPropEnum)
		{
			// Remembers the latest non-category row up to and including endPropEnum. If no
			// register maps from that row, the first register in the whole grid is returned
			// instead.
			PropertyEnumerator propLastEnum = FirstProperty;
			PropertyEnumerator propEnum = FirstProperty;
			PropertyEnumerator lastProp = FirstProperty.GetDeepEnumerator();
			while (propEnum != endPropEnum)
			{
				propEnum.MoveNext();
				if (!this.propIsCategory(propEnum))
				{
					propLastEnum = propEnum.GetDeepEnumerator();
				}
			}
			Property ret;
			ret = mGetRegisterProperty(propLastEnum);
			if (ret == null)
			{
				ret = getFirstRegProperty();
			}
			return ret;
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		Property getFirstRegProperty()
		{
			// Returns the first row that maps to a register. The row at LastProperty is never
			// examined, and if nothing matches before it, an exception is thrown.
			PropertyEnumerator propEnum = FirstProperty.GetDeepEnumerator();
			while (propEnum != LastProperty)
			{
				if (propEnum.Property != null)
				{
					Property ret = mGetRegisterProperty(propEnum);
					if (ret != null)
					{
						return ret;
					}
				}
				propEnum.MoveNext();
			}
			throw new System.Exception("WTF?");
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void appendSelectedRegProp(PropertyEnumerator p)
		{
			Property p2 = mGetRegisterProperty(p);
			if (p2 != null)
			{
				appendSelectedProp(p2);
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void appendSelectedProp(Property p)
		{
			if (p != null)
			{
				// Keying by Id ignores duplicates and keeps the first Property object added for
				// that Id.
				if (!_myMultiSelectList.ContainsKey(p.Id))
				{
					_myMultiSelectList.Add(p.Id, p);
				}
			}
		}

		//Append all of the child properties in the PropertyEnumerator to _myMultiSelectList.
		[MethodImpl( MethodImplOptions.NoInlining)]
		void selectCategory(PropertyEnumerator propEnum)
		{
			// Adds only direct children, as they are, without mapping them to register rows; null
			// children are skipped by appendSelectedProp.
			for (PropertyEnumerator cp = propEnum.Children; cp != cp.RightBound; cp.MoveNext())
			{
				appendSelectedProp(cp.Property);
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void selectAllBetween(Property property, Property property1)
		{
			selectAllBetween(property, property1, false);
		}
		[MethodImpl( MethodImplOptions.NoInlining)]
		void selectAllBetween(Property property, Property property1, bool selectLast)
		{
			// The list is cleared, and selection begins at whichever of the two properties appears
			// first, so the argument order does not matter. Example with rows A,B,C,D and
			// selectAllBetween(C,A): selection starts at A, the end becomes C, A and B are added,
			// and C is excluded unless selectLast is true. Passing the same property twice with
			// selectLast false selects nothing.
			PropertyEnumerator propEnum;
			propEnum = this.FirstProperty;
			bool selecting = false;
			Property matchingEndProp = null;
			_myMultiSelectList.Clear();
			while (propEnum != propEnum.RightBound)
			{
				if (!selecting)
				{
					if ((propEnum.Property == property) || (propEnum.Property == property1))
					{
						if (propEnum.Property == property)
						{
							matchingEndProp = property1;
						}
						else
						{
							matchingEndProp = property;
						}
						selecting = true;
					}
				}
				if (selecting && propEnum.Property == matchingEndProp && !selectLast)
				{
					selecting = false; // we want the first property but not the last one as part of the selected properties.
				}
				if (selecting)
				{
					this.appendSelectedRegProp(propEnum);
					if (propEnum.Property == matchingEndProp)
					{
						selecting = false;
					}
				}
				propEnum.MoveNext();

			}
			appendSelectedRegProp(propEnum);
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void mRippleToSelected(PropertyEnumerator property)
		{
			// mRippling stops nested calls while values are being copied. The finally block resets
			// it even if a SetValue throws.
			if (mRippling)
				return;
			mRippling = true;
			try
			{
				// The grid state is saved before the copies and restored after them, so expansion
				// and selection look unchanged. The restore happens only when the source value is
				// non-null.
				object ssp = this.SavePropertiesStates(true);
				object setValue = property.Property.Value.GetValue();
				if (setValue != null)
				{
					List<Property> relatedProperties = new List<VisualHint.SmartPropertyGrid.Property>();
					this.SelectedPropertyEnumerator.MoveToLeftBound();
					while (this.SelectedPropertyEnumerator != this.SelectedPropertyEnumerator.RightBound)
					{
						Property p = this.SelectedPropertyEnumerator.Property;
						if (p != null && p.Value != null && p.Selected)
						{
							// A selected row receives the value only if its underlying type
							// exactly matches the source value's runtime type. The source row, if
							// it is selected, is written again with its own value.
							if (p.Value.UnderlyingType == setValue.GetType())
							{
								relatedProperties.Add(p);
							}
						}
						this.SelectedPropertyEnumerator.MoveNext();
					}
					foreach (Property p in relatedProperties)
					{
						p.Value.SetValue(setValue);
					}
					this.RestorePropertiesStates(ssp);
				}
			}
			finally
			{
				mRippling = false;
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		List<ParentUIFaultResponseData> mGetParentInstancesOfType(Type type, PropertyEnumerator propertyEnumerator)
		{
			List<ParentUIFaultResponseData> ret = new List<ParentUIFaultResponseData>();

			// Only the immediate parent is checked, and its descriptor type must equal type
			// exactly. Each target instance is cast to PagePropertyBag by the foreach, which
			// throws for any other type.
			if (propertyEnumerator.HasParent &&
				propertyEnumerator.Parent.Property.Value != null &&
				propertyEnumerator.Parent.Property.Value.PropertyDescriptor.PropertyType == type)
			{
				foreach (PagePropertyBag ppb in propertyEnumerator.Parent.Property.Value.TargetInstances)
				{
					ret.Add(new ParentUIFaultResponseData(ppb, propertyEnumerator.Parent.Property));
				}
			}
			return ret;
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void visualTipProvider1_AccessKeyPressed(object sender, Skybound.VisualTips.VisualTipEventArgs e)
		{
			ObjectFactory.GetInstance<IApplicationController>().ShowDatasheetForSelectedRegister();
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		void updateSelectionContext()
		{
			// When nothing is multi-selected, the current row's register property is added to the
			// list and stays there after this call.
			if (this._myMultiSelectList.Count == 0 && this.SelectedPropertyEnumerator.Property != null)
			{
				Property p = mGetRegisterProperty(this.SelectedPropertyEnumerator);
				if (p != null)
				{
					this._myMultiSelectList.Add(p.Id, p);
				}
			}
			this.updateSelectionContext(this._myMultiSelectList.Values);
		}


		[MethodImpl( MethodImplOptions.NoInlining)]
		void updateSelectionContext(IEnumerable<Property> selectedProps)
		{
			try
			{
				List<FieldValuePair> fvps = new List<FieldValuePair>();
				List<PropertyBag> pbs = new List<PropertyBag>();
				foreach (Property prop in selectedProps)
				{
					if (prop != null && prop.Value != null)
					{
						string PropName = mGetPropName(prop);
						// Each target instance adds one pair, so a property shown for several
						// objects contributes several pairs. For a ChipModel with no pair of its
						// own, reflection reads the property named PropName and casts the result
						// to RegisterModelBase.
						foreach (object ti in prop.Value.TargetInstances)
						{
							if (ti is MetaPropertyBag)
							{
								fvps.Add((ti as MetaPropertyBag).GetFieldValue(prop));
							}
							else if (ti is PagePropertyBag)
							{
								fvps.Add((ti as PagePropertyBag).GetFieldValue(PropName));
							}
							else if (ti is PmbusDataValueWrapperBase)
							{
								fvps.Add((ti as PmbusDataValueWrapperBase).FieldValuePair);
							}
							else if (ti is ChipModel)
							{
								FieldValuePair fvp = this.mGetPropFieldValuePair(prop);
								if (fvp == null)
								{
									object rb = (ti as ChipModel).GetType().GetProperty(PropName).GetGetMethod().Invoke(ti, new object[] { });
									fvps.Add((rb as RegisterModelBase).Fvp);
								}
								else
								{
									fvps.Add(fvp);
								}
							}
						}
					}
				}
				// The controller is told only when at least one pair was found and the grid holds
				// focus.
				if (fvps.Count > 0 && this.ContainsFocus)
				{
					ObjectFactory.GetInstance<IApplicationController>().SetSelectionContext(fvps, this.devicePage);
				}
			}
			catch (Exception exc)
			{
				// Any failure is only written to trace, and in that case the selection context is
				// left unchanged.
				Trace.WriteLine("Problem in updateSelectionContext:", exc.Message);
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		PropertyEnumerator mGetRegisterPropEnum(PropertyEnumerator penum)
		{
			// Climbs through parents until it finds a row that has a value, has a parent without a
			// value, and is marked as register level by its descriptor or target. For example, a
			// bitfield row under a register row is skipped because its parent has a value, and the
			// register row under a valueless category is returned. A row with an empty display
			// name ends the climb with null.
			if (penum.Property == null) return null;
			if (penum.Property.Value != null)
			{
				if (penum.Parent.Property == null || penum.Parent.Property.Value == null)
				{
					if(penum.Property.Value.PropertyDescriptor is PropertyBag.PropertySpecDescriptor ||
						penum.Property.Value.TargetInstance is PmbusDataValueWrapperBase ||
						penum.Property.Value.TargetInstance is ChipModel) // In this case, the DataValue is embedded at this level. 
					{
						return penum;
					}
				}
			}
			if (penum.Property.DisplayName == string.Empty) return null;
			if (penum.Parent != null)
			{
				return mGetRegisterPropEnum(penum.Parent);
			}
			return null;
		}
	}
}
