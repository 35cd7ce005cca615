// The engine's stand-in (see README): what its collections and errors share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    /// <summary>
    /// A list with the members every collection of the engine has: Count, Item, the "Element"
    /// indexer and enumeration.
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
    }

    static class EngineError
    {
        const int E_FAIL = unchecked((int)0x80004005);

        public static COMException Fail(string message)
        {
            return new COMException(message, E_FAIL);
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
