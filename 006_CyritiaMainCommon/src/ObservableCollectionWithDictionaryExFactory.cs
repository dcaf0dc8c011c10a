/*
 * Creates empty keyed collections for any IKeyProvider type, passing along the global data and
 * logger the factory was built with.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common;

public class ObservableCollectionWithDictionaryExFactory(IGlobalData globalData, ICyritiaLogger cyritiaLogger) : IObservableCollectionWithDictionaryExFactory
{
    private readonly IGlobalData _globalData = globalData;
    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;

    public ObservableCollectionWithDictionaryEx<T> Create<T>() where T : IKeyProvider
    {
        return new ObservableCollectionWithDictionaryEx<T>(_globalData, _cyritiaLogger);
    }
}
