/*
 * Keeps a static registry of which command types each tree-node type offers, which GUI modes each
 * command is listed for, and which commands stay off the toolbar. Windsor calls Install, which
 * registers every ICommand and IDialogControl class in this assembly as transient and records the
 * instance. Init then runs configure, which registers the node types and fills the maps through
 * the MenuExpression chains. Lookups use a node's exact runtime type. The execute helpers create
 * the matching command from the node's memento, run it and release it to the container. The maps
 * are static and only appended to, so each extra Init call adds every entry again.
 */
#region -------------- Using Directives -----------
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Castle.Core.Configuration;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using FirmwareToolsGUI.Properties;
using Linear.Common; //handy object factory
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
#endregion
namespace OBDEREN.PRINOMEX.UserInterface.Menus
{
    /// <summary>
    /// Serves both as the Windsor installer and as the static lookup used by menus and toolbars, so
    /// its state is shared by every caller, not per instance.
    /// </summary>
    public class MenuRegistry : IWindsorInstaller
    {

        #region --------------- Private Data ---------------------

        // GUI MODE ENUM
        public enum eGuiMode
        {
            /// <summary>
            /// filterOutHidden compares these values with IApplicationController.GuiMode.
            /// EngineerPlus is never passed to AvailableInMode below, so in that mode only commands
            /// with no mode entries reach the toolbar.
            /// </summary>
            Demo = 0
            , Normal = 1
            , EngineerPlus = 2
        }

        // EVERY TIME A COMMAND IS APPLIED AS A MENU ITEM TO ITS GIVEN TreeNode,
        // WE RECORD IT HERE IN THIS SET OF LISTS. THIS ALLOWS THE ApplicationController
        // TO QUERY THIS REGISTRY LATER STATING "Give me all Menu items for THIS" 
        private static readonly Dictionary<Type, List<Type>> _mementos = new Dictionary<Type, List<Type>>();

        // KEEPS TRACK OF WHAT COMMANDS ARE AVAILABLE IN WHAT GUI MODE
        private static readonly Dictionary<Type, List<eGuiMode>> _guiModeMap = new Dictionary<Type, List<eGuiMode>>();

        // THIS KEEPS TRACK OF MENU ITEMS THAT WILL NOT APPEAR ON TOOLBAR
        private static List<Type> _hiddenCommandTypes = new List<Type>();

        // SELF ACCESSOR
        private static MenuRegistry _instance = null;

        #endregion

        #region --------------- Plugin Private Inner Class ---------------------
        /// <summary>
        /// Exposes text, picture, validity and emphasis through read-only properties over private
        /// fields. ExecuteCommandForHierarchy reads IsValid through IValidatedCommand to decide
        /// whether Execute is called.
        /// </summary>
        protected abstract class PluginCommand : CommandBase, IValidatedCommand
            , IEmphasisCommand
        {
            private string _text1;
            private Pictures _picture;
            private bool _isValid;
            private ButtonEmphasisState _emphasisLevel;

            public override string Text
            {
                get
                {
                    return _text1;
                }
            }

            public override Pictures Picture
            {
                get
                {
                    return _picture;
                }
            }

            /// <summary>
            /// When this is false, ExecuteCommandForHierarchy skips Execute but still releases the
            /// command and counts it as run, so the caller sees no exception.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    return _isValid;
                }
            }

            public ButtonEmphasisState EmphasisLevel
            {
                get
                {
                    return _emphasisLevel;
                }
            }

        }

        // A LITTLE FLUENT INTERFACE TO MAKE THE CODE LOOK NICE BELOW
        protected class MenuExpression<T>
        {
            /// <summary>
            /// Returns void, so it must end a chain, as with ToggleTelemetryPollCommand. The type
            /// is then dropped by filterOutHidden but still returned by GetCommandTypesFor, so it
            /// stays in node menus.
            /// </summary>
            public void Hide()
            {
                _hiddenCommandTypes.Add(typeof(T));
            }
            /// <summary>
            /// Appends T to the list kept for node type U and creates that list on first use.
            /// Nothing checks for duplicates. Keys are exact types and lookups use node.GetType(),
            /// so a subclass of U does not see these commands.
            /// </summary>
            internal MenuExpression<T> AppliesTo<U>()
                where U : TreeNode
            {
                Type uType = typeof(U);

                // IF THERE ISN'T ALREADY A MENU LIST FOR THIS
                // CreateTreeMenuItems, START A NEW ONE
                if (!_mementos.ContainsKey(uType))
                {
                    _mementos.Add(uType, new List<Type>());
                }


                // Each list grows in the order the AddCommand chains run in configure, and lookups
                // return that order. For example, OpenProjectCommand is the first entry for
                // ChipNode.
                _mementos[uType].Add((typeof(T)));
                return this;
            }

            // TELLS US WHAT GUI MODE THIS COMMAND SHOULD BE VISIBLE IN
            internal MenuExpression<T> AvailableInMode(eGuiMode Mode)
            {
                // A command that never calls this has no _guiModeMap entry and passes the toolbar
                // filter in every mode, for example GoOnlineCommand. ShowFaultLogCommand gets
                // entries for Normal and Demo, so it is dropped in EngineerPlus.
                Type type = (typeof(T));
                if (!_guiModeMap.ContainsKey(type)) { _guiModeMap.Add(type, new List<eGuiMode>()); }
                _guiModeMap[type].Add(Mode);
                return this;
            }

        }

        #endregion

        #region --------------- Construction ---------------------

        /// <summary>
        /// No setup is done here; Install records the instance and Init fills the maps.
        /// </summary>
        public MenuRegistry()
        {
        }

        /// <summary>
        /// Null until Install has run. After that it returns the last installer that Install was
        /// called on.
        /// </summary>
        public static MenuRegistry Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion

        #region --------------- IWindsorInstaller Interface ---------------------
        // Registers all our commands and TreeNode objects. Note, the LifestyleTransient
        // bit is important...we don't want the win form singleton instance of the same
        // command to be bound to more than one TreeNode
        public void Install(IWindsorContainer container, IConfigurationStore store
            )
        {
            // Each Install call overwrites this. Both registrations below expose every class under
            // itself and all its interfaces, so a command can be resolved either by its concrete
            // type or as ICommand.
            _instance = this;

            // REGISTER COMMANDS (MENU ITEMS THAT COULD BE ON MORE THAN ONE TREE LEVEL)
            container.Register(
                Classes.FromThisAssembly()
                   .BasedOn<ICommand>()
                   .WithService.Self()
                   .WithService.AllInterfaces()
                   .Configure(c => c.LifestyleTransient()));


            // REGISTER ALL FORMS AS TRANSIENT
            container.Register(
                Classes.FromThisAssembly()
                    .BasedOn<IDialogControl>()
                    .WithService.Self()
                    .WithService.AllInterfaces()
                    .Configure(c => c.LifestyleTransient()));

        }

        #endregion

        #region --------------- API ---------------------

        /// <summary>
        /// Install does not fill the menu maps. Until this runs, every lookup returns an empty
        /// array and every execute helper throws.
        /// </summary>
        public void Init()
        {
            configure();
        }

        /// <summary>
        /// The list is copied to a new array, so callers cannot change the registry through the
        /// result. An unregistered node type yields an empty array, not null. node must be non-null
        /// because GetType is called on it.
        /// </summary>
        public static Type[] GetCommandTypesFor(ITreeNode node)
        {
            //IF NO COMMANDS HAVE BEEN REGISTERED FOR THIS NODE
            if (!_mementos.ContainsKey(node.GetType()))
            {
                return new Type[] { };
            }

            return _mementos[node.GetType()].ToArray();
        }

        /// <summary>
        /// Uses the same lookup as GetCommandTypesFor, then removes hidden commands and commands
        /// not listed for the current GUI mode.
        /// </summary>
        public static Type[] GetToobarCommandTypesFor(ITreeNode node)
        {
            //IF NO COMMANDS HAVE BEEN REGISTERED FOR THIS NODE
            if (!_mementos.ContainsKey(node.GetType()))
            {
                return new Type[] { };
            }
            return filterOutHidden(_mementos[node.GetType()].ToArray());
        }


        // EXECUTES A COMMAND FOR A GIVEN TreeNode
        public static void ExecuteCommandForNode<T>(ITreeNode node)
        {
            // Scans the node type's list and runs every entry equal to T, so a type registered
            // twice for that node runs twice. If Execute throws, the release below is skipped and
            // the exception propagates.
            bool commandExecutedSuccessfully = false;
            MenuItemMemento memento = node.CommandMemento();
            foreach (Type commandType in MenuRegistry.GetCommandTypesFor(node))
            {
                if (commandType == typeof(T))
                {
                    ICommand command = memento.CreateCommand(commandType);
                    command.Execute();
                    // Hands the transient command back to ObjectFactory.Container once it has run.
                    ObjectFactory.Container.Release(command);
                    commandExecutedSuccessfully = true;
                }
            }
            if (!commandExecutedSuccessfully)
            {
                // Reached when T is not registered for the node's exact type. The message is
                // formatted with T's name and the node.
                throw new Exception(string.Format(Resources.MenuRegistry_ExecuteCommandForNode_Unable_To_Execute_Command_, typeof(T).Name, node));
            }
        }

        // EXECUTES A COMMAND FOR A GIVEN TreeNode
        public static void ExecuteCommandForHierarchy<T>()
        {
            // Defaults to blocking user interaction while the command runs.
            ExecuteCommandForHierarchy<T>(true);
        }

        // EXECUTES A COMMAND FOR A GIVEN TreeNode
        public static void ExecuteCommandForHierarchy<T>(bool disableUserInteraction)
        {
            // Null parameters make the three-argument overload call the parameterless Execute.
            ExecuteCommandForHierarchy<T>(disableUserInteraction, null);
        }

        // EXECUTES A COMMAND FOR A GIVEN TreeNode
        public static void ExecuteCommandForHierarchy<T>(bool disableUserInteraction, object[] parms)
        {
            // Always targets the application controller's HierarchyNode, whichever node the user
            // has selected, so T must be registered for HierarchyNode.
            IApplicationController appController = ObjectFactory.GetInstance<IApplicationController>();
            
            HierarchyNode hierarchy = appController.HierarchyNode;
            bool commandRun = false;
            //THIS MEANS ANY COMMAND CALLED FROM THS TOP TREE NODE
            //DOESN'T HAVE TO SHOW UP IN A TREE MENU ITEM...
            MenuItemMemento memento = hierarchy.CommandMemento();
            foreach (Type commandType in GetCommandTypesFor(hierarchy))
            {
                if (commandType == typeof(T))
                {
                    // Set for each matching entry and reset to false in the finally block, even
                    // when creation or Execute throws. Any earlier value of the flag is not
                    // restored.
                    appController.DisableUserInteraction = disableUserInteraction;
                    try
                    {
                        bool isValid = true;
                        ICommand command = memento.CreateCommand(commandType);

                        // Commands that do not implement IValidatedCommand are treated as valid.
                        if (command is IValidatedCommand)
                        {
                            isValid = (command as IValidatedCommand).IsValid;
                        }

                        if (isValid)
                        {
                            // An empty but non-null array still goes to Execute(parms).
                            if (parms != null) { command.Execute(parms); } else { command.Execute(); }
                        }

                        ObjectFactory.Container.Release(command);
                        // Set even when the command was skipped as invalid, so that case ends
                        // quietly instead of reaching the exception below.
                        commandRun = true;
                    }
                    finally
                    {
                        appController.DisableUserInteraction = false;
                    }
                }
            }
            if (!commandRun)
            {
                // Thrown only when T is not registered for HierarchyNode.
                throw new Exception(string.Format(Resources.MenuRegistry_ExecuteCommandForNode_Unable_To_Execute_Command_, typeof(T).Name, hierarchy));
            }

        }
        #endregion

        #region --------------- Private Methods ---------------------
        /// <summary>
        /// Returns the first matching command without executing or releasing it, so the caller owns
        /// the instance and its release. When nothing matches, it throws the same exception as the
        /// execute helpers.
        /// </summary>
        public static ICommand GetCommandForHierarchy<T>()
        {
            HierarchyNode hierarchy = ObjectFactory.GetInstance<IApplicationController>().HierarchyNode;
            bool commandRun = false;

            //THIS MEANS ANY COMMAND CALLED FROM THS TOP TREE NODE
            //DOESN'T HAVE TO SHOW UP IN A TREE MENU ITEM...
            MenuItemMemento memento = hierarchy.CommandMemento();
            foreach (Type commandType in GetCommandTypesFor(hierarchy))
            {
                if (commandType == typeof(T))
                {
                    ICommand command = memento.CreateCommand(commandType);
                    return command;
                }
            }

            if (!commandRun)
            {
                throw new Exception(string.Format(Resources.MenuRegistry_ExecuteCommandForNode_Unable_To_Execute_Command_, typeof(T).Name, hierarchy));
            }
            return null;
        }

        #endregion

        #region --------------- Private Methods ---------------------

        //SETS UP ALL MENU COMMANDS
        // USE THE FLUENT INTERFACE 
        protected void configure()
        {
            // Registers the node types before the AddCommand chains fill the static maps.
            registerTypes();


            // FILE commands...
            AddCommand<OpenProjectCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal)
                ;
            AddCommand<SaveProjectCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal)
                ;
            AddCommand<EnumerateI2CBusCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal)
                ;

            // ADD 2978 CHIP TO PROJECT
            AddCommand<AddNew2978DradaViaand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            AddCommand<EnumerateAndRebuildTreeCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);


            // EDIT COMMANDS
            AddCommand<DeleteCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            AddCommand<CopyCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            AddCommand<PasteCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            AddCommand<EditAddressCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            // TEST
            AddCommand<RunDesignChecksCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            // TEST
            AddCommand<GoOnlineCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>();

            // Hidden, so it appears in node menus but never in toolbar results, whatever the mode.
            AddCommand<ToggleTelemetryPollCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal)
                .Hide()
                ;


            // DEVICE commands...
            AddCommand<ReadAllCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            AddCommand<WriteAllCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            AddCommand<VerifyAllCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            // Has no mode entries, so it passes the toolbar filter in Demo, Normal and
            // EngineerPlus.
            AddCommand<ClearSystemFaultsCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>();

            AddCommand<ClearPeaksFenvanixCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            AddCommand<RebootDradaViaand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            AddCommand<RestoreUserAllCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            AddCommand<StoreUserAllCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            // The only command listed for Demo. In Demo mode the toolbar shows it plus the
            // commands with no mode entries: GoOnline, ClearSystemFaults, SystemOperation and
            // Operation.
            AddCommand<ShowFaultLogCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal)
                .AvailableInMode(eGuiMode.Demo)
                ;

            AddCommand<ShowDCRAutoCalCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            AddCommand<TogglePercentAbsoluteCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<GroupNode>()
                .AvailableInMode(eGuiMode.Normal);

            AddCommand<SystemOperationCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<GroupNode>();

            // The only command registered for RailNode, so a RailNode's menu and toolbar hold just
            // this entry.
            AddCommand<OperationCommand>()
                .AppliesTo<ChipNode>()
                .AppliesTo<DevicePageNode>()
                .AppliesTo<HierarchyNode>()
                .AppliesTo<RailNode>()
                .AppliesTo<GroupNode>();

        }

        /// <summary>
        /// Calls ObjectFactory.CreateInstanceOf&lt;ICommand, T&gt;() and discards the result. The
        /// returned expression holds no state; all its calls write to the static maps.
        /// </summary>
        protected MenuExpression<T> AddCommand<T>()
            where T : ICommand
        {
            // ADD TO OUR MENU REGISTRY
            ObjectFactory.CreateInstanceOf<ICommand, T>();

            return new MenuExpression<T>();
        }

        //REGISTER TYPES GOES HERE TO KEEP IT ORGANIZED
        private void registerTypes()
        {
            // REGISTER MENU TREE NODES - BECAUSE THERE COULD BE MULTIPLE INSTANCES
            ObjectFactory.RegisterTransient<ITreeNode, ChipNode>();
            ObjectFactory.RegisterTransient<ITreeNode, DevicePageNode>();
            ObjectFactory.RegisterTransient<ITreeNode, GroupNode>();
            ObjectFactory.RegisterTransient<ITreeNode, HierarchyNode>();
            ObjectFactory.RegisterTransient<ITreeNode, RailNode>();
            // ProjectHierarchy is registered under TaggedLeaf, not ITreeNode.
            ObjectFactory.RegisterTransient<TaggedLeaf, ProjectHierarchy>();
        }

        // RETURNS ONLY MENU TYPES THAT WILL APPEAR ON TOOLBAR
        private static Type[] filterOutHidden(Type[] toArray)
        {
            // The mode is read from the application controller once per call, so the result
            // reflects the mode at the moment of the query.
            List<Type> result = new List<Type>();
            eGuiMode mode = ObjectFactory.GetInstance<IApplicationController>().GuiMode;
            foreach (Type t in toArray)
            {
                if (!_hiddenCommandTypes.Contains(t))
                {
                    // Example: in EngineerPlus, ReadAllCommand has an entry listing only Normal
                    // and is dropped. ClearSystemFaultsCommand has no entry and is kept.
                    if (!_guiModeMap.ContainsKey(t) || _guiModeMap[t].Contains(mode))
                    {
                        result.Add(t);
                    }
                }
            }
            // Keeps the input order, so toolbar order matches menu order minus the removed types.
            return result.ToArray();
        }
        #endregion
    }
}
