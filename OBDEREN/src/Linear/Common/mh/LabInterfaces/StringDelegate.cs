/*
 * Callback signature that takes one string and returns nothing.
 */
namespace Linear.common.mh.LabInterfaces
{
  public delegate void StringDelegate(string arg);
}
