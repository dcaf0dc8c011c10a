/*
 * Builds ObservableCollectionEx instances with the logger and global data injected into the
 * factory, so callers supply only the items. The overloads match the collection's constructors.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common;

public class ObservableCollectionExFactory(ICyritiaLogger cyritiaLogger, IGlobalData globalData) : IObservableCollectionExFactory
{
    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
    private readonly IGlobalData _globalData = globalData;

    /// <summary>
    /// ObservableCollection copies the given list, so later changes to that list do not reach the
    /// collection.
    /// </summary>
    public ObservableCollectionEx<T> Create<T>(List<T> list)
    {
        return new ObservableCollectionEx<T>(_cyritiaLogger, _globalData, list);
    }

    public ObservableCollectionEx<T> Create<T>(IEnumerable<T> collection)
    {
        return new ObservableCollectionEx<T>(_cyritiaLogger, _globalData, collection);
    }

    public ObservableCollectionEx<T> Create<T>()
    {
        return new ObservableCollectionEx<T>(_cyritiaLogger, _globalData);
    }
}
