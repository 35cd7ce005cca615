// The engine's stand-in (see README): what its collections and errors share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml;

namespace FCEngine
{
    /// <summary>
    /// A list with the members every collection of the engine has: Count, Item, the "Element"
    /// indexer and enumeration; and the change event of the collections that declare
    /// ICollectionEvents_Event.
    /// </summary>
    public class ItemList<T> : IEnumerable
    {
        internal readonly List<T> items = new List<T>();

        internal ItemList()
        {
        }

        internal ItemList(IEnumerable<T> items)
        {
            this.items.AddRange(items);
        }

        public int Count
        {
            get { return items.Count; }
        }

        [IndexerName("Element")]
        public T this[int Index]
        {
            get
            {
                if (Index < 0 || Index >= items.Count)
                {
                    throw EngineError.Fail("Index " + Index + " is out of range 0.." + (items.Count - 1) + ".");
                }
                return items[Index];
            }
        }

        public T Item(int Index)
        {
            return this[Index];
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        private ICollectionEvents_OnCollectionChangedEventHandler collectionChanged;

        public void add_OnCollectionChanged(ICollectionEvents_OnCollectionChangedEventHandler handler)
        {
            collectionChanged += handler;
        }

        public void remove_OnCollectionChanged(ICollectionEvents_OnCollectionChangedEventHandler handler)
        {
            collectionChanged -= handler;
        }

        /// <summary>
        /// Reloaded when the whole content changed, else the item modified (a field's definition ID).
        /// </summary>
        internal void RaiseCollectionChanged(bool reloaded, IntsCollection modified)
        {
            if (collectionChanged != null)
            {
                collectionChanged(reloaded, new IntsCollection(), new IntsCollection(), modified ?? new IntsCollection());
            }
        }
    }

    public class IntsCollection : ItemList<int>, IIntsCollection
    {
        internal IntsCollection(params int[] values)
            : base(values)
        {
        }

        public void Add(int Value)
        {
            items.Add(Value);
        }
    }

    static class EngineError
    {
        const int E_FAIL = unchecked((int)0x80004005);

        public static COMException Fail(string message)
        {
            return new COMException(message, E_FAIL);
        }

        /// <summary>
        /// The root element of one of the stand-in's XML files; what names the file in the errors.
        /// </summary>
        public static XmlElement LoadXml(string path, string what, string rootName)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.Load(LocalPath(path));
            }
            catch (Exception e)
            {
                throw Fail("Can't open " + what + " " + path + ": " + e.Message);
            }
            if (xml.DocumentElement.Name != rootName)
            {
                throw Fail("Can't open " + what + " " + path + ": it holds no " + rootName + ".");
            }
            return xml.DocumentElement;
        }

        /// <summary>
        /// The callers write Windows paths; the files are found with '/'.
        /// </summary>
        public static string LocalPath(string path)
        {
            return path.Replace('\\', '/');
        }
    }
}
