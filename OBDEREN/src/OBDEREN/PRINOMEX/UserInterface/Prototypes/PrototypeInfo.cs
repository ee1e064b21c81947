namespace OBDEREN.PRINOMEX.UserInterface.Prototypes
{
    /// <summary>
    /// One active prototype task in ActivePrototypeList.
    /// </summary>
    class PrototypeInfo
    {
    }
}
