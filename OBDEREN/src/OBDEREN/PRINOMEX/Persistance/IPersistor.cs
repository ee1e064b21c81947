/*
 * Saves or deletes one ILeaf at a time through a persistence store.
 */
namespace OBDEREN.PRINOMEX.Persistance
{
    public interface IPersistor
    {
        void PersistLeaf(Domain.ILeaf  leaf);
        void DeleteLeaf(Domain.ILeaf  leaf);
    }
}
