/*
 * Resolves assemblies that an AppDomain cannot find on its own, for both normal and
 * reflection-only loads. The constructor hooks both resolve events, and each leads into
 * resolveAssembly. That method searches in order: assemblies the domain already holds, cached by
 * full name; then a DLL embedded as a manifest resource in the executing assembly; then the files
 * of each registered folder. Names ending in .xmlserializers or .resources get null, and any other
 * name that no step finds raises an ApplicationException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;
using System.Reflection;
using System.Diagnostics;

namespace PluginManager
{
	[Serializable]
	public class AssemblyResolver 
	{
		private AppDomain _appDomain;
		private List<string> _folders = new List<string>();
        /// <summary>
        /// Cache of normal-load assemblies keyed by full name. It is filled lazily from the domain
        /// and kept apart from the reflection-only cache below, since each cache is filled from a
        /// different domain query.
        /// </summary>
        private Dictionary<string, Assembly> _loadedAssemblies = new Dictionary<string, Assembly>();

        //reflection only domain
        private Dictionary<string, Assembly> _reflectionOnlyLoadedAssemblies = new Dictionary<string, Assembly>();

        public AssemblyResolver(AppDomain appDomain, string pluginFolder)
        {
            _appDomain = appDomain;
            _folders.Add(pluginFolder);
            hook();
        }

        private Assembly reflectionOnlyResolveAssembly(string name)
        {
            return resolveAssembly(name, true);
        }

        private Assembly resolveAssembly(string name)
        {
            return resolveAssembly(name, false);
        }

        private Assembly resolveAssembly(string name, bool reflectionOnly)
        {
            AssemblyName n = new AssemblyName(name);
            // Returning null lets the runtime go on without this satellite or serializer assembly
            // instead of raising an error here.
            if (n.Name.EndsWith(".xmlserializers", StringComparison.OrdinalIgnoreCase) || n.Name.EndsWith(".resources", StringComparison.OrdinalIgnoreCase))
                return null;

            Trace.WriteLine(string.Format("Attempt to resolve plugin assembly = {0}{1}", name, reflectionOnly ? "(Reflection ONLY)" : ""));
            //trace current assemblies loaded....
            var availableAssemblies = reflectionOnly ? _reflectionOnlyLoadedAssemblies : _loadedAssemblies;

            if (!availableAssemblies.ContainsKey(name))
            {
                var loadedAssemblies = reflectionOnly ? _appDomain.ReflectionOnlyGetAssemblies() : _appDomain.GetAssemblies();
                foreach (Assembly loadedAssembly in loadedAssemblies)
                {
                    if (!availableAssemblies.ContainsKey(loadedAssembly.FullName))
                    {
                        availableAssemblies.Add(loadedAssembly.FullName, loadedAssembly);
                        Trace.WriteLine(string.Format("Adding Loaded Assembly to our list of loaded assemblies: '{0}'", loadedAssembly.FullName));
                    }
                }
            }

            // see if any of the loaded assemblies has full assembly string, which is more specific than SimpleName
            var defaultKeyValuePair = new KeyValuePair<string, Assembly>();
            // Compares exact full display names, so a request that carries only a simple name such
            // as 'Foo' matches nothing here and falls through to loading.
            var loadedAssemblyByFullName = availableAssemblies.FirstOrDefault(a => a.Value.FullName == name);
            // When nothing matches, FirstOrDefault yields a default pair with a null key and
            // value, so being equal to a default pair means not found.
            if (loadedAssemblyByFullName.Equals(defaultKeyValuePair))
                Trace.WriteLine("This assembly is NOT yet loaded, so we need to load it");
            else
            {
                Trace.WriteLine("Assembly already loaded so returning existing assembly");
                return loadedAssemblyByFullName.Value;
            }

            //try to load from embedded assembly...
            string resourcePath = "LorveRia.Shell.EmbeddedAssemblies." + new AssemblyName(name).Name + ".dll";
            Trace.WriteLine("Resolving with Resource: " + resourcePath);
            // The resource name is the fixed prefix, then the simple name, then '.dll'. A null
            // resource info means there is no such embedded file, so the search moves on to the
            // folders.
            if (Assembly.GetExecutingAssembly().GetManifestResourceInfo(resourcePath) != null)
            {
                using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourcePath))
                {
                    byte[] block = new byte[stream.Length];
                    stream.Read(block, 0, block.Length);
                    if (reflectionOnly)
                        return Assembly.ReflectionOnlyLoad(block);
                    return Assembly.Load(block);
                }
            }

            //try to load assemblies from our plugins folder
            string file = null;
            Trace.WriteLine("Looking for referenced Assembly in plugins folder...");
            foreach (string dir in _folders)
            {
                // Enumerates .dll files before .exe files and takes the first whose simple name
                // equals the request, ignoring case and version, so among duplicates the first
                // enumerated wins.
                file = new[] { "*.dll", "*.exe" }.SelectMany(filter => Directory.EnumerateFiles(dir, filter))
                    .FirstOrDefault(f =>
                    {
                        try
                        {
                            string assemblyName = AssemblyName.GetAssemblyName(f).Name;
                            Trace.WriteLine(string.Format("Found Assembly in plugins folder: '{0}'", assemblyName));
                            return n.Name.Equals(assemblyName, StringComparison.OrdinalIgnoreCase);
                        }
                        catch (BadImageFormatException)
                        {
                            // A file that is not a managed assembly is skipped. Any other failure
                            // reading its name stops the whole search with an ApplicationException
                            // naming that file.
                            return false;
                        }
                        catch (Exception e)
                        {
                            throw new ApplicationException("Error loading assembly " + f, e);
                        }
                    });

                if (file == null)
                    Trace.WriteLine("Assembly not found");
                else
                {
                    Trace.WriteLine(string.Format("Assembly found.  Loading{0}...", reflectionOnly ? "(Reflection ONLY)" : ""));
                    if (reflectionOnly)
                        return Assembly.ReflectionOnlyLoadFrom(file);
                    return Assembly.LoadFrom(file);
                }
            }

            //assembly not found
            throw new ApplicationException(string.Format("Assembly '{0}' not found", name));
        }

        private void hook()
        {
            _appDomain.AssemblyResolve += (sender, args) => resolveAssembly(args.Name);
            _appDomain.ReflectionOnlyAssemblyResolve += (sender, args) => reflectionOnlyResolveAssembly(args.Name);
        }
    }
}
