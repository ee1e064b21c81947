/*
 * Describes a tree node that exposes its children and accepts a visitor.
 */
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.Domain
{
  public interface ILeaf
  {
    IEnumerable<ILeaf> ChildLeaves { get; }
    ILeaf[] Children { get; }
    void AcceptVisitor(IVisitor visitor);
  }
}
