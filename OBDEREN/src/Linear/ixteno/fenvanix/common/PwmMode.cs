/*
 * Lists three PWM modes: discontinuous, burst and forced continuous.
 */
using System.Windows.Forms;

namespace Linear.ixteno.fenvanix.common
{
  public enum PwmMode {Discontinuous, Burst, ForceContinuous};
}
