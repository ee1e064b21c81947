/*
 * Base type for register field translators; its protected constructor accepts the owning
 * PmbusRegisterBitTranslator, but this class does not store it.
 */
using System.Xml.Serialization;
using System.ComponentModel.Design;


using OBDEREN.PRINOMEX.PropertyStuff;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	public class PmbusRegisterFieldTranslator
	{
		#region Constructors
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected PmbusRegisterFieldTranslator( PmbusRegisterBitTranslator regTranslator)
		{
		}
		#endregion
	}
}
