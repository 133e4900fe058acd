// Stand-in for NGUI's BetterList<T>: a growing list with a public size.
using System.Collections.Generic;

public class BetterList<T>
{
    private readonly List<T> items = new List<T>();

    public int size { get { return items.Count; } }

    public T this[int i] { get { return items[i]; } }

    public void Add(T item) { items.Add(item); }
    public bool Contains(T item) { return items.Contains(item); }
}
