/*
 * Builds the list of commands shown for a tree node and defines the command and net-description
 * types in that list. NodeCommandBuilder.BuildCommands gathers commands in a fixed order:
 * registry-defined command types, then dockable-dialog, external-dialog and toolbar plugin
 * commands, then net-navigation commands for device pages of certain chip types. The
 * net-navigation commands carry NetInfo records that name a pin for side A and side B. When
 * executed, a command resolves the chip's designator and side and asks the Allegro or PADS
 * automation object, chosen by the LayoutTool preference, to highlight that pin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using LorveRia.Plugin;
using System.Windows.Forms;
using PluginManager;

namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
    /// <summary>
    /// Wraps one toolbar plugin extension as a command, taking its text, help text and toolbar
    /// visibility from the extension while always using the same picture.
    /// </summary>
    public class PluginCommand : CommandBase, ICommand
    {
        private ITreeNode _node;
        private IToolbarExtension _toolbarExtension;

        public PluginCommand(ITreeNode node, IToolbarExtension toolbarExtension)
        {
            _node = node;
            _toolbarExtension = toolbarExtension;
        }

        public override string Text
        {
            get { return string.Format("{0}", _toolbarExtension.DisplayName); }
        }

        public override Pictures Picture
        {
            get { return Pictures.InitDutzilla; }
        }

        public string HelpText
        {
            get { return _toolbarExtension.Tooltip; }
        }

        public bool NeedsDialog
        {
            get { return false; }
        }

        private bool _needsDialog;
        private Image _image;

        /// <summary>
        /// Runs the extension itself, which must also implement ICommandExtension.
        /// </summary>
        public override void Execute()
        {
            (_toolbarExtension as ICommandExtension).Execute();
        }

        /// <summary>
        /// The parameters are ignored, so this overload behaves exactly like Execute().
        /// </summary>
        public void Execute(object[] parms)
        {
            Execute();
        }

        public bool VisibleInToolbar
        {
            get{ return _toolbarExtension.Visible;}
        }
    }

    /// <summary>
    /// Builds the per-node command list and keeps the previous result so those command objects can
    /// be released on the next build.
    /// </summary>
    public class NodeCommandBuilder:INodeCommandBuilder
    {

        /// <summary>
        /// Holds the commands returned by the most recent BuildCommands call, which are released at
        /// the start of the following call's cleanup.
        /// </summary>
        List<ICommand> _lastCommands;

        public NodeCommandBuilder()
        {
            _lastCommands = new List<ICommand>();
        }

        /// <summary>
        /// Collects commands from the node's memento, the plugin manager and the chip-specific net
        /// tables, in that order, then releases the previously built commands and returns the new
        /// list.
        /// </summary>
        public List<ICommand> BuildCommands(ITreeNode node)
        {
            MenuItemMemento msi = node.CommandMemento();

            List<ICommand> commands = new List<ICommand>();
            Type[] commandTypesForNode = MenuRegistry.GetToobarCommandTypesFor(node);
            // Stays -1 unless a registry command's text is "configure..." (case-insensitive),
            // which enables the "graph data" placement below.
            int indexOfConfigure = -1;
            foreach (Type type in commandTypesForNode)
            {
                ICommand c = msi.CreateCommand(type);
                commands.Add(c);
                if (!string.IsNullOrEmpty(c.Text) && c.Text.ToLower().Equals("configure..."))
                {
                    // Count is taken after the Add, so it is the index just past the Configure
                    // command; e.g. if Configure is the third command, Count is 3 and an insert at
                    // 3 places the new item directly after it.
                    indexOfConfigure = commands.Count;
                }
            }

            // Every dockable dialog extension gets a command, appended after the registry
            // commands.
            foreach (IDockableDialogExtension ddEx in PluginManager.PluginManager.Instance.DockableDialogExtensions)
            {
                DockableDialogPluginCommand c = new DockableDialogPluginCommand(node,ddEx);
                System.Diagnostics.Trace.WriteLine(string.Format("Found dockable dialog plugin {0}", ddEx.DisplayName));
                commands.Add(c);
            }

            foreach (IExternalDialogExtension edEx in PluginManager.PluginManager.Instance.ExternalDialogExtensions)
            {
                ExternalDialogPluginCommand c = new ExternalDialogPluginCommand(node, edEx);
                System.Diagnostics.Trace.WriteLine(string.Format("Found external dialog plugin {0}", edEx.DisplayName));

                // A "graph data" external dialog is placed right after Configure when one exists;
                // if several matched, each would be inserted at the same index, so later ones
                // would come before earlier ones.
                if (indexOfConfigure >=0 && c.Text.ToLower().Equals("graph data"))
                {
                    commands.Insert(indexOfConfigure, c);
                }
                else
                {
                    commands.Add(c);
                }
            }

            // Toolbar plugins are appended after all dialog plugins.
            foreach (IToolbarExtension tEx in PluginManager.PluginManager.Instance.ToolbarExtensions )
            {
                PluginCommand tc = new PluginCommand(node,tEx);
                System.Diagnostics.Trace.WriteLine(string.Format("Found toolbar plugin {0}", tEx.DisplayName));
                commands.Add(tc);
            }
            // Net-navigation commands are added only for device pages, and only for the chip types
            // listed in the branches below.
            if (node.ScreenSubject.IsDevicePage )
            {
                if (node.ScreenSubject.DevicePage.Chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen3887)
                {
                    if (!string.IsNullOrEmpty(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.NetlistFile) &&
                        System.IO.File.Exists(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.NetlistFile))
                    {
                        OBDEREN.PRINOMEX.Workspace.ProjectRepository.NetListAnalyzer analyzer =
                            new OBDEREN.PRINOMEX.Workspace.ProjectRepository.NetListAnalyzer();
                        analyzer.ParseNetlistFile(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.NetlistFile);
                        int page = node.ScreenSubject.DevicePage.PageRef.PageNum;

                        int channel = page == 0 ? 1 : 27;
                        string customerDesignator = node.ScreenSubject.DevicePage.Chip.CustomerReferenceDesignator;
                        if (!string.IsNullOrEmpty(customerDesignator))
                        {
                            string topLevelName = analyzer.FindTopmostNetName(customerDesignator, channel);
                        }
                        
                    }

                } else if (node.ScreenSubject.DevicePage.Chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2980 ||
                          node.ScreenSubject.DevicePage.Chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2980_24 ||
                          node.ScreenSubject.DevicePage.Chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2979 ||
                          node.ScreenSubject.DevicePage.Chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Ltm2987 ||
                          node.ScreenSubject.DevicePage.Chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2977)
                {
                    // Shared by both loops below, so only the very first navigation command added,
                    // whether for a channel net or a chip net, becomes a
                    // FirstNavigateToAllegroChannelNet.
                    bool first = true;
                    foreach (eChanneNet chanNet in (eChanneNet[])Enum.GetValues(typeof (eChanneNet)))
                    {
                        // The Obderen2980 table is the default. The two branches below replace
                        // its result for the 2987 and 2977 parts, and the other parts in this
                        // branch keep the 2980 result. A null result means the net does not exist
                        // for that part or page, and no command is added.
                        NetInfo info =Obderen2980Nets.Instance.GetChannelNet(chanNet,node.ScreenSubject.DevicePage.PageRef.PageNum);
                        if (node.ScreenSubject.DevicePage.Chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Ltm2987)
                        {
                            info = Obderen2987Nets.Instance.GetChannelNet(chanNet, node.ScreenSubject.DevicePage.PageRef.PageNum);
                        }else if (node.ScreenSubject.DevicePage.Chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2977)
                        {
                            info = Obderen2977Nets.Instance.GetChannelNet(chanNet, node.ScreenSubject.DevicePage.PageRef.PageNum);
                        }
                        
                        if (info != null)
                        {
                            NavigateToAllegroChannelNet nCmd =
                                new NavigateToAllegroChannelNet(msi.Node, info,
                                    Linear.Common.ObjectFactory.GetInstance<IApplicationController>());
                            if (first)
                            {
                                nCmd = new FirstNavigateToAllegroChannelNet(msi.Node,info,Linear.Common.ObjectFactory.GetInstance<IApplicationController>());
                                first = false;
                            }

                            commands.Add(nCmd);

                          
                        }
                    }

                    // Chip nets are looked up without a page number, using the same 2980 default
                    // and the same 2987 and 2977 overrides as the channel-net loop.
                    foreach (eChipNet chipNet in (eChipNet[])Enum.GetValues(typeof(eChipNet)))
                    {
                        NetInfo info = Obderen2980Nets.Instance.GetChipNet(chipNet);
                        if (node.ScreenSubject.DevicePage.Chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Ltm2987)
                        {
                            info = Obderen2987Nets.Instance.GetChipNet(chipNet);
                        }
                        else if (node.ScreenSubject.DevicePage.Chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2977)
                        {
                            info = Obderen2977Nets.Instance.GetChipNet(chipNet);
                        }
                        if (info != null)
                        {
                            NavigateToAllegroChannelNet nCmd =
                                new NavigateToAllegroChannelNet(msi.Node, info,
                                    Linear.Common.ObjectFactory.GetInstance<IApplicationController>());
                            if (first)
                            {
                                nCmd = new FirstNavigateToAllegroChannelNet(msi.Node, info, Linear.Common.ObjectFactory.GetInstance<IApplicationController>());
                                first = false;
                            }

                            commands.Add(nCmd);
                        }

                    }
                }
            }
            //first release command from last use..
            foreach (ICommand c in _lastCommands)
            {
                // Releases the commands from the previous call before remembering the new list, so
                // a returned list stays unreleased until the next BuildCommands call.
                Linear.Common.ObjectFactory.Container.Release(c);
            }
            _lastCommands.Clear();
            // The new commands are remembered here so the next call can release them.
            _lastCommands.AddRange(commands); // copy for release asap
 
            return commands;
        }
    }

    /// <summary>
    /// Differs from its base only by the SepBefore attribute, which marks the first net-navigation
    /// command in a built list.
    /// </summary>
    [OBDEREN.PRINOMEX.PropertyStuff.SepBefore]
    public class FirstNavigateToAllegroChannelNet : NavigateToAllegroChannelNet
    {
         public FirstNavigateToAllegroChannelNet(ITreeNode node, NetInfo chanNet, IApplicationController controller) : base(node, chanNet, controller)
         {
 
         }
        
    }

    /// <summary>
    /// Highlights one net's pin for the node's chip in the external layout tool chosen in the
    /// application preferences.
    /// </summary>
    public class NavigateToAllegroChannelNet : CommandBase
    {
        private ITreeNode _node;
        private NetInfo _chanNet;

        public NavigateToAllegroChannelNet(ITreeNode node, NetInfo chanNet, IApplicationController controller)
        {
            _node = node;
            _chanNet = chanNet;
        }

        public override string Text
        {
            get { 
              if (_chanNet != null)
              {
                  // Shows the channel-net or chip-net enum name, picked by IsChannelNet; e.g. a
                  // channel net yields "Highlight '<enum name>' in Layout".
                  return string.Format("Highlight '{0}' in Layout", _chanNet.IsChannelNet?_chanNet.ChannelNet.ToString():_chanNet.ChipNet.ToString());
              }
              return "No Net specified";
                }
        }

        public override Pictures Picture
        {
            get { return Pictures.BtnPlay; }
        }

        public string HelpText
        {
            get { return "Jump to net in layout tool..."; }
        }

        public bool NeedsDialog
        {
            get { return false; }
        }

        /// <summary>
        /// Resolves the board designator and the module side, then passes the matching side's pin
        /// to the configured layout automation.
        /// </summary>
        public override void Execute()
        {
            string designator = _node.ScreenSubject.DevicePage.Chip.CustomerReferenceDesignator;
            // Falls back to the chip name only when there is no customer designator at all; an
            // empty designator is kept as is.
            if (designator == null)
            {
                designator = _node.ScreenSubject.DevicePage.Chip.NameWithoutAddress;
            }
            string db = designator;

            // A trailing "-A" or "-B", matched case-insensitively, is stripped for the name sent
            // to the layout tool, so "U12-a" becomes "U12"; the unstripped designator is still
            // used in the trace message.
            if (designator.ToUpper().EndsWith("-A") || designator.ToUpper().EndsWith("-B"))
            {
                db = designator.Substring(0, designator.Length - 2).Trim(); // remove -A or -B
            }

            OBDEREN.PRINOMEX.Domain.IProjectHierarchy  hierarchy = Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>();

            OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IGroup group = hierarchy.GetChipGroup(_node.ScreenSubject.DevicePage.Chip);

            // Defaults to side A; the value can change only when the chip belongs to a
            // ModuleGroup.
            bool sideAisBinDevice = true;
            if (group != null)
            {
                if (group is OBDEREN.PRINOMEX.Domain.Protocols.PmBus.ModuleGroup)
                {
                    foreach (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IChip chip in group.AllChips)
                    {
                        // The loop stops after the first chip, so side A means this chip is the
                        // group's first chip in AllChips and any other position selects side B.
                        sideAisBinDevice = chip == _node.ScreenSubject.DevicePage.Chip;
                        break;
                    }
                }
            }


            // For channel nets the page number is appended directly to the enum name in the log
            // text.
            System.Diagnostics.Trace.WriteLine(string.Format("Net {0} (side '{1}') {2} cmd exec", designator, sideAisBinDevice?"A":"B" ,_chanNet.IsChannelNet?_chanNet.ChannelNet.ToString() + _node.ScreenSubject.DevicePage.PageRef.PageNum:_chanNet.ChipNet.ToString()));
            // Only the Allegro and PADS layout tool preferences trigger a highlight; any other
            // value makes Execute do nothing beyond the trace.
            if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.LayoutTool == global::PRINOMEX.PropertyStuff.AppPreferences.eLayoutTool.AllegroFreeViewer)
            {
                new Linear.Common.AllegroAutomation().higlight(db,sideAisBinDevice?_chanNet.PinSideA:_chanNet.PinSideB,true,true);
            }
            else if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.LayoutTool == global::PRINOMEX.PropertyStuff.AppPreferences.eLayoutTool.PADSLayoutViewer)
            {
                new Linear.Common.PadsAutomation().higlight(db, sideAisBinDevice ? _chanNet.PinSideA : _chanNet.PinSideB, true, true);
            }

        }

        /// <summary>
        /// The parameters are ignored and the call goes to the parameterless Execute.
        /// </summary>
        public override void Execute(object[] parms)
        {
            Execute();


        }

        /// <summary>
        /// Always false, regardless of node or net.
        /// </summary>
        public override bool VisibleInToolbar
        {
            get
            {
                return false;
            }
        }

    }

    /// <summary>
    /// Describes one net as either a per-channel net or a chip-wide net, with a pin name and pins
    /// for side A and side B.
    /// </summary>
    public class NetInfo
    {
        public NetInfo(eChanneNet chanNet, int chanNum, string pinName, string pinSideA, string pinSideB)
        {
            _pinName = pinName;
            _pinSideA = pinSideA;
            _pinSideB = pinSideB;
            _channelNet = chanNet;
            _chanNum = chanNum;
            // Only the two channel-net constructors set this flag; the chip-net constructors leave
            // it false, along with a zero channel number.
            _isChannelNet = true;
        }

        public NetInfo(eChanneNet chanNet, int chanNum, string pinName, string pinSideA)
        {
            _pinName = pinName;
            _pinSideA = pinSideA;
            _pinSideB = null;
            _channelNet = chanNet;
            _chanNum = chanNum;
            _isChannelNet = true;
        }

        /// <summary>
        /// Chip-net form with one side, so PinSideB is null and a side-B device would pass a null
        /// pin to the layout tool.
        /// </summary>
        public NetInfo(eChipNet chipNet, string pinName, string pinSideA)
        {
            _pinName = pinName;
            _pinSideA = pinSideA;
            _pinSideB = null;
            _chipNet = chipNet;
            
        }

        public NetInfo(eChipNet chipNet, string pinName, string pinSideA, string pinSideB)
        {
            _pinName = pinName;
            _pinSideA = pinSideA;
            _pinSideB = pinSideB;
            _chipNet = chipNet;
        }
   
        public eChanneNet ChannelNet
        {
            get { return _channelNet; }
        }

        public bool IsChannelNet
        {
            get { return _isChannelNet; }
        }

        public eChipNet ChipNet
        {
            get { return _chipNet; }
        }

        public int ChanNum
        {
            get { return _chanNum; }
        }


        private string _pinName;

        public string PinName
        {
            get { return _pinName; }
        }

        private string _pinSideA;

        public string PinSideA
        {
            get { return _pinSideA; }
        }

        private bool _isChannelNet;
        private eChanneNet _channelNet;
        private eChipNet _chipNet;
        private int _chanNum;

        private string _pinSideB;

        public string PinSideB
        {
            get { return _pinSideB; }
        }
       

        /// <summary>
        /// Returns the pin name rather than the net enum name.
        /// </summary>
        public override string ToString()
        {
            return PinName.ToString();
        }
    }
}
