/*
 * Attribute that stores one description string, set in the constructor and read back through
 * Description, without any checks on the value.
 */
using System;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
  public class FalseDescriptionAttribute : Attribute
  {
    private string mDescription;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public FalseDescriptionAttribute(string description)
    {
      mDescription = description;
    }

    public string Description
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return mDescription;
      }
    }
  }
}
