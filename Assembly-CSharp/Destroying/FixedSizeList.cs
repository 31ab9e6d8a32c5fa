#if UNITY_EDITOR
#define DEBUGGING
#endif
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Module1 = sylefenSerializer.Module1;

/// <summary>
/// FIFO collection.
/// </summary>
public class FixedSizeList<T> : List<T>
{
    private int _limit = 100;

    public FixedSizeList(int limit)
    {
        _limit = limit;
    }

    public int limit
    {
        get
        {
            return _limit;
        }
    }

    public new void Add(T item)
    {
        while (this.Count >= _limit)
            this.RemoveAt(0);
        base.Add(item);
    }
}
