/*
 * Adds queries to the instrument stream whose replies come back as a double or an int.
 */
namespace Linear.common.mh.LabInterfaces
{
  interface IInstrumentQueryValues:IInstrumentStream
  {
    double QueryDouble(string str);
    int QueryInt(string str);
  }
}
