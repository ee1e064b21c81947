/*
 * Maps a tree node to the list of commands that apply to it.
 */
using System.Collections.Generic;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
    public interface INodeCommandBuilder
    {
        List<ICommand> BuildCommands(ITreeNode node);
    }
}
