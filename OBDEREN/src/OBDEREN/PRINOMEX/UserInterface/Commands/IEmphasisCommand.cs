/*
 * Adds an emphasis level to ICommand; ButtonEmphasisState runs Muted 0, Normal 1, Interesting 2,
 * AttentionRequired 3.
 */
using LorveRia.Shell;
namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public enum ButtonEmphasisState
    {
        Muted,
        Normal,
        Interesting,
        AttentionRequired
    }

    public interface IEmphasisCommand : ICommand
    {
        ButtonEmphasisState EmphasisLevel { get; }
    }
}
