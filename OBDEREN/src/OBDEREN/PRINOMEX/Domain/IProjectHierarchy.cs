/*
 * Exposes a project's hierarchy as a sequence of leaf nodes.
 */
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain
{
  using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

  public interface IProjectHierarchy
  {
    IEnumerable<ILeaf> Leaves { get; }
  }
}
