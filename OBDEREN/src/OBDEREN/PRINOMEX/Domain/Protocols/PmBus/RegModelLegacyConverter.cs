/*
 * Lets the property grid show and edit a register model through the converter of its PMBus command
 * instead of through the model's own fields. Each call finds the command through the model's Fvp,
 * builds a fresh instance of the command's UITypeConverter type with its parameterless
 * constructor, and hands the work to it. ConvertTo first turns the current value into the
 * command's UI type. getRegModel finds the model either as the grid's instance itself or by
 * reading the described property from that instance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LorveRia;
using System.Diagnostics.CodeAnalysis;
using WeifenLuo.WinFormsUI.Docking;
using System.Reflection;
using System.Runtime.CompilerServices;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class RegModelLegacyConverter : TypeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            RegisterModelBase rm = context.Instance as RegisterModelBase;
            // Accepts exactly the command's UI data type; any other source type falls back to the
            // base TypeConverter rules.
            if (rm != null && sourceType == rm.Fvp.PmbusCommand.UIDataType)
                return true;

            return base.CanConvertFrom(context, sourceType);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // Returns the incoming value cast to string, so a non-string value throws
            // InvalidCastException.
            return (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected TypeConverter typeConverter(object value)
        {
            // An empty type array makes GetConstructor pick the public parameterless constructor;
            // Invoke then creates a new converter on every call.
            return (TypeConverter)(value as RegisterModelBase).Fvp.PmbusCommand.UITypeConverter.GetConstructor(new Type[] { }).Invoke(new Object[] { });

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected object getUiValue(object value)
        {
            RegisterModelBase drm = value as RegisterModelBase;
            // Converts the stored value using both the command and the current working modes.
            return drm.Fvp.CurrentValue.ConvertToUIType(drm.Fvp.PmbusCommand, drm.Fvp.WorkingModes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            TypeConverter tc = typeConverter(value);
            Object ch = getUiValue(value);
            // The command's converter receives the UI value, not the register model.
            return tc.ConvertTo(context, culture, ch, destinationType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected RegisterModelBase getRegModel(ITypeDescriptorContext context)
        {
            RegisterModelBase prm = context.Instance as RegisterModelBase;
            if (prm == null)
            {
                // When the grid's instance is an owning object, the descriptor names the property
                // holding the model; the as cast yields null if that property is not a
                // RegisterModelBase.
                prm = context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name).GetGetMethod().Invoke(context.Instance, new Object[] { }) as RegisterModelBase;
            }
            return prm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Boolean GetPropertiesSupported(ITypeDescriptorContext context)
        {
            RegisterModelBase prm = getRegModel(context);
            TypeConverter tc = typeConverter(prm);
            Object child = getUiValue(prm);
            return tc.GetPropertiesSupported(context);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            RegisterModelBase prm = getRegModel(context);
            TypeConverter tc = typeConverter(prm);
            Object ch = getUiValue(prm);
            // The caller's value and attributes pass unchanged to the command's converter.
            return tc.GetProperties(context, value, attributes);
        }
    }
}
