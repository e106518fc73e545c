// Stand-in for StyletIoC (Stylet is not served by NuGet here): modules, ToAllImplementations and a
// container that a program's start builds, with only what ZalmeFen.Procedure and its example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Stylet;

namespace StyletIoC
{
    public abstract class StyletIoCModule
    {
        internal readonly List<Type> AllImplementationsOf = new List<Type>();

        protected abstract void Load();

        protected Binding Bind<TService>()
        {
            return new Binding(this, typeof(TService));
        }

        internal void LoadBindings()
        {
            AllImplementationsOf.Clear();
            Load();
        }

        public sealed class Binding
        {
            private readonly StyletIoCModule module;
            private readonly Type service;

            internal Binding(StyletIoCModule module, Type service)
            {
                this.module = module;
                this.service = service;
            }

            /// <summary>
            /// Registers every concrete implementation of the service, each under its short type name.
            /// </summary>
            public void ToAllImplementations()
            {
                module.AllImplementationsOf.Add(service);
            }
        }
    }

    /// <summary>
    /// Built from modules over the assemblies that hold the implementations. A keyed Get returns a new
    /// instance each time; IEventAggregator (no key) is the container's one shared EventAggregator.
    /// An unknown service or key throws.
    /// </summary>
    public sealed class StyletIoCContainer
    {
        private readonly Dictionary<(Type, string), Func<object>> factories = new Dictionary<(Type, string), Func<object>>();

        public StyletIoCContainer(IEnumerable<Assembly> assemblies, params StyletIoCModule[] modules)
        {
            var eventAggregator = new EventAggregator();
            factories.Add((typeof(IEventAggregator), null), () => eventAggregator);
            Type[] types = assemblies.SelectMany(a => a.GetTypes())
                .Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null)
                .ToArray();
            foreach (StyletIoCModule module in modules)
            {
                module.LoadBindings();
                foreach (Type service in module.AllImplementationsOf)
                {
                    foreach (Type type in types.Where(service.IsAssignableFrom))
                    {
                        factories.Add((service, type.Name), () => Activator.CreateInstance(type));
                    }
                }
            }
        }

        public object Get(Type service, string key = null)
        {
            if (!factories.TryGetValue((service, key), out Func<object> factory))
            {
                throw new InvalidOperationException("No registration for " + service.Name + " with key '" + key + "'");
            }
            return factory();
        }
    }
}
