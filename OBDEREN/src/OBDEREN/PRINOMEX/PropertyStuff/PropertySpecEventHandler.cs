/*
 * Event signature whose handlers receive a sender and a PropertySpecEventArgs.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);
}
