/*
 * Holds OfficeData keyed by OFF_Id in a sorted dictionary, so enumeration yields offices in
 * ascending id order. Add throws ArgumentException on a duplicate id, and the indexer throws
 * KeyNotFoundException for an unknown one.
 */
using System.Collections;

namespace Cyritia.Main.Common;

public class OfficeDataList : IEnumerable<OfficeData>
{
    private readonly SortedDictionary<int, OfficeData> _data = [];

    public OfficeData this[int OFF_Id] => _data[OFF_Id];

    public IEnumerator<OfficeData> GetEnumerator()
    {
        return _data.Values.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return _data.Values.GetEnumerator();
    }

    public int Count => _data.Count;

    public void Clear()
    {
        _data.Clear();
    }

    public void Add(OfficeData o)
    {
        _data.Add(o.OFF_Id, o);
    }
}
