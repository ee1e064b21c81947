/*
 * Creates a new PMBus project from a list of chips.
 */
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain
{
  using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

  public interface IProjectFactory
  {
    IPmbusProject CreateNew(List<IChip> systems);
  }
}
