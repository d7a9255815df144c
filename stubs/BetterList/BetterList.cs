// Stand-in for NGUI's BetterList<T>: a growable list whose item count is the field-like `size`.
using System;

public class BetterList<T>
{
    public T[] buffer;
    public int size = 0;

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public void Add(T item)
    {
        if (buffer == null || size == buffer.Length) Array.Resize(ref buffer, Math.Max(32, size * 2));
        buffer[size++] = item;
    }

    public void Clear() { size = 0; }
}
