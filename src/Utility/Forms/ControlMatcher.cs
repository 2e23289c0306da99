using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Context.Support;
using Spring.Objects;
using Spring.Objects.Factory;
using Spring.Objects.Factory.Config;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using Spring.Context;
using Common.Logging;

namespace libEveMapNG.Utility.Forms
{
    /// <summary>
    /// Core class that finds Active Context objects that match Controls and Components
    /// </summary>
    public class ControlMatcher : IApplicationContextAware, IObjectNameAware
    {
        /// <summary>Binding flags used to discover Accessible Properties</summary>
        protected const BindingFlags BINDING_FLAGS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;

        /// <summary>Object namepsace for Spring.NET configuration</summary>
        protected const string SPRING_NAMESPACE = "http://www.springframework.net";

        /// <summary>The base Context object for Spring.NET</summary>
        protected static IApplicationContext _applicationContext;

        /// <summary>Fetches the instance object of this class from the User Context</summary>
        public static ControlMatcher GetInstance()
        {
            // A configuration failure is taken to come from a bad user.prefs.xml, so that fixed
            // file is deleted and loading is tried once more; a second failure propagates.
            try
            {
                ContextRegistry.GetContext();
            }
            catch (ConfigurationException)
            {
                if (System.IO.File.Exists("user.prefs.xml"))
                {
                    System.IO.File.Delete("user.prefs.xml");
                }

                ContextRegistry.GetContext();
            }

            // Relies on Spring having set both the static context and the object name on some
            // instance before this is called.
            return (ControlMatcher)_applicationContext.GetObject(_springName);
        }

        protected static string _springName;

        /// <summary>Name of the object defined by Spring.NET that represents this class</summary>
        /// <seealso cref="GetInstance">GetInstance</seealso>
        public string ObjectName { set { _springName = value; } }

        /// <summary>Name of the default context object</summary>
        protected string _defaultsContextName = "defaults";
        protected Spring.Context.IApplicationContext _defaultsContext = null;

        /// <summary>Fetches or sets the default context object. Once changed, LoadControlPreferences will use this context</summary>
        /// <seealso cref="UserContextName">UserContextName Property</seealso>
        /// <seealso cref="LoadControlPreferences">LoadControlPreferences Method</seealso>
        public string DefaultsContextName { set { _defaultsContextName = value; } }
        /// <summary>Fetches the application context for defaults</summary>
        public IApplicationContext DefaultsContext
        {
            get
            {
                // Refetched whenever the configured name no longer matches the cached context.
                if (_defaultsContext == null || _defaultsContextName != _defaultsContext.Name)
                {
                    _defaultsContext = ContextRegistry.GetContext(_defaultsContextName);
                }

                return _defaultsContext;
            }
        }

        /// <summary>Name of the user context object</summary>
        protected string _userContextName = "user";
        protected Spring.Context.IApplicationContext _userContext = null;

        /// <summary>Fetches or sets the user context object. Once changed, LoadControlPreferences will use this context</summary>
        /// <seealso cref="DefaultsContextName">DefaultsContextName Property</seealso>
        /// <seealso cref="LoadControlPreferences">LoadControlPreferences Method</seealso>
        public string UserContextName
        {
            set
            {
                // Dropping the cached context forces UserContext to rebuild it under the new name.
                if (_userContextName != value)
                {
                    _userContext = null;
                }

                _userContextName = value;
            }
        }
        /// <summary>Fetches the application context for user defined settings</summary>
        public IApplicationContext UserContext
        {
            get
            {
                // The cache is only reused while its name still matches.
                if (_userContext != null && _userContext.Name == _userContextName)
                {
                    return _userContext;
                }

                // Makes sure the file exists on disk, writing an empty objects document if it is
                // missing, before Spring reads it.
                InsureUserFile();

                XmlApplicationContext context;
                try
                {
                    // The application context is the parent, so names missing from the user file
                    // fall back to it.
                    context = new XmlApplicationContext(_userContextName, true, _applicationContext, "file://" + _userFileName);
                }
                catch
                {
                    System.Console.Error.Write("Error fetching User Context " + _userFileName);
                    // Callers must handle null here; LoadControlPreferences then applies defaults
                    // only.
                    return null;
                }

                // The name stays registered to the first user context; a rebuilt one is only cached.
                if (!ContextRegistry.IsContextRegistered(context.Name))
                {
                    ContextRegistry.RegisterContext(context);
                }

                _userContext = context;
                return context;
            }
        }

        protected string _userFileName = "user.prefs.xml";
        protected XmlDocument _userXml;

        /// <summary>Fetches or sets the user modifiable settings file</summary>
        public string UserFileName
        {
            set
            {
                if (_userFileName != value)
                {
                    // Both caches belong to the old file and would otherwise keep serving or
                    // writing it.
                    _userContext = null;
                    _userXml = null;
                }

                _userFileName = value;
            }
        }
        /// <summary>Fetches the XmlDocument object represent the user modifiable settings file</summary>
        protected XmlDocument UserXml
        {
            get
            {
                if (_userXml != null)
                {
                    return _userXml;
                }

                // Loads the file when it exists and the document is still empty, or creates it.
                InsureUserFile();

                return _userXml;
            }
        }

        /// <summary>Gets and Sets the Application Context for inverision of control</summary>
        public IApplicationContext ApplicationContext
        {
            set
            {
                _applicationContext = value;
            }
        }

        /// <summary>
        /// Loads the Controls Setting specified in the Application and User contexts and applies them 
        /// to the Controls in the Control's Control Stack using Spring.NET's ConfigureObject
        /// </summary>
        /// <param name="rootControl">The root control object</param>
        public void LoadControlPreferences(Control rootControl)
        {
            IApplicationContext user = UserContext;

            foreach (Component component in new ControlRecursingEnumerable(rootControl))
            {
                String name = component.Name();
                if (name == null)
                {
                    continue;
                }

                // Defaults are applied first so that user values set afterwards override them.
                if (DefaultsContext.ContainsObject(name))
                {
                    DefaultsContext.ConfigureObject(component, name);
                }

                // Objects may not be registered in the User Context yet
                if (user != null && user.ContainsObject(name))
                {
                    user.ConfigureObject(component, name);
                }
            }
        }

        /// <summary>
        /// Writes a Control's settings to the User Settings file
        /// </summary>
        public void SaveControlPreferences(Control rootControl)
        {
            // This is a direct cast, so a context of another type throws rather than reaching the
            // null check; only a null context hits the check.
            AbstractApplicationContext c = (AbstractApplicationContext)DefaultsContext;
            if (c == null)
            {
                System.Console.Error.WriteLine("Error saving preferences, Defaults Context unable to act as an object registry");
                return;
            }

            foreach (Component component in new ControlRecursingEnumerable(rootControl))
            {
                String name = component.Name();
                // Only objects with a definition in the defaults context are saved, and only
                // properties that definition lists.
                if (name != null && c.ContainsObjectDefinition(name))
                {
                    WriteObjectToUser(component, name, c.GetObjectDefinition(name));
                }
            }

            SaveUserXml();
            // Cleared so the next UserContext read reloads the file just written.
            _userContext = null;
        }

        protected void WriteObjectToUser(object obj, string name, IObjectDefinition definition)
        {
            XmlDocument doc = UserXml;

            //search for object in XML
            XmlElement objElement = null;
            // Comments and other non-element children are skipped.
            foreach (XmlElement element in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                if (name == element.GetAttribute("name"))
                {
                    objElement = element;
                    break;
                }
            }

            //create element if one does not exist
            if (objElement == null)
            {
                objElement = doc.CreateElement("object", SPRING_NAMESPACE);
            }

            // Existing properties and attributes are wiped, so the element holds only values
            // listed in the defaults.
            objElement.RemoveAll();

            Type type = obj.GetType();

            objElement.SetAttribute("name", name);
            // Assembly-qualified type so Spring can resolve the type when reading the file back.
            objElement.SetAttribute("type", type.FullName + ", " + type.Assembly.GetName().Name);

            foreach (PropertyValue pv in definition.PropertyValues)
            {
                //if runtime object does not expose this value, ignore it
                PropertyInfo runtimeProperty = type.GetProperty(pv.Name);
                if (runtimeProperty == null)
                {
                    continue;
                }

                // The value is written with ToString, so types whose text form Spring cannot
                // convert back will not load.
                object value = runtimeProperty.GetValue(obj, BINDING_FLAGS, null, null, System.Globalization.CultureInfo.InvariantCulture);
                if (value == null)
                {
                    continue;
                }

                XmlElement property = doc.CreateElement("property", SPRING_NAMESPACE);
                property.SetAttribute("name", pv.Name);
                property.SetAttribute("value", value.ToString());

                objElement.AppendChild(property);
            }

            // An element with no non-null properties is not added; an existing element already in
            // the document stays in place.
            if (objElement.HasChildNodes)
            {
                doc.DocumentElement.AppendChild(objElement);
            }
        }

        protected void InsureUserFile()
        {
            if (_userXml == null)
            {
                _userXml = new XmlDocument();
                // No resolver means external DTDs and entities are not fetched on load.
                _userXml.XmlResolver = null;
            }

            if (System.IO.File.Exists(_userFileName))
            {
                if (_userXml.DocumentElement == null)
                {
                    _userXml.Load(_userFileName);
                }
            }
            else
            {
                _userXml.AppendChild(_userXml.CreateXmlDeclaration("1.0", "UTF-8", null));

                XmlElement root = _userXml.CreateElement("objects", SPRING_NAMESPACE);

                // xmlns="http://www.springframework.net" 
                XmlAttribute defaultNamespace = _userXml.CreateAttribute("xmlns", "http://www.w3.org/2000/xmlns/");
                defaultNamespace.Value = SPRING_NAMESPACE;
                root.Attributes.Append(defaultNamespace);

                // xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" 
                XmlAttribute instanceNamespace = _userXml.CreateAttribute("xmlns", "xsi", "http://www.w3.org/2000/xmlns/");
                instanceNamespace.Value = "http://www.w3.org/2001/XMLSchema-instance";
                root.Attributes.Append(instanceNamespace);

                XmlAttribute schemaLoc = _userXml.CreateAttribute("schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                // Pairs the namespace with its schema location for xsi:schemaLocation.
                schemaLoc.Value = "http://www.springframework.net \r\n" +
                                  "http://www.springframework.net/xsd/spring-objects.xsd";
                root.Attributes.Append(schemaLoc);

                // default-lazy-init="true" 
                root.SetAttribute("default-lazy-init", "true");

                _userXml.AppendChild(root);

                _userXml.Save(_userFileName);
            }
        }

        protected void SaveUserXml()
        {
            // Loads or creates the document when nothing was written to it during this save.
            UserXml.Save(_userFileName);
        }
    }
}
