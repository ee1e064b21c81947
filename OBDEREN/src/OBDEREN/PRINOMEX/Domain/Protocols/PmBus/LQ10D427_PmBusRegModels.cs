using System.Drawing.Design;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
}
