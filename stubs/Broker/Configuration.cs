// Stand-in for the broker client library (not the real library): connection specs and the local
// store that keeps them, written from this program's callers only. Part of a sign-in stand-in
// with no real security: Server and Port are labels, no socket is ever opened.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;

namespace GalvoZa.BMXNet.WinForm.Configuration
{
    /// <summary>
    /// A folder on this machine where the framework keeps its settings (the connection specs).
    /// </summary>
    public class LocalPersistentStore
    {
        private readonly string folder;

        private LocalPersistentStore(string folder)
        {
            this.folder = folder;
        }

        /// <summary>The folder itself (the flag's meaning is not known from the callers; ignored).</summary>
        public static LocalPersistentStore CreateIn(string path, bool option)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            return new LocalPersistentStore(path);
        }

        /// <summary>The folder relPath under a special folder (the flag is ignored).</summary>
        public static LocalPersistentStore CreateIn(Environment.SpecialFolder folder, string relPath, bool option)
        {
            string root = Environment.GetFolderPath(folder);
            string rel = (relPath ?? "").Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            return new LocalPersistentStore(Path.Combine(root, rel));
        }

        internal string Folder
        {
            get { return folder; }
        }

        /// <summary>The file of the connection specs of one scope ("" = no scope).</summary>
        internal string ConnectionFile(string scope)
        {
            string name = string.IsNullOrEmpty(scope) ? "ConnectionSpecs.xml" : "ConnectionSpecs." + scope + ".xml";
            return Path.Combine(folder, name);
        }
    }

    /// <summary>
    /// Where to find a server. Server, Port and NameSpace are labels only: the server stand-in
    /// runs in this process.
    /// </summary>
    public class RpmsConnectionSpec
    {
        private string nameSpace = "";

        public RpmsConnectionSpec()
        {
            Server = "";
            ReceiveTimeout = 60000;
            SendTimeout = 40000;
        }

        public string Server { get; set; }

        public int Port { get; set; }

        /// <summary>Never null (the callers call ToString on it).</summary>
        public string NameSpace
        {
            get { return nameSpace; }
            set { nameSpace = value ?? ""; }
        }

        /// <summary>Milliseconds; kept, not enforced by the in-process server.</summary>
        public int ReceiveTimeout { get; set; }

        /// <summary>Milliseconds; kept, not enforced by the in-process server.</summary>
        public int SendTimeout { get; set; }

        internal bool IsDefault { get; set; }

        public override string ToString()
        {
            string text = Server + ":" + Port.ToString(CultureInfo.InvariantCulture);
            if (nameSpace.Length > 0)
            {
                text += " (" + nameSpace + ")";
            }
            return text;
        }
    }

    /// <summary>The connection specs of a framework, saved in its store.</summary>
    public class ConnectionSettings
    {
        private readonly List<RpmsConnectionSpec> specs = new List<RpmsConnectionSpec>();
        private LocalPersistentStore store;
        private string scope = "";

        internal ConnectionSettings()
        {
        }

        public ICollection<RpmsConnectionSpec> ConnectionSpecs
        {
            get { return specs.AsReadOnly(); }
        }

        /// <summary>The spec marked default, else the first one, else null.</summary>
        public RpmsConnectionSpec DefaultConnectionSpec
        {
            get
            {
                foreach (RpmsConnectionSpec spec in specs)
                {
                    if (spec.IsDefault)
                    {
                        return spec;
                    }
                }
                return specs.Count > 0 ? specs[0] : null;
            }
        }

        public void AddConnectionSpec(RpmsConnectionSpec spec)
        {
            if (spec == null)
            {
                throw new ArgumentNullException("spec");
            }
            if (!specs.Contains(spec))
            {
                specs.Add(spec);
            }
        }

        /// <summary>Writes the specs to the store's file (nothing to do when no store was loaded).</summary>
        public void Save()
        {
            if (store == null)
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("ConnectionSpecs");
            doc.AppendChild(root);
            foreach (RpmsConnectionSpec spec in specs)
            {
                XmlElement e = doc.CreateElement("Spec");
                e.SetAttribute("Server", spec.Server ?? "");
                e.SetAttribute("Port", spec.Port.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("NameSpace", spec.NameSpace);
                e.SetAttribute("IsDefault", spec.IsDefault ? "true" : "false");
                root.AppendChild(e);
            }
            Directory.CreateDirectory(store.Folder);
            doc.Save(store.ConnectionFile(scope));
        }

        /// <summary>Makes spec the default one (adding it when missing).</summary>
        internal void MakeDefault(RpmsConnectionSpec spec)
        {
            AddConnectionSpec(spec);
            foreach (RpmsConnectionSpec s in specs)
            {
                s.IsDefault = ReferenceEquals(s, spec);
            }
        }

        /// <summary>Replaces the specs with those saved in the store's file of this scope.</summary>
        internal void Load(LocalPersistentStore newStore, string newScope)
        {
            store = newStore;
            scope = newScope ?? "";
            specs.Clear();
            string file = store.ConnectionFile(scope);
            if (!File.Exists(file))
            {
                return;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlNode node in doc.DocumentElement.SelectNodes("Spec"))
                {
                    XmlElement e = (XmlElement)node;
                    RpmsConnectionSpec spec = new RpmsConnectionSpec();
                    spec.Server = e.GetAttribute("Server");
                    int port;
                    if (int.TryParse(e.GetAttribute("Port"), NumberStyles.Integer, CultureInfo.InvariantCulture, out port))
                    {
                        spec.Port = port;
                    }
                    spec.NameSpace = e.GetAttribute("NameSpace");
                    spec.IsDefault = e.GetAttribute("IsDefault") == "true";
                    specs.Add(spec);
                }
            }
            catch (Exception ex)
            {
                // An unreadable file counts as no specs; the next Save rewrites it.
                Trace.WriteLine("Connection specs not read from " + file + ": " + ex.Message);
                specs.Clear();
            }
        }
    }
}
