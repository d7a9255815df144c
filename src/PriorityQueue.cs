/*
 * Keeps items in an array-backed binary heap in which items that CompareTo ranks higher rise
 * toward index 0, so Top and Pop return the largest. Push appends and sifts up; Pop moves the last
 * item to the root and sifts down.
 */
using System;

public partial class PriorityQueue<T> where T : IComparable
{
    private T[] heap;

    public int Count { get; private set; }

    public PriorityQueue()
        : this(16)
    {
    }

    public PriorityQueue(int capacity)
    {
        heap = new T[capacity];
    }

    public void Push(T v)
    {
        if (Count >= heap.Length) Array.Resize(ref heap, Math.Max(1, Count * 2));
        heap[Count] = v;
        SiftUp(Count++);
    }

    public T Pop()
    {
        // Top throws on an empty queue before Count changes.
        var v = Top();
        heap[0] = heap[--Count];
        if (Count > 0) SiftDown(0);
        return v;
    }

    public T Top()
    {
        if (Count > 0)
            return heap[0];
        throw new InvalidOperationException("优先队列为空");
    }

    private void SiftUp(int n)
    {
        var v = heap[n];
        for (var n2 = n / 2; n > 0 && v.CompareTo(heap[n2]) > 0; n = n2, n2 /= 2) heap[n] = heap[n2];
        heap[n] = v;
    }
}
