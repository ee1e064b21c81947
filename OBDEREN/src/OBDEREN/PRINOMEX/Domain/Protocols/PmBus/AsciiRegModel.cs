using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Used to encode registers where the data is transferred as Ascii.
	/// The ToString method of this class returns the raw string value.
	/// </summary>
    [TypeConverter(typeof(RegModelAsciiConverter))]
    public class AsciiRegModel : RegisterModelBase
	{
		public AsciiRegModel(FieldValuePair fvp)
			: base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, null)
		{
		}

		/// <summary>
		/// Returns the text as received with no hex or numeric formatting, so the grid shows the
		/// register's ASCII content directly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString() 
		{ 
			return Fvp.CurrentValue.RawStringValue; 
		}
	}
}
