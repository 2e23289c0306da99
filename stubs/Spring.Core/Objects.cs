// Part of a small working replacement of Spring.NET's object container (Spring.Core), which no
// registry serves: the interfaces and values that its contexts hand to and read from objects.
using System.Collections.Generic;
using Spring.Objects;

namespace Spring.Objects
{
    /// <summary>
    /// A property's name and the value that a definition sets it to
    /// </summary>
    public class PropertyValue
    {
        /// <summary>Creates the property value</summary>
        public PropertyValue(string name, object value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>Fetches the name of the property</summary>
        public string Name { get; private set; }

        /// <summary>Fetches the value of the property</summary>
        public object Value { get; private set; }
    }
}

namespace Spring.Objects.Factory
{
    /// <summary>
    /// An object that is told the name it is defined under
    /// </summary>
    public interface IObjectNameAware
    {
        /// <summary>Sets the name of the object's definition</summary>
        string ObjectName { set; }
    }
}

namespace Spring.Objects.Factory.Config
{
    /// <summary>
    /// How a context makes and configures an object
    /// </summary>
    public interface IObjectDefinition
    {
        /// <summary>Fetches the values that the object's properties are set to</summary>
        IList<PropertyValue> PropertyValues { get; }
    }
}

namespace Spring.Context
{
    /// <summary>
    /// A named registry of object definitions and the objects made from them
    /// </summary>
    public interface IApplicationContext
    {
        /// <summary>Fetches the name of the context</summary>
        string Name { get; }

        /// <summary>Returns whether this context or a parent defines the object</summary>
        bool ContainsObject(string name);

        /// <summary>Fetches the object of the name, made on first request</summary>
        object GetObject(string name);

        /// <summary>Sets the properties that the named definition lists on an existing object</summary>
        object ConfigureObject(object target, string name);
    }

    /// <summary>
    /// An object that is handed the context that made it
    /// </summary>
    public interface IApplicationContextAware
    {
        /// <summary>Sets the context that made the object</summary>
        IApplicationContext ApplicationContext { set; }
    }
}
