/*
 * Groups a project's description, location, definition, config state and physical chips, together
 * with a lock object and a responded-state event.
 */
using System;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain
{
  public interface IPmbusProject
  {
    object ProjectLock { get; }

    IProjectDescription Description { get; set; }

    IProjectLocation Location { get; set; }

    IProjectDefinition Definition { get; set; }

    IProjectConfigState ConfigState { get; set; }

    IPmbusPhysicalChips PhysicalChips { get; }

    event EventHandler SystemRespondedStateChanged;
  }
}
