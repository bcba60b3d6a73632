// Stand-in for Silverlight 5's IsolatedStorageSettings: settings kept in memory for the run.
using System.Collections;
using System.Collections.Generic;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings : IEnumerable<KeyValuePair<string, object>>
    {
        static IsolatedStorageSettings applicationSettings, siteSettings;
        /// <summary>
        /// Values are never serialized here, so a value that the real Save could not write is still
        /// accepted.
        /// </summary>
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        IsolatedStorageSettings() { }

        public static IsolatedStorageSettings ApplicationSettings { get { return applicationSettings ?? (applicationSettings = new IsolatedStorageSettings()); } }

        public static IsolatedStorageSettings SiteSettings { get { return siteSettings ?? (siteSettings = new IsolatedStorageSettings()); } }

        public object this[string key]
        {
            get
            {
                if (key == null) throw new ArgumentNullException("key");
                return values[key];
            }
            set
            {
                if (key == null) throw new ArgumentNullException("key");
                values[key] = value;
            }
        }

        public int Count { get { return values.Count; } }

        public bool Contains(string key) { return values.ContainsKey(key); }

        public bool Remove(string key) { return values.Remove(key); }

        /// <summary>The values live in memory for the whole run, so there is nothing more to write.</summary>
        public void Save() { }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() { return values.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
