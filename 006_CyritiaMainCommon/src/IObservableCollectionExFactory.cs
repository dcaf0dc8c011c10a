/*
 * Creates ObservableCollectionEx instances from a list, from an enumerable or from nothing. A
 * second factory creates ObservableCollectionWithDictionaryEx, whose element type must implement
 * IKeyProvider.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Common
{
    public interface IObservableCollectionExFactory
    {

        ObservableCollectionEx<T> Create<T>(List<T> list);
        ObservableCollectionEx<T> Create<T>(IEnumerable<T> collection);

        ObservableCollectionEx<T> Create<T>();
    }

    public interface IObservableCollectionWithDictionaryExFactory
    {
        ObservableCollectionWithDictionaryEx<T> Create<T>() where T : IKeyProvider;
    }
}
