/*
 * Pairs an id with its ToString name and a display text; the collection finds items by a linear
 * scan on name or id, returning the first match or null.
 */
using System.Collections;
using System.Collections.Generic;

namespace Dalviria.Altalio
{
    /// <summary>
    /// A named value: Id is an enum member, Name is its name (what the files store), Text the
    /// display text.
    /// </summary>
    public class CNamedValue<TId>
    {
        public readonly TId Id;
        public readonly string Name;
        private readonly string m_strText;

        public CNamedValue(TId id, string strText)
        {
            this.Id = id;
            // For an enum id, ToString gives the member name, so Item(string) looks items up by
            // that name.
            this.Name = id.ToString();
            this.m_strText = strText;
        }

        public string Text { get => this.m_strText; }

        public override string ToString()
        {
            return this.m_strText;
        }
    }

    public class CNamedValueCollection<T, TId> : CollectionBase where T : CNamedValue<TId>
    {
        public void Add(T item)
        {
            this.List.Add(item);
        }

        public T Item(string strName)
        {
            foreach (T item in this)
            {
                if (strName == item.Name) return item;
            }
            return null;
        }

        public T Item(TId id)
        {
            foreach (T item in this)
            {
                // TId is unconstrained, so == cannot compile here; the default comparer does the
                // equality test.
                if (EqualityComparer<TId>.Default.Equals(id, item.Id)) return item;
            }
            return null;
        }
    }
}
