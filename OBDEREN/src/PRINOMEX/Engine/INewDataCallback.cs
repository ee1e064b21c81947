/*
 * A callback invoked, with no arguments, when new data is ready.
 */
namespace PRINOMEX.Engine
{
    public interface INewDataCallback
    {
        void NewDataReady();
    }
}
