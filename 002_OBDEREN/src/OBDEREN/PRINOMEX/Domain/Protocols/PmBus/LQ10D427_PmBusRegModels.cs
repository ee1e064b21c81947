using System.Drawing.Design;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.Base;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
}
