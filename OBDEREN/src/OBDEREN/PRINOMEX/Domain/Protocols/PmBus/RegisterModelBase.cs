/*
 * Models one PMBus register as a wrapper around a FieldValuePair that holds the register's command
 * and current data value. One constructor builds a new pair from a data value and command. The
 * other adopts a supplied pair, registers itself with it, relays the pair's data-change events,
 * and builds one 16-bit field per field definition. Raw values read or written through UShortVal
 * and ULongVal go straight to the pair's current value. Colors stored with setFieldColor are later
 * applied to matching property grid entries by SetFieldColor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using static System.String;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexWordConverter))]
    public class RegisterModelBase: IConvertToPmbusDataValue
    {
        /// <summary>
        /// Each constructor starts this at int.MaxValue, so a register whose order is never
        /// assigned holds the largest possible value.
        /// </summary>
        private int _sortOrder;
        private List<Uint16RegisterFieldBase> _fields;
        /// <summary>
        /// Keyed by property display name; setFieldColor fills it and SetFieldColor reads it.
        /// </summary>
        private Dictionary<String, Color> _fieldColors;
        private String _regName;
        protected FieldValuePair _fvp;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool Equals(RegisterModelBase other)
        {
            // Registers compare equal when display name and command code match; the current data
            // value is ignored, which matches what GetHashCode hashes.
            return Equals(_fvp.DisplayName, other._fvp.DisplayName) &&
                   Equals(_fvp.PmbusCommand.Command, other._fvp.PmbusCommand.Command);
        }

        /// <summary>
        /// The pair made here gets a null third argument and no SetRegModel call or event
        /// subscriptions, so this register never raises DataValueChanging or DataValueChanged; it
        /// also has no fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RegisterModelBase( PmBusDataValue dv, CltPmbusCommand cmd )
        {
            _sortOrder = int.MaxValue;
            _fields = new List<Uint16RegisterFieldBase>();
            _fieldColors = new Dictionary<string, Color>();
            _regName = cmd.Name;
            _fvp = new FieldValuePair(dv, cmd, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Exact type comparison, so registers of different runtime types are never equal even
            // with the same name and command.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((RegisterModelBase) obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            unchecked
            {
                // A null display name contributes 0; unchecked lets the multiply by 397 wrap
                // instead of throwing before the command code is XORed in.
                return ((_fvp.DisplayName != null? _fvp.DisplayName.GetHashCode() : 0) * 397) ^ _fvp.PmbusCommand.Command;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public RegisterModelBase( String regName, FieldValuePair fvp, FieldDef[] fieldDefs )
        {
            _sortOrder = int.MaxValue;
            _fields = new List<Uint16RegisterFieldBase>();
            _fieldColors = new Dictionary<string, Color>();

            _regName = regName;

            _fvp = fvp;
            // A null pair skips back-registration and event relay, but fields below are still
            // created with the null pair.
            if (_fvp != null)
            {
                // Links the pair back to this register before any events are wired.
                _fvp.SetRegModel(this);
                _fvp.DataValueChanging += Fvp_DataValueChanging;
                _fvp.DataValueChanged += Fvp_DataValueChanged;
            }
            if (fieldDefs != null)
            {
                foreach (var fd in fieldDefs)
                {
                    // Fields keep the order of fieldDefs and all share this register's pair, so
                    // they see the same current value.
                    _fields.Add(new Uint16RegisterFieldBase(_fvp, fd));
                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private RegisterModelBase()
        {
            // Sets only the collections; name and pair stay null.
            _sortOrder = int.MaxValue;
            _fields = new List<Uint16RegisterFieldBase>();
            _fieldColors = new Dictionary<string, Color>();
        }

        [Browsable(false)]
        public String RegName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _regName; }
        }

        [Browsable(false)]
        public FieldValuePair Fvp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fvp; }
        }

        [Browsable(false)]
        public virtual ulong VerificationMask
        {
            // Default covers the low 16 bits (0xFFFF).
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return UInt16.MaxValue; }
        }

        [Browsable(false)]
        public virtual ushort UShortVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fvp.CurrentValue.RawUShortVal; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _fvp.CurrentValue.RawUShortVal = value; }
        }

        [Browsable(false)]
        public virtual ulong ULongVal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fvp.CurrentValue.RawULongVal; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _fvp.CurrentValue.RawULongVal = value; }
        }

        [Browsable(false)]
        public virtual String ValueString
        {
            // Default returns the literal text "ValueString".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return nameof(ValueString); }
        }

        [Browsable(false)]
        public virtual List<string> ExtraLtProdFields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var ret = new List<string>();
                // The verification mask entry is added for every manufacturer type except LT4201,
                // for which the list stays empty.
                if (_fvp.WorkingModes.MfrType != eMfrType.LT4201)
                {
                    ret.Add($"Verification Mask={VerificationMask}");
                }
                return ret;
            }
        }

        [Browsable(false)]
        public int SortOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _sortOrder; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _sortOrder = value; }
        }

        [Browsable(false)]
        public virtual eUnitType? DynamicUnit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
        }

        /// <summary>
        /// Same object as DV, the pair's current value.
        /// </summary>
        protected internal PmBusDataValue dataValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _fvp.CurrentValue;  }
        }


        /// <summary>
        /// Raised only by relaying the pair's events, with the pair's sender and arguments passed
        /// through unchanged.
        /// </summary>
        public event EventHandler DataValueChanging;
        public event EventHandler DataValueChanged;

        /// <summary>
        /// Raised only when OnGuiValueChanging or OnGuiValueChanged is called.
        /// </summary>
        public event EventHandler GuiValueChanging;
        public event EventHandler GuiValueChanged;

        /// <summary>
        /// Default returns null for any input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ushort? ParseFrom( string strVal )
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Color GetRegisterColor()
        {
            return Color.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFieldColor( PropertyEnumerator propEnum )
        {
            // A color is applied only when the runtime type has a property with the entry's name
            // and a color was recorded under its display name. Both normal and disabled foreground
            // colors are set, so read-only entries show the same color.
            if ( GetType().GetProperty(propEnum.Property.Name) != null &&
                 _fieldColors.ContainsKey(propEnum.Property.DisplayName) )
            {
                propEnum.Property.ForeColor = propEnum.Property.DisabledForeColor = _fieldColors[propEnum.Property.DisplayName];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnGuiValueChanging()
        {
            if (GuiValueChanging != null) GuiValueChanging(this, new EventArgs());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnGuiValueChanged()
        {
            if (GuiValueChanged != null) GuiValueChanged(this, new EventArgs());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ulong createFullMask(int v)
        {
            // For v = 12 this gives (1 << 12) - 1 = 0xFFF. Counts of 64 or more return all ones
            // directly, because C# masks a ulong shift count to six bits and 1UL << 64 would give
            // 1, making the result 0.
            if (v >= 64)
            {
                return ulong.MaxValue;
            }
            else
            {
                return (1UL << v) - 1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void setFieldColor( String name, Color c )
        {
            _fieldColors[name] = c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // One data byte formats as two hex digits and anything else as four; the built format
            // string is "HEX: 0x{0:X2} / Numeric: {1}" or its X4 form.
            String wordFormat = _fvp.PmbusCommand.NumDataBytes == 1 ? $"X2" : "X4";
            return string.Format($"HEX: {$"0x{{0:{wordFormat}}}"} / Numeric: {{1}}", UShortVal, ValueString);
        }

        [Browsable( false )]
        public PmBusDataValue DV => _fvp.CurrentValue;

        /// <summary>
        /// Returns the first run that starts at a digit, '-', '.' or ',' and continues over digits,
        /// '.' and ','. For "Vout -12.5 V" the start is the '-' at index 5 and the run stops at the
        /// space at index 10, giving "-12.5". For "5-3" the run stops at the '-', giving "5".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected String getNumericSubstring( String text )
        {
            bool foundADigit = false;
            int start = 0;
            for( ; start < text.Length ; ++start )
            {
                if( (text[start] >= '0') && (text[start] <= '9') )
                {
                    foundADigit = true;
                    break;
                }
                // A sign or separator begins the run even before any digit; a '-' inside the run
                // ends it.
                if( ((text[start] == '-') || (text[start] == '.')) || (text[start] == ',') )
                {
                    break;
                }
            }
            int end = start + 1;
            for( ; end < text.Length ; ++end )
            {
                if( (text[end] >= '0') && (text[end] <= '9') )
                {
                    foundADigit = true;
                }
                else if( (text[end] != '.') && (text[end] != ',') )
                {
                    break;
                }
            }
            // Empty when no start character exists or the run holds no digit, so "a--3" gives
            // empty because its run is just "-".
            if((start >= text.Length) || !foundADigit)
            {
                return String.Empty;
            }
            else if( end >= text.Length )
            {
                return text.Substring(start);
            }
            else
            {
                return text.Substring(start, end - start);
            }
        }

        /// <summary>
        /// Relayed with the original sender, so handlers receive the pair's sender rather than this
        /// register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Fvp_DataValueChanging(object sender, EventArgs e)
        {
            if (DataValueChanging != null)
                DataValueChanging(sender, e);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Fvp_DataValueChanged(object sender, EventArgs e)
        {
            if (DataValueChanged != null)
                DataValueChanged(sender, e);
        }

        /// <summary>
        /// Default enables and shows every property whatever its name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool EnableProperty(string propertyName)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool ShowProperty(String propertyName)
        {
            return true;
        }
    }
}
