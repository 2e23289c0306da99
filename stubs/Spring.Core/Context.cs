// Part of a small working replacement of Spring.NET's object container (Spring.Core), which no
// registry serves: contexts read from Spring's objects XML, and the registry of contexts that the
// program's .config file declares.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml;
using Common.Logging;
using Spring.Objects;
using Spring.Objects.Factory;
using Spring.Objects.Factory.Config;

namespace Spring.Context.Support
{
    /// <summary>
    /// A context holding object definitions, the objects made from them and a parent that is asked
    /// for the names it lacks
    /// </summary>
    public abstract class AbstractApplicationContext : IApplicationContext
    {
        private readonly IApplicationContext parent;
        private readonly Dictionary<string, ObjectDefinition> definitions;
        private readonly Dictionary<string, object> objects = new Dictionary<string, object>();

        /// <summary>Creates an empty context</summary>
        protected AbstractApplicationContext(string name, bool caseSensitive, IApplicationContext parent)
        {
            Name = name;
            this.parent = parent;
            definitions = new Dictionary<string, ObjectDefinition>(caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Fetches the name of the context</summary>
        public string Name { get; private set; }

        /// <summary>Returns whether this context itself defines the object</summary>
        public bool ContainsObjectDefinition(string name)
        {
            return definitions.ContainsKey(name);
        }

        /// <summary>Fetches this context's definition of the object</summary>
        public IObjectDefinition GetObjectDefinition(string name)
        {
            return definitions[name];
        }

        /// <summary>Returns whether this context or a parent defines the object</summary>
        public bool ContainsObject(string name)
        {
            return ContainsObjectDefinition(name) || (parent != null && parent.ContainsObject(name));
        }

        /// <summary>Fetches the object of the name, made, named, handed this context and configured on first request</summary>
        public object GetObject(string name)
        {
            if (!ContainsObjectDefinition(name) && parent != null)
                return parent.GetObject(name);
            object target;
            if (!objects.TryGetValue(name, out target))
            {
                target = Activator.CreateInstance(Type.GetType(definitions[name].TypeName, true));
                objects[name] = target;
                IObjectNameAware named = target as IObjectNameAware;
                if (named != null)
                    named.ObjectName = name;
                IApplicationContextAware aware = target as IApplicationContextAware;
                if (aware != null)
                    aware.ApplicationContext = this;
                ConfigureObject(target, name);
            }
            return target;
        }

        /// <summary>Sets the properties that the named definition lists on an existing object, converting their text</summary>
        public object ConfigureObject(object target, string name)
        {
            if (!ContainsObjectDefinition(name) && parent != null)
                return parent.ConfigureObject(target, name);
            foreach (PropertyValue value in definitions[name].PropertyValues)
            {
                PropertyInfo property = target.GetType().GetProperty(value.Name);
                property.SetValue(target, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string) value.Value));
            }
            return target;
        }

        /// <summary>Adds a definition, replacing one of the same name</summary>
        internal void Define(string name, ObjectDefinition definition)
        {
            definitions[name] = definition;
        }

        /// <summary>Makes each object whose definition is not lazy</summary>
        protected void CreateEagerObjects()
        {
            foreach (string name in definitions.Where(definition => !definition.Value.Lazy).Select(definition => definition.Key).ToList())
                GetObject(name);
        }
    }

    /// <summary>
    /// A context read from Spring's objects XML files
    /// </summary>
    public class XmlApplicationContext : AbstractApplicationContext
    {
        /// <summary>Reads the definitions at the file:// locations, then makes the objects not marked lazy</summary>
        public XmlApplicationContext(string name, bool caseSensitive, IApplicationContext parent, params string[] locations)
            : base(name, caseSensitive, parent)
        {
            foreach (string location in locations)
            {
                XmlDocument document = new XmlDocument();
                document.Load(location.StartsWith("file://") ? location.Substring("file://".Length) : location);
                bool lazyByDefault = document.DocumentElement.GetAttribute("default-lazy-init") == "true";
                foreach (XmlElement element in Children(document.DocumentElement, "object"))
                {
                    string lazy = element.GetAttribute("lazy-init");
                    ObjectDefinition definition = new ObjectDefinition
                    {
                        TypeName = element.GetAttribute("type"),
                        Lazy = lazy.Length == 0 ? lazyByDefault : lazy == "true"
                    };
                    foreach (XmlElement property in Children(element, "property"))
                        definition.PropertyValues.Add(new PropertyValue(property.GetAttribute("name"), property.GetAttribute("value")));
                    Define(element.GetAttribute("name"), definition);
                }
            }
            CreateEagerObjects();
        }

        internal static IEnumerable<XmlElement> Children(XmlElement parent, string name)
        {
            return parent.ChildNodes.OfType<XmlElement>().Where(element => element.LocalName == name);
        }
    }

    /// <summary>
    /// The definition of an object read from XML
    /// </summary>
    internal class ObjectDefinition : IObjectDefinition
    {
        public string TypeName { get; set; }

        public bool Lazy { get; set; }

        public IList<PropertyValue> PropertyValues { get; } = new List<PropertyValue>();
    }

    /// <summary>
    /// The contexts of the program, keyed by name
    /// </summary>
    public static class ContextRegistry
    {
        private static readonly Dictionary<string, IApplicationContext> contexts = new Dictionary<string, IApplicationContext>();
        private static IApplicationContext root;

        /// <summary>Fetches the root context, loading the contexts that the .config file declares under spring/context on the first call</summary>
        public static IApplicationContext GetContext()
        {
            if (root == null)
            {
                List<IApplicationContext> loaded = new List<IApplicationContext>();
                try
                {
                    XmlDocument config = new XmlDocument();
                    config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                    Load((XmlElement) config.SelectSingleNode("/configuration/spring/context"), null, loaded);
                }
                catch (Exception e)
                {
                    throw new ConfigurationException("Error loading the contexts of the configuration", e);
                }
                loaded.ForEach(RegisterContext);
                root = loaded[0];
            }
            return root;
        }

        /// <summary>Fetches a registered context, loading the configuration first if need be</summary>
        public static IApplicationContext GetContext(string name)
        {
            GetContext();
            return contexts[name];
        }

        /// <summary>Registers a context under its name; a name already registered throws</summary>
        public static void RegisterContext(IApplicationContext context)
        {
            if (IsContextRegistered(context.Name))
                throw new InvalidOperationException("Existing context '" + context.Name + "' already registered.");
            contexts[context.Name] = context;
        }

        /// <summary>Returns whether a context of the name is registered</summary>
        public static bool IsContextRegistered(string name)
        {
            return contexts.ContainsKey(name);
        }

        /// <summary>Reads a context element and its nested contexts, which get it as their parent</summary>
        private static void Load(XmlElement element, IApplicationContext parent, List<IApplicationContext> loaded)
        {
            string name = element.GetAttribute("name");
            string[] locations = XmlApplicationContext.Children(element, "resource").Select(resource => resource.GetAttribute("uri")).ToArray();
            IApplicationContext context = new XmlApplicationContext(name.Length == 0 ? "spring.root" : name, true, parent, locations);
            loaded.Add(context);
            foreach (XmlElement child in XmlApplicationContext.Children(element, "context"))
                Load(child, context, loaded);
        }
    }
}
