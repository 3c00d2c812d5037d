// Stand-in for the Infragistics control library (not the real library): the shared base
// classes and the keyed collection every Infragistics.* collection of this stand-in builds on.
// Written from this program's callers only.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    public class SubObjectBase
    {
        public object Tag { get; set; }

        /// <summary>Raised when a property that changes what is shown is set.</summary>
        public event EventHandler SubObjectPropChanged;

        protected void NotifyPropChange()
        {
            SubObjectPropChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class KeyedSubObjectBase : SubObjectBase
    {
        private string key = string.Empty;

        public KeyedSubObjectBase() { }

        public KeyedSubObjectBase(string key) { this.key = key ?? string.Empty; }

        public virtual string Key
        {
            get { return key; }
            set { key = value ?? string.Empty; }
        }

        public override string ToString()
        {
            return Key;
        }
    }

    /// <summary>
    /// A list whose items can also be reached by key (case-insensitive, as the callers spell keys
    /// both ways). Indexing a key that is not there returns null.
    /// </summary>
    public class KeyedSubObjectsCollectionBase<T> : IEnumerable<T>, IList where T : class
    {
        protected readonly List<T> List = new List<T>();

        /// <summary>Raised after the items changed (added, removed, cleared).</summary>
        public event EventHandler CollectionChanged;

        protected virtual string KeyOf(T item)
        {
            var keyed = item as KeyedSubObjectBase;
            return keyed != null ? keyed.Key : null;
        }

        public int Count { get { return List.Count; } }

        public T this[int index] { get { return List[index]; } }

        public T this[string key]
        {
            get
            {
                int i = IndexOfKey(key);
                return i < 0 ? null : List[i];
            }
        }

        public int IndexOfKey(string key)
        {
            if (key == null) return -1;
            for (int i = 0; i < List.Count; i++)
                if (string.Equals(KeyOf(List[i]), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        public bool Exists(string key)
        {
            return IndexOfKey(key) >= 0;
        }

        /// <summary>An item, or the key of one.</summary>
        public bool Contains(object item)
        {
            return IndexOf(item) >= 0;
        }

        /// <summary>The index of an item, or of the item with the given key.</summary>
        public int IndexOf(object item)
        {
            var key = item as string;
            if (key != null) return IndexOfKey(key);
            var t = item as T;
            return t == null ? -1 : List.IndexOf(t);
        }

        public virtual T Add(T item)
        {
            InsertItem(List.Count, item);
            return item;
        }

        public void AddRange(T[] items)
        {
            foreach (var item in items) Add(item);
        }

        public void AddRange(object[] items)
        {
            foreach (var item in items) Add((T)item);
        }

        public void Insert(int index, T item)
        {
            InsertItem(index, item);
        }

        public void Remove(T item)
        {
            int i = List.IndexOf(item);
            if (i >= 0) RemoveAt(i);
        }

        public void RemoveAt(int index)
        {
            T item = List[index];
            List.RemoveAt(index);
            OnRemoved(item);
            OnChanged();
        }

        public void Clear()
        {
            var old = List.ToArray();
            List.Clear();
            foreach (var item in old) OnRemoved(item);
            OnChanged();
        }

        protected virtual void InsertItem(int index, T item)
        {
            if (item == null) throw new ArgumentNullException("item");
            string key = KeyOf(item);
            if (!string.IsNullOrEmpty(key) && Exists(key))
                throw new ArgumentException("Key already exists: " + key);
            List.Insert(index, item);
            OnAdded(item);
            OnChanged();
        }

        protected virtual void OnAdded(T item) { }

        protected virtual void OnRemoved(T item) { }

        protected void OnChanged()
        {
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public T[] ToArray()
        {
            return List.ToArray();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return new List<T>(List).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        // IList, so that designers and binding can treat the collection as a list.
        object IList.this[int index] { get { return List[index]; } set { throw new NotSupportedException(); } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        int IList.Add(object value) { Add((T)value); return List.Count - 1; }
        void IList.Insert(int index, object value) { Insert(index, (T)value); }
        void IList.Remove(object value) { Remove(value as T); }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)List).CopyTo(array, index); }
    }
}

namespace Infragistics.Shared.Serialization { internal static class NamespaceMarker { } }
