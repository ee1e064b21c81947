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
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.Tests.UserInterface;

namespace OBDEREN.Tests.Shell
{
    /// <summary>
    /// The plug-in host: a plug-in DLL built here, installed at the main window's start or through
    /// the host's own code, and its command among the tree's commands, each test in a domain of its own.
    /// </summary>
    [TestFixture]
    public class PluginHostTests
    {
        private const string PluginName = "Test plug-in";

        private static string _folder;
        private static AppDomain _domain;

        [OneTimeSetUp]
        public void BuildPlugins()
        {
            _folder = Path.Combine(Path.GetTempPath(), "PluginHostTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            compile(PluginSource.Replace("PULLED", Path.Combine(_folder, "pulled.proj")), "TestPlugin.dll");
            compile(PluginSource.Replace("class TestPlugin", "class FailingPlugin")
                .Replace("{ _framework = framework; return true; }", "{ throw new InvalidOperationException(); }"), "FailingPlugin.dll");
            File.WriteAllText(Path.Combine(_folder, "NotAnAssembly.dll"), "not an assembly");
            compile(PluginSource.Replace("public class TestPlugin", "public abstract class PluginBase")
                + " public class FirstPlugin : PluginBase { } public class SecondPlugin : PluginBase { } public class ThirdPlugin : PluginBase { }", "ThreePlugins.dll");
        }

        [SetUp]
        public void EnterHostDomain()
        {
            var setup = new AppDomainSetup { ApplicationBase = TestContext.CurrentContext.TestDirectory };
            _domain = AppDomain.CreateDomain("PluginHostTests", null, setup);
            _domain.SetData("folder", _folder);
            _domain.DoCallBack(() =>
            {
                UserInterfaceRegistry.BootstrapStructureMapConfiguration();
                MenuRegistry.Instance.Init();
            });
        }

        [TearDown]
        public void LeaveHostDomain()
        {
            AppDomain.Unload(_domain);
        }

        [OneTimeTearDown]
        public void RemovePlugins()
        {
            Directory.Delete(_folder, true);
        }

        private static void compile(string source, string file)
        {
            var parameters = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", typeof(LorveRia.Plugin.ILorveRiaPlugin).Assembly.Location })
            {
                OutputAssembly = Path.Combine(_folder, file),
            };
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
            Assert.That(result.Errors.HasErrors, Is.False, string.Join("\n", result.Errors.Cast<CompilerError>()));
        }

        private const string PluginSource = @"
using System; using System.Drawing; using LorveRia.Plugin;
public class TestPlugin : MarshalByRefObject, IToolbarExtension, ICommandExtension
{
    public IPluginInfo PluginInfo { get { return new PluginInfoBase(""" + PluginName + @""", new Version(1, 0), ExtensionPoints.Toolbar); } }
    private IFramework _framework;
    public bool Install(IFramework framework) { _framework = framework; return true; }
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
    // Pulls the project from the framework into PULLED.
    public void Execute() { using (var project = _framework.FrameworkProject.GetProjectFromFramework()) using (var file = System.IO.File.Create(@""PULLED"")) project.CopyTo(file); }
}";

        private static T inHost<T>(CrossAppDomainDelegate job)
        {
            _domain.DoCallBack(job);
            return (T)_domain.GetData("result");
        }

        [Test]
        public void PluginDroppedInPluginsIsInstalledAtStartAndItsToolbarCommandPullsTheProject()
        {
            // The plug-in lies in plugins/ beside the program, where the start looks.
            string plugins = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "plugins");
            bool made = !Directory.Exists(plugins);
            Directory.CreateDirectory(plugins);
            string dll = Path.Combine(plugins, "PluginHostTestsPlugin.dll");
            File.Copy(Path.Combine(_folder, "TestPlugin.dll"), dll, true);
            try
            {
                // The toolbar shows the commands of the selected node, the chip added at start.
                StartedWindow.Run<string>(global::Linear.Common.Interfaces.eMfrType.Ltp8800, () => StartedWindow.Open(shell =>
                    MainWindowPanelsTests.controls(shell).OfType<ToolStrip>().SelectMany(s => s.Items.OfType<MenuButton>()).Single(b => b.Text == PluginName).PerformClick()), "none");

                Assert.That(File.ReadAllText(Path.Combine(_folder, "pulled.proj")), Does.Contain("modelnum=\"LTP8800\""));
            }
            finally
            {
                File.Delete(dll);
                if (made)
                    Directory.Delete(plugins);
            }
        }

        private static void scan(string file)
        {
            // DetectPlugins hands each file of plugins/ to this scan on Windows 8 or later.
            typeof(PluginManager.PluginManager)
                .GetMethod("detectPluginsInAssembly", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(PluginManager.PluginManager.Instance, new object[] { Path.Combine((string)AppDomain.CurrentDomain.GetData("folder"), file) });
        }

        [Test]
        public void PluginThatFailsToInstallAndFilesThatAreNoAssembliesAreSkipped()
        {
            string[] installed = inHost<string[]>(() =>
            {
                scan("NotAnAssembly.dll");
                scan("FailingPlugin.dll");
                scan("TestPlugin.dll");
                AppDomain.CurrentDomain.SetData("result", PluginManager.PluginManager.Instance.ToolbarExtensions.Select(e => e.DisplayName).ToArray());
            });
            Assert.That(installed, Is.EqualTo(new[] { PluginName }));
        }

        [Test]
        public void EveryPluginOfAnAssemblyBesideItsAbstractBaseIsInstalled()
        {
            string[] installed = inHost<string[]>(() =>
            {
                scan("ThreePlugins.dll");
                AppDomain.CurrentDomain.SetData("result", PluginManager.PluginManager.Instance.ToolbarExtensions.Select(e => e.GetType().Name).ToArray());
            });
            Assert.That(installed, Is.EquivalentTo(new[] { "FirstPlugin", "SecondPlugin", "ThirdPlugin" }));
        }

        [Test]
        public void InstalledPluginCommandShowsInTheTreesCommands()
        {
            string[] commands = inHost<string[]>(() =>
            {
                scan("TestPlugin.dll");

                var root = new HierarchyNode(ObjectFactory.GetInstance<IProjectHierarchy>());
                new TreeView().Nodes.Add(root);
                AppDomain.CurrentDomain.SetData("result", new NodeCommandBuilder().BuildCommands(root).OfType<PluginCommand>().Select(c => c.Text).ToArray());
            });
            Assert.That(commands, Is.EqualTo(new[] { PluginName }));
        }
    }
}
