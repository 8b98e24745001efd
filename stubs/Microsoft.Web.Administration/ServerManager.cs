// Stand-in for IIS's Microsoft.Web.Administration (no registry serves it, and IIS cannot run
// here). Like IIS it keeps sites, applications and application pools in an applicationHost.config
// file, here inetsrv/config/applicationHost.config beside the program: each object edits its
// element and CommitChanges writes the file. No web server is started (xsp4 serves the sites).
// Only the members that 013_WebUpdater calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public class ServerManager
    {
        readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "inetsrv", "config", "applicationHost.config");
        readonly XDocument doc;

        public ServerManager()
        {
            doc = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("configuration"));
            XElement host = Child(doc.Root, "system.applicationHost");
            Sites = new SiteCollection(Child(host, "sites"));
            ApplicationPools = new ApplicationPoolCollection(Child(host, "applicationPools"));
        }

        public SiteCollection Sites { get; private set; }
        public ApplicationPoolCollection ApplicationPools { get; private set; }

        public void CommitChanges()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            doc.Save(path);
        }

        internal static XElement Child(XElement parent, string name)
        {
            XElement e = parent.Element(name);
            if (e == null)
                parent.Add(e = new XElement(name));
            return e;
        }
    }

    public abstract class ConfigurationElement
    {
        internal XElement Element;

        internal string Get(string name) { return (string)Element.Attribute(name); }
        internal void Set(string name, object value) { Element.SetAttributeValue(name, value); }
    }

    public class ConfigurationElementCollectionBase<T> : IEnumerable<T> where T : ConfigurationElement, new()
    {
        readonly XElement parent;
        readonly string tag;
        readonly string key;

        internal ConfigurationElementCollectionBase(XElement parent, string tag, string key)
        {
            this.parent = parent;
            this.tag = tag;
            this.key = key;
        }

        List<T> Items { get { return parent.Elements(tag).Select(Wrap).ToList(); } }

        public int Count { get { return Items.Count; } }
        public T this[int index] { get { return Items[index]; } }

        // Null where no element has that key, as in IIS.
        public T this[string name]
        {
            get { return Items.FirstOrDefault(i => string.Equals(i.Get(key), name, StringComparison.OrdinalIgnoreCase)); }
        }

        public T CreateElement() { return Wrap(new XElement(tag)); }
        public T Add(T element) { parent.Add(element.Element); return element; }
        public void Remove(T element) { element.Element.Remove(); }

        internal T Wrap(XElement e) { T t = new T(); t.Element = e; return t; }

        public IEnumerator<T> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SiteCollection : ConfigurationElementCollectionBase<Site>
    {
        internal SiteCollection(XElement e) : base(e, "site", "name") { }
    }

    public class Site : ConfigurationElement
    {
        public string Name { get { return Get("name"); } }
        public ApplicationCollection Applications { get { return new ApplicationCollection(Element); } }

        // There is no IIS to start: the site is only marked to start with the server.
        public void Start() { Set("serverAutoStart", "true"); }
    }

    public class ApplicationCollection : ConfigurationElementCollectionBase<Application>
    {
        internal ApplicationCollection(XElement e) : base(e, "application", "path") { }
    }

    public class Application : ConfigurationElement
    {
        public string Path { get { return Get("path"); } set { Set("path", value); } }
        public string ApplicationPoolName { get { return Get("applicationPool"); } set { Set("applicationPool", value); } }
        public VirtualDirectoryCollection VirtualDirectories { get { return new VirtualDirectoryCollection(Element); } }
    }

    public class VirtualDirectoryCollection : ConfigurationElementCollectionBase<VirtualDirectory>
    {
        internal VirtualDirectoryCollection(XElement e) : base(e, "virtualDirectory", "path") { }
    }

    public class VirtualDirectory : ConfigurationElement
    {
        public string Path { get { return Get("path"); } set { Set("path", value); } }
        public string PhysicalPath { get { return Get("physicalPath"); } set { Set("physicalPath", value); } }
    }

    public class ApplicationPoolCollection : ConfigurationElementCollectionBase<ApplicationPool>
    {
        internal ApplicationPoolCollection(XElement e) : base(e, "add", "name") { }

        /// <summary>
        /// A name that is already in the collection is added again here without any error, whereas
        /// IIS refuses a duplicate collection entry with the same key.
        /// </summary>
        public ApplicationPool Add(string name)
        {
            ApplicationPool pool = CreateElement();
            pool.Set("name", name);
            return Add(pool);
        }
    }

    /// <summary>
    /// Each of these enums keeps only the one member the program uses, with the number IIS gives
    /// it; IIS defines more, such as the Classic pipeline mode and the ApplicationPoolIdentity
    /// identity type.
    /// </summary>
    public enum ProcessorAction { KillW3wp = 1 }
    public enum ManagedPipelineMode { Integrated = 0 }
    public enum ProcessModelIdentityType { NetworkService = 2 }

    public class ApplicationPool : ConfigurationElement
    {
        /// <summary>
        /// These pool, CPU and process model settings can only be set here, while IIS also lets
        /// them be read back; enum and bool values go into the file as their names and as true or
        /// false, the form IIS itself keeps.
        /// </summary>
        public bool AutoStart { set { Set("autoStart", value); } }
        public ManagedPipelineMode ManagedPipelineMode { set { Set("managedPipelineMode", value); } }
        public string ManagedRuntimeVersion { set { Set("managedRuntimeVersion", value); } }
        public bool Enable32BitAppOnWin64 { set { Set("enable32BitAppOnWin64", value); } }
        public ApplicationPoolCpu Cpu { get { return new ApplicationPoolCpu { Element = ServerManager.Child(Element, "cpu") }; } }
        public ApplicationPoolProcessModel ProcessModel { get { return new ApplicationPoolProcessModel { Element = ServerManager.Child(Element, "processModel") }; } }
    }

    public class ApplicationPoolCpu : ConfigurationElement
    {
        public ProcessorAction Action { set { Set("action", value); } }
    }

    public class ApplicationPoolProcessModel : ConfigurationElement
    {
        public ProcessModelIdentityType IdentityType { set { Set("identityType", value); } }
        public TimeSpan IdleTimeout { set { Set("idleTimeout", value.ToString()); } }
        public long MaxProcesses { set { Set("maxProcesses", value); } }
    }
}
