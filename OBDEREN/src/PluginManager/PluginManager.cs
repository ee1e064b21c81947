using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Configuration;
using Linear.Common;
using Linear.Common.Utilities;

using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Workspace;
using PRINOMEX.Persistence;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

using LorveRia.Plugin;

namespace PluginManager
{
    public class PluginManager : IFramework, IFrameworkProject, IListener<HierarchyChanged>
    {
        /// <summary>
        /// Information about plugins we find.   Keyed by PluginType.AssemblyQualifiedName
        /// </summary>
        private Dictionary<string, PluginInfo> _plugins = new Dictionary<string, PluginInfo>();

        /// <summary>
        /// This only contains instances of plugin _pluginInstance (not extensions).  Keyed by PluginInstance.GetType().AssemblyQualifiedName.
        /// </summary>
        private Dictionary<string, ILorveRiaPlugin> _pluginInstancesByQualifiedName = new Dictionary<string, ILorveRiaPlugin>();

        /// <summary>
        /// This only contains instances of plugin _pluginInstance (not extensions).  Keyed by PluginInstance.GetType().Assembly.Fullname.          
        /// </summary>
        private Dictionary<string, ILorveRiaPlugin> _pluginInstancesByFullName = new Dictionary<string, ILorveRiaPlugin>();

        /// <summary>
        /// This dictionary contains a list of AppDomains which house plugins that we've loaded.  It's Keyed by PluginType.AssemblyQualifiedName.
        /// </summary>
        private Dictionary<string, PluginInsideAppDomain<ILorveRiaPlugin>> _pluginDomains;

        private List<String> _loadedAssemblies = new List<String>();

        private List<IFrameworkEventSubscriber> _frameworkEventSubscribers = new List<IFrameworkEventSubscriber>();

        /// <summary>
        /// This AppDomain is used for loading assemblies when detecting plugins.
        /// </summary>
        private AppDomain _testLoadDomain;

        /// <summary>
        /// This AssemblyResolver object is set up on the main app domain - to help locate the plugins when instantiating them.
        /// </summary>
        private AssemblyResolver _frameworkAssemblyResolver;

        /// <summary>
        /// This AssemblyResolver object is set up on the _testLoadDomain - to help load plugin assemblies and detect plugins.
        /// </summary>
        private AssemblyResolver _testLoadResolver;

        private IFrameworkProject _frameworkProject = null;
        private ExceptionHandler _exceptionHandler = null;
        private VoidHandler _writeToHardwareHandler = null;

        /// stores the most recently handled event values (keyed by field only) to reduce the number of events fired
        private Dictionary<FieldValuePair, ushort> _lastEventValues = new Dictionary<FieldValuePair, ushort>();
        private IProjectHierarchy _hierarchy;
        private bool _pushingProjectStream = false;


        /// <summary>
        /// The singleton is created when the type is first used. Its constructor registers with the
        /// event publisher and binding manager, so those must be available by then.
        /// </summary>
        private static PluginManager _instance = new PluginManager();
        private PluginManager()
        {
            _exceptionHandler = null;
            _writeToHardwareHandler = null;
            // The test domain and the embedded contract assembly are set up before the framework
            // resolver is created.
            reloadTestDomain();
            _frameworkAssemblyResolver = new AssemblyResolver(AppDomain.CurrentDomain, pluginsFolder);

            ObjectFactory.GetInstance<IEventPublisher>().AddListener(this);
            BindingRuleManager.Instance.RegisterAnyFieldChangedListener(new FieldValuePair.FvpChangeHandler(handleAnyRegisterChanged));
        }

        /// <summary>
        /// The listener is removed in a finalizer, which runs only when the singleton is collected,
        /// normally at shutdown.
        /// </summary>
        ~PluginManager()
        {
            ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
        }

        /// <summary>
        /// Singleton Accessor
        /// </summary>
        public static PluginManager Instance { get { return _instance; } }
        
        /// <summary>
        /// Get a list of plugins which have a toolbar but no dialog
        /// </summary>
        public IEnumerable<IToolbarExtension> ToolbarExtensions
        {
            get
            {
                foreach (KeyValuePair<string, ILorveRiaPlugin> kvp in _pluginInstancesByQualifiedName)
                {
                    // Plugins that are both toolbar and dialog extensions are left out here and
                    // reported through the dialog lists instead.
                    if (kvp.Value is IToolbarExtension && !(kvp.Value is IDialogExtension))
                    {
                        yield return kvp.Value as IToolbarExtension;
                    }
                }
            }
        }

        /// <summary>
        /// Get a list of plugins which have a dialog that is dockable (not modal dialogs)
        /// </summary>
        public IEnumerable<IDialogExtension> DockableDialogExtensions
        {
            get
            {
                foreach (KeyValuePair<string, ILorveRiaPlugin> kvp in _pluginInstancesByQualifiedName)
                {
                    // Being dockable is checked by interface name, but the plugin is then cast to
                    // IDialogExtension; a null cast result would throw on ShowType.
                    if (kvp.Value.GetType().GetInterface(typeof(IDockableDialogExtension).FullName) != null)
                    {
                        // only go with IDialogExtension if it's dockable
                        if ((kvp.Value as IDialogExtension).ShowType == DialogType.Dockable)
                        {
                            yield return kvp.Value as IDialogExtension;
                        }
                    }
                }
            }
        }

        public IEnumerable<IExternalDialogExtension> ExternalDialogExtensions
        {
            get
            {
                foreach (KeyValuePair<string, ILorveRiaPlugin> kvp in _pluginInstancesByQualifiedName)
                {
                    if (kvp.Value.GetType().GetInterface(typeof(IExternalDialogExtension).FullName) != null)
                    {
                        // only go with IExternalDialogExtension if it's ExternalSingleton
                        if ((kvp.Value as IExternalDialogExtension).ShowType == DialogType.ExternalSingleton)
                        {
                            yield return kvp.Value as IExternalDialogExtension;
                        }
                    }
                }
            }
        }

        public IFrameworkProject FrameworkProject
        {
            get { return this; }
        }

        /// <summary>
        /// Set a custom exception handler you want invoked whenever plugins throw exceptions.   This way the Shell project could pop up log dialogs, or maybe log it to a file
        /// </summary>
        public ExceptionHandler ExceptionHandler
        {
            get { return _exceptionHandler; }
            set { _exceptionHandler = value; }
        }

        public VoidHandler WriteToHardwareHandler
        {
            get { return _writeToHardwareHandler; }
            set { _writeToHardwareHandler = value; }
        }

        protected string pluginsFolder { get { return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "plugins"); } }

        public event EventHandler ProjectChangedInFramework;

        /// <summary>
        /// This finds candidate Plugins and installs them.
        /// </summary>
        public void DetectPlugins()
        {
            // Detection only runs on Windows 8 or later and only when the plugins folder next to
            // the executable exists.
            if (Utils.IsOsAtLeastWindows8 && Directory.Exists(pluginsFolder))
            {
                string[] dirs = Directory.GetFiles(pluginsFolder);
                foreach (string dir in dirs)
                {
                    Trace.WriteLine(string.Format("Found Assembly in plugins folder: '{0}'.  \n\tDetecting Plugins in this Assembly...", dir));
                    detectPluginsInAssembly(dir);
                }
            }
        }

        public Form ConstructExternalDialog(IExternalDialogExtension extension)
        {
            // The form is created in the same domain as the plugins, from the assembly that
            // defines the form type.
            return (Form)_testLoadDomain.CreateInstanceAndUnwrap(extension.DialogFormType.Assembly.FullName, extension.DialogFormType.FullName);
        }

        // this function grabs a dump of the current project
        public Stream GetProjectFromFramework()
        {
            // The stream is rewound to the start so callers can read it directly. The caller owns
            // and disposes it.
            MemoryStream streamToPush = new MemoryStream();
            IProjectHierarchy projectHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();

            // The hierarchy is serialized under its lock, so it cannot change while it is being
            // saved.
            lock (projectHierarchy.Locker)
            {
                IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
                PersistedProject persistedProject = new PersistedProject("dummy", projectHierarchy, projectConfigState);
                ObjectFactory.GetInstance<IProjectRepository>().SaveProjectToStream(persistedProject, streamToPush, true);
            }

            streamToPush.Flush();
            streamToPush.Seek(0, SeekOrigin.Begin);
            return streamToPush;
        }

        // this function allows the caller to push a project (in stream form) to the framework
        public void PushProjectToFramework(Stream streamToPush)
        {
            try
            {
                // The flag is set and the cache cleared before the stream is loaded, because
                // loading raises field-changed callbacks that handleAnyRegisterChanged must
                // ignore. The finally block resets the flag even if the load or compare throws.
                _pushingProjectStream = true;
                _lastEventValues.Clear();

                // The current project is captured before the pushed stream replaces the config
                // state; the comparison below needs this snapshot of the old state.
                using (Stream intialStream = GetProjectFromFramework())
                {
                    // substitute in the streamToPush into the ProjectConfigState
                    ObjectFactory.GetInstance<IProjectConfigState>().LoadProjectFromStreamLiteweight(streamToPush);

                    // now compare the ProjectConfigState to the old stream
                    ProjectConfigState.CompareResult result = ObjectFactory.GetInstance<IProjectConfigState>().CompareConfigAgainstStream(intialStream);

                    // did it structurally change?
                    if (result.SameStructure)
                    {
                        // it must have only changed config values - so mark everything that changed as dirty
                        foreach (KeyValuePair<IChip, List<PagePropertyBag.FieldValueCompare>> chipKvp in result.AllCompareDifferences)
                        {
                            foreach (PagePropertyBag.FieldValueCompare FVC in chipKvp.Value)
                            {
                                // OK the plugin says to use these new values.  Set the value as dirty so it'll write.   The user can then explicitly say to Read/Write the values
                                // and then it'll read it in.
                                FVC.Reference.MarkDirty();
                            }
                        }
                    }
                }
            }
            finally
            {
                // The pushed stream is disposed here whether or not the push succeeds, so callers
                // must not use it afterwards.
                streamToPush.Dispose();
                _pushingProjectStream = false;
            }

            // The refresh is requested only after the flag is cleared and only when no exception
            // escaped the push.
            ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyRegisterRefresh();
        }

        // this function is the same as PushProjectToFramework but then it also instructs the framework
        // to write the current config the to hardware (equivalent of a Ctrl-W)
        public void PushProjectAndWriteToHardware(Stream streamToPush)
        {
            PushProjectToFramework(streamToPush);
            if (WriteToHardwareHandler != null)
            {
                WriteToHardwareHandler();
            }
        }

        public void HandleEvent(HierarchyChanged subject)
        {
            if (ProjectChangedInFramework != null)
            {
                // Subscribers are told first, and then the change cache is cleared so that every
                // field's next value is forwarded again.
                ProjectChangedInFramework(this, new System.EventArgs());
            }

            _lastEventValues.Clear();
        }

        public void HandleExceptionFromPlugIn(System.Exception exceptionToHandle)
        {
            if (_exceptionHandler != null)
            {
                _exceptionHandler(exceptionToHandle);
            }
        }

        public void AddMessageToLog(string strLogMessage)
        {
            Trace.WriteLine(strLogMessage);
        }

        public void RegisterForFrameworkEvents(IFrameworkEventSubscriber subscriber)
        {
            // Subscribing twice has no effect; each subscriber is notified once per change, in the
            // order it registered.
            if (!_frameworkEventSubscribers.Contains(subscriber))
            {
                _frameworkEventSubscribers.Add(subscriber);
            }
        }

        public int GetStatus()
        {
            return PRINOMEX.PropertyStuff.AppPreferences.D();
        }

        public string GetTitleForFullName(string strFullName)
        {
            string strReturn = String.Empty;
            // An unknown assembly name gives an empty string, not an exception.
            if (_pluginInstancesByFullName.ContainsKey(strFullName))
            {
                strReturn = _pluginInstancesByFullName[strFullName].PluginInfo.Name;
            }
            return strReturn;
        }

        private void handleAnyRegisterChanged(FieldValuePair fvp)
        {
            // Changes raised while a pushed project is being loaded are not forwarded, so
            // subscribers do not receive their own pushed values back as register events.
            if (!_pushingProjectStream)
            {
                if (_hierarchy == null)
                {
                    _hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
                }

                // PMBus command change
                ushort val = fvp.CurrentValue.RawUShortVal; // hex only please - compatible with DirectRegValuesStruct that we'll be using on the plugin side

                // A notification goes out only when this field has no cached value yet or its raw
                // value differs from the cached one; repeats of the same value are dropped. The
                // cache is emptied on hierarchy changes and at the start of a project push, so the
                // first change after either is always forwarded.
                if (!_lastEventValues.ContainsKey(fvp) || _lastEventValues[fvp] != val)
                {
                    foreach (IFrameworkEventSubscriber fes in _frameworkEventSubscribers)
                    {
                        // The chip is looked up once per subscriber; if the chip id is not in the
                        // hierarchy, no subscriber is told and the value is still cached below.
                        IChip chip = _hierarchy.GetChip(fvp.WorkingModes.PageRef.ChipId);
                        if (chip != null)
                        {
                            int id = chip.GetUNumber();
                            IRegValueInfo regValueInfo = new RegValueInfo(fvp.PmbusCommand.Name, fvp.PmbusCommand.Command, val);
                            IDevicePageContext devicePageContext = new DevicePageContext(id, fvp.WorkingModes.PageRef.PageNum);

                            fes.ConfigRegisterChanged(regValueInfo, devicePageContext);
                        }
                    }
                }

                // save the value in a local cache so that the same value isn't pushed again
                _lastEventValues[fvp] = val;
            }
        }

        private void detectPluginsInAssembly(string assemblyFilepath)
        {
            // Only files ending in .dll, in any letter case, are inspected; other files are
            // skipped silently.
            if (Path.GetExtension(assemblyFilepath).ToUpper() == ".DLL")
            {
                try
                {
                    string assemblyName = AssemblyName.GetAssemblyName(assemblyFilepath).FullName;
                    Trace.WriteLine(string.Format("The Assembly Name is '{0}'", assemblyName));

                    Trace.WriteLine("Reading Raw Bytes...");
                    byte[] assemblyBytes = File.ReadAllBytes(assemblyFilepath);
                    Utils.StartupLog("End ReadAllBytes");

                    Trace.WriteLine("Attempting to Load this Assembly...");
                    // Loading from a byte array leaves the file on disk unlocked; this loaded copy
                    // is only used to enumerate types.
                    Assembly assemblyLoaded = Assembly.Load(assemblyBytes);
                    Utils.StartupLog("End Assembly.Load");

                    // GetTypes throws ReflectionTypeLoadException when a dependency cannot be
                    // resolved; that whole assembly is then skipped.
                    Type[] potentialPlugInTypes = assemblyLoaded.GetTypes();
                    Trace.WriteLine(string.Format("Found {0} types in this assembly that we need to check against plugin types...", potentialPlugInTypes.Length));
                    Utils.StartupLog("End GetTypes");

                    int pluginCounter = 0;

                    foreach (Type potentialPlugInType in potentialPlugInTypes)
                    {
                        if (isPlugin(potentialPlugInType))
                        {
                            Type pluginType = potentialPlugInType;
                            pluginCounter++;

                            // A null or empty qualified name becomes an empty string, so only one
                            // such plugin can be registered.
                            string qualifiedName = string.IsNullOrEmpty(pluginType.AssemblyQualifiedName) ? string.Empty : pluginType.AssemblyQualifiedName;
                            string fullName = string.IsNullOrEmpty(pluginType.Assembly.FullName) ? string.Empty : pluginType.Assembly.FullName;

                            Trace.WriteLine(string.Format("Found Plugin '{0}' in DLL '{1}'", qualifiedName, assemblyFilepath));

                            // The file is loaded into the domain before the instance is created,
                            // because CreateInstanceAndUnwrap finds the type by assembly name.
                            // loadAssembly skips paths it has already loaded.
                            loadAssembly(assemblyFilepath);

                            // Install runs before the plugin is registered. If it throws, the
                            // plugin is not added to any dictionary and the generic catch below
                            // reloads the domain.
                            ILorveRiaPlugin testConstructedPlugin = constructPlugin(pluginType);

                            // only one instance allowed - we don't want more instances
                            // of plugins - we share plugin toolbar objects
                            _pluginInstancesByQualifiedName.Add(qualifiedName, testConstructedPlugin);
                            if (!_pluginInstancesByFullName.ContainsKey(fullName))
                            {
                                _pluginInstancesByFullName.Add(fullName, testConstructedPlugin);
                            }

                            // The version kept here comes from the plugin's own PluginInfo, not
                            // from the assembly metadata.
                            _plugins.Add(qualifiedName, new PluginInfo(pluginType, assemblyFilepath, testConstructedPlugin.PluginInfo.Version));
                        }
                    }
                    Utils.StartupLog("End foreach potentialPlugInType");
                    Trace.WriteLine(string.Format("Assembly '{0}' contains {1} plugins", assemblyFilepath, pluginCounter));
                }
                catch (ReflectionTypeLoadException plugWrapperException)
                {
                    Trace.WriteLine(string.Format("Error Detecting Types in plugin assembly '{0}': ", plugWrapperException.ToString()));
                    if (plugWrapperException.LoaderExceptions.Length > 0)
                    {
                        Trace.WriteLine("LoaderExceptions Follow: ");
                        foreach (Exception exception in plugWrapperException.LoaderExceptions)
                        {
                            Trace.WriteLine("-----------------------");
                            Trace.WriteLine(exception.ToString());
                            Trace.WriteLine("");
                            Trace.WriteLine("");
                        }
                    }

                    // After any failure the domain setup runs again: the resolver is recreated and
                    // the embedded LorveRia.Plugin assembly is loaded again before the next file.
                    reloadTestDomain();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Error Loading Plugin: " + ex.ToString());
                    reloadTestDomain();
                }

            }
        }

        private ILorveRiaPlugin constructPlugin(Type pluginType)
        {
            ILorveRiaPlugin plugin = (ILorveRiaPlugin)_testLoadDomain.CreateInstanceAndUnwrap(pluginType.Assembly.FullName, pluginType.FullName);
            plugin.Install(this);
            return plugin;
        }

        private void loadAssembly(string assemblyFilepath)
        {
            if (!_loadedAssemblies.Contains(assemblyFilepath))
            {
                this._testLoadDomain.Load(AssemblyName.GetAssemblyName(assemblyFilepath));
                _loadedAssemblies.Add(assemblyFilepath);
            }
        }

        private void reloadTestDomain()
        {
            AppDomainSetup currentDomainInfo = AppDomain.CurrentDomain.SetupInformation;

            currentDomainInfo.ApplicationBase = Path.Combine(new string[] { Path.GetDirectoryName(Application.ExecutablePath) });
            currentDomainInfo.PrivateBinPath = "plugins";
            // Plugins are created in the current domain, so the ApplicationBase and PrivateBinPath
            // values set above are changes to a copy of the setup and are not applied to any
            // domain.
            _testLoadDomain = AppDomain.CurrentDomain; // just use the same appDomain to avoid marshalling errors we've been getting...

            Trace.WriteLine("Setting up custom resolver...");
            _testLoadResolver = new AssemblyResolver(_testLoadDomain, pluginsFolder);

            // GAC resolve items for V3 plugin require LorveRia.Plugin to be loaded into the testLoad Domain (default V2 doesn't require this)

            Trace.WriteLine(string.Format("Loading the LorveRia.Plugin assembly"));
            // The plugin contract assembly is read from a resource embedded in the program's assembly (the entry assembly when the program runs);
            // if it is missing, GetManifestResourceStream returns null and the next line throws.
            string resourceName = "LorveRia.Shell.EmbeddedAssemblies.LorveRia.Plugin.dll";
            Assembly assembly = typeof(PluginManager).Assembly;
            using (Stream fileStream = assembly.GetManifestResourceStream(resourceName))
            {
                byte[] assemblyData = new byte[fileStream.Length];
                // A single Read call is assumed to fill the whole buffer; the returned count is
                // not checked.
                fileStream.Read(assemblyData, 0, assemblyData.Length);

                _testLoadDomain.Load(assemblyData);
            }

            Trace.WriteLine("DONE Loading the LorveRia.Plugin assembly...");
        }

        private bool isPlugin(Type typeToCheck)
        {
            return typeof(ILorveRiaPlugin).IsAssignableFrom(typeToCheck) && !typeToCheck.IsAbstract && !typeToCheck.IsInterface;
        }

        public class PluginInfo
        {
            private Type _pluginType;
            private string _pluginAssemblyFile;
            private Version _pluginAssemblyVersion;

            public PluginInfo(Type pluginType, string pluginAssemblyFile, Version pluginAssemblyVersion)
            {
                _pluginType = pluginType;
                _pluginAssemblyFile = pluginAssemblyFile;
                _pluginAssemblyVersion = pluginAssemblyVersion;
            }

            public Type PluginType { [DebuggerStepThrough] get { return _pluginType; } }
            public string PluginAssemblyFile { [DebuggerStepThrough] get { return _pluginAssemblyFile; } }
            public Version PluginAssemblyVersion { [DebuggerStepThrough] get { return _pluginAssemblyVersion; } }
        }
    }
}
