using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A class defininig converter for PropertyGridUtilites' hex byte object.
    /// </summary>
    /// <remarks>
    /// Individual register models need to use Model ConvertFrom in a class level "Types" attribute.
    /// For example see <code>[TypeConverter(typeof(DEVICE_ID_Reg.DeviceIdConverter))]</code> in DeviceRegisters.cs</remarks>
    /// <history>
    /// <para>
    /// <b>Versions</b>
    /// </para>
    /// <list type="table">
    /// <listheader>
    /// <term>Date</term>
    /// <description>Description</description>
    /// </listheader>
    /// <item>
    /// <term>4/16/2014</term>
    /// <description>Converted from SMBUS Tool.</description>
    /// </item>
    /// </list>
    /// </history>
    public class HexByteBlockConverter : TypeConverter
    {
        #region Strings
        const string _hexByte = "X2";
        #endregion Strings

        #region Overridden base type converter methods
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
        {
                if (sourceType == typeof(string))
                    return true;
                return base.CanConvertFrom(context, sourceType);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            StringBuilder sb = new StringBuilder();
            byte[] bytes = null;

            // Exact type match, so a subclass of HexByteBlockRegModel falls through to the byte[]
            // cast and is shown as "0x00".
            if (value != null && value.GetType() == typeof(HexByteBlockRegModel))
                bytes = ((HexByteBlockRegModel)value).Fvp.CurrentValue.ByteBlockValue;
            else
                bytes = value as byte[];

            if (bytes == null)
                return "0x00";//Empty will not return false in CanConvertTo False.    

            foreach (byte b in bytes)
            {
                // Each byte becomes two upper-case hex digits plus a space, e.g. {0x1A, 0x05}
                // gives "1A 05".
                sb.AppendFormat("{0:" + _hexByte + "} ", b);
            }
            return sb.ToString().Trim();
        }
        #endregion Overridden base type converter methods
        #region ConvertFrom
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object obj = null;

            if (value is string)
            {
                try
                {
                    // Input must be hex bytes split by single spaces; a double space yields an
                    // empty token, Convert.ToByte throws, and the catch passes the error on.
                    string[] s = ((string)value).Split(' ');

                    List<byte> bList = new List<byte>();

                    foreach (string ss in s)
                    {
                        bList.Add(Convert.ToByte(ss, 16));
                    }
                    byte[] tempByteArray = bList.ToArray();

                    // Without a property descriptor nothing is produced and null is returned.
                    if (context.PropertyDescriptor != null)
                    {
                        PropertyInfo pi = context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name);
                        // An unresolved property name is treated as a plain byte array.
                        if (pi == null || pi.PropertyType == typeof(byte[]))
                        {
                            obj = tempByteArray;
                        }
                        else if (pi.PropertyType.IsSubclassOf(typeof(RegisterModelBase)))
                        {
                            RegisterModelBase regMod = pi.GetValue(context.Instance, null) as RegisterModelBase;
                            if (regMod != null)
                            {
                                // Writes the parsed bytes into the existing register model in
                                // place and returns that same instance.
                                regMod.DV.ByteBlockValue = tempByteArray;
                                obj = regMod;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }     
            // Null signals an unsupported conversion to the caller.
            return obj;
        }
        #endregion ConvertFrom
    }
}
