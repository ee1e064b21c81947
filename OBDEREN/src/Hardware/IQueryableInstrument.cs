/*
 * Adds to IInstrumentStream two calls that send a command string and return a double or an int.
 */
using Linear.common.mh.LabInterfaces;

namespace Hardware
{
    internal interface IQueryableInstrument : IInstrumentStream
    {
        double QueryDouble(string command);
        int QueryInt(string command);
    }
}
