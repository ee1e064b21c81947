using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Linear.Common;
using Microsoft.CSharp;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The main window's core as the program joins it: the system tree built from the hierarchy,
    /// and the plug-in host feeding the tree's commands.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class ShellCoreTests
    {
        private const string PluginName = "Test plug-in";

        [OneTimeSetUp]
        public void Bootstrap()
        {
            UserInterfaceRegistry.BootstrapStructureMapConfiguration();
            MenuRegistry.Instance.Init();
            var prefs = global::PRINOMEX.PropertyStuff.AppPreferences.Instance;
            prefs.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Obderen2978;
            prefs.DisplayOfflineDevicesInSystemTree = true;
        }

        private static HierarchyNode buildTree(IProjectHierarchy hierarchy)
        {
            var tree = new TreeView();
            var root = new HierarchyNode(hierarchy);
            tree.Nodes.Add(root);
            root.RefreshNodes();
            return root;
        }

        [Test]
        public void ChipAddedOfflineShowsInTheTree()
        {
            var controller = ObjectFactory.GetInstance<IApplicationController>();
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            Assert.That(controller.SystemOnline, Is.False);

            controller.AddNewChip();

            var chip = hierarchy.AllChips.Single();
            var chipNodes = buildTree(hierarchy).Nodes.OfType<ChipNode>().ToList();
            Assert.That(chipNodes.Select(n => n.Chip), Has.Member(chip));
            Assert.That(chipNodes.Single().Text, Is.EqualTo(chip.Name));
        }

        [Test]
        public void PluginDllInstalledByTheHostShowsItsCommandInTheTree()
        {
            var host = PluginManager.PluginManager.Instance;
            string dll = buildPluginDll();

            // DetectPlugins scans plugins/ only on Windows 8 or later; the scan of one file behind
            // that check is run directly.
            typeof(PluginManager.PluginManager)
                .GetMethod("detectPluginsInAssembly", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(host, new object[] { dll });

            Assert.That(host.ToolbarExtensions.Select(e => e.DisplayName), Has.Member(PluginName));

            var root = buildTree(ObjectFactory.GetInstance<IProjectHierarchy>());
            var commands = new NodeCommandBuilder().BuildCommands(root);
            Assert.That(commands.OfType<PluginCommand>().Select(c => c.Text), Has.Member(PluginName));
        }

        /// <summary>
        /// Compiles a toolbar plug-in against the plug-in contract into the plugins folder beside
        /// the program.
        /// </summary>
        private static string buildPluginDll()
        {
            string folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "plugins");
            Directory.CreateDirectory(folder);
            string dll = Path.Combine(folder, "ShellCoreTestPlugin.dll");
            string source = @"
using System; using System.Drawing; using LorveRia.Plugin;
public class ShellCoreTestPlugin : PlugInBase, IToolbarExtension, ICommandExtension
{
    public IPluginInfo PluginInfo { get { return new PluginInfoBase(""" + PluginName + @""", new Version(1, 0), ExtensionPoints.Toolbar); } }
    public bool Install(IFramework framework) { return true; }
    public bool UnInstall() { return true; }
    public void Enable() { }
    public void Disable() { }
    public string DisplayName { get { return """ + PluginName + @"""; } }
    public bool Enabled { get { return true; } }
    public bool Visible { get { return true; } }
    public event EventHandler EnableChanged;
    public event EventHandler VisibleChanged;
    public Image ToolbarImage { get { return null; } }
    public string Tooltip { get { return ""test""; } }
    public void Execute() { }
}";
            var parameters = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll", typeof(LorveRia.Plugin.ILorveRiaPlugin).Assembly.Location })
            {
                OutputAssembly = dll,
                GenerateInMemory = false,
            };
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            Assert.That(result.Errors.HasErrors, Is.False, string.Join("\n", result.Errors.Cast<CompilerError>()));
            return dll;
        }
    }
}
