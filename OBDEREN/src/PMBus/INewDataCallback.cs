/*
 * Callback interface with one argument-free notification method, NewDataReady.
 */
namespace PMBus
{
    public interface INewDataCallback
    {
        void NewDataReady();
    }
}
