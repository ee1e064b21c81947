// Stand-in for StructureMap 2.x's static ObjectFactory (GetInstance, InjectStub). It keeps no container of its
// own: it answers from the program's container, Linear.Common.ObjectFactory (Castle Windsor), and a stub
// injected here is pinned in that container, so later calls through either facade get the injected instance.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;
using Castle.Windsor;

namespace StructureMap
{
    public static class ObjectFactory
    {
        private const string ProgramFactoryType = "Linear.Common.ObjectFactory";
        private static readonly object _lock = new object();
        private static PropertyInfo _containerProperty;
        private static IWindsorContainer _selectorOwner;
        private static readonly PinnedSelector _pinned = new PinnedSelector();
        private static int _stubCount;

        public static T GetInstance<T>()
        {
            return (T)GetInstance(typeof(T));
        }

        public static object GetInstance(Type pluginType)
        {
            return Container.Resolve(pluginType);
        }

        /// <summary>
        /// Registers the stub under a name of its own and pins it as the answer for the type.
        /// </summary>
        public static void InjectStub(Type pluginType, object stub)
        {
            IWindsorContainer container = Container;
            lock (_lock)
            {
                string name = "StructureMap.InjectStub." + pluginType.FullName + "." + (++_stubCount);
                container.Register(Component.For(pluginType).Instance(stub).Named(name));
                _pinned.Pin(pluginType, name);
            }
        }

        private static IWindsorContainer Container
        {
            get
            {
                lock (_lock)
                {
                    if (_containerProperty == null)
                    {
                        Type factory = AppDomain.CurrentDomain.GetAssemblies()
                            .Select(a => a.GetType(ProgramFactoryType, false))
                            .FirstOrDefault(t => t != null);
                        if (factory == null)
                            throw new InvalidOperationException(ProgramFactoryType + " is not loaded");
                        _containerProperty = factory.GetProperty("Container", BindingFlags.Public | BindingFlags.Static);
                    }
                    var container = _containerProperty.GetValue(null, null) as IWindsorContainer;
                    if (container == null)
                        throw new InvalidOperationException(ProgramFactoryType + " has no container yet (InitContainer was not called)");
                    if (!ReferenceEquals(container, _selectorOwner))
                    {
                        // A new container starts with no pins.
                        _pinned.Clear();
                        container.Kernel.AddHandlerSelector(_pinned);
                        _selectorOwner = container;
                    }
                    return container;
                }
            }
        }

        /// <summary>
        /// Makes the container hand out the component last injected for a type, ahead of the others.
        /// </summary>
        private sealed class PinnedSelector : IHandlerSelector
        {
            private readonly Dictionary<Type, string> _names = new Dictionary<Type, string>();

            public void Pin(Type service, string name)
            {
                lock (_names) _names[service] = name;
            }

            public void Clear()
            {
                lock (_names) _names.Clear();
            }

            public bool HasOpinionAbout(string key, Type service)
            {
                lock (_names) return key == null && service != null && _names.ContainsKey(service);
            }

            public IHandler SelectHandler(string key, Type service, IHandler[] handlers)
            {
                string name;
                lock (_names) _names.TryGetValue(service, out name);
                return handlers.FirstOrDefault(h => h.ComponentModel.Name == name);
            }
        }
    }
}
