/// <summary>
/// The other part of the heap: the same shape as SiftUp's parent n/2, so the child of 0 is 1 and
/// the children of n > 0 are 2n and 2n+1.
/// </summary>
public partial class PriorityQueue<T>
{
    private void SiftDown(int n)
    {
        var v = heap[n];
        for (var n2 = n == 0 ? 1 : n * 2; n2 < Count; n = n2, n2 = n * 2)
        {
            if (n > 0 && n2 + 1 < Count && heap[n2 + 1].CompareTo(heap[n2]) > 0) n2++;
            if (v.CompareTo(heap[n2]) >= 0) break;
            heap[n] = heap[n2];
        }
        heap[n] = v;
    }
}
