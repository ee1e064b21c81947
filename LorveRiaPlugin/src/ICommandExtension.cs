/*
 * Declares a plugin contract whose single action is run through Execute.
 */
namespace LorveRia.Plugin
{
    public interface ICommandExtension: ILorveRiaPlugin
    {
        void Execute();
    }
}
