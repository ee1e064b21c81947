/*
 * A type converter that lets a property grid show a power-stage fault object as text that can be
 * expanded into its sub-properties but not typed into. Conversion to string is allowed and passed
 * to the ExpandableObjectConverter base, conversion from string is refused, and expansion is
 * offered only when a descriptor context is supplied.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace PRINOMEX.PropertyStuff {
    public class Obderen3888ExtPowerStageFaultConverter : ExpandableObjectConverter {

        #region Public Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            return destinationType == typeof(string) ? true : base.CanConvertTo(context, destinationType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            // Returning false for string blocks editing the value as text, so changes have to go
            // through the expanded sub-properties.
            return sourceType == typeof(string) ? false : base.CanConvertFrom(context, sourceType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            return base.ConvertTo(context, culture, value, destinationType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
            // A null context makes the object non-expandable, and any non-null context makes it
            // expandable.
            return context == null ? false : true;
        }
		#endregion Public Methods

	}


}
