/*
 * Builds FormFlowInfo instances that share this factory's cache. The collection factory is wrapped
 * in Lazy, so it is resolved on the first Create call and the same instance is reused after that.
 * Each returned FormFlowInfo is empty until its Load is called.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Newtonsoft.Json;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Cyritia.Main.Common.CacheItems.Data;
public class FormFlowInfoFactory : IFormFlowInfoFactory
{
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly ICache _cache;

    public FormFlowInfoFactory(
        Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
        ICache cache)
    {
        _observableCollectionExFactory = observableCollectionExFactory;
        _cache = cache;
    }

    public FormFlowInfo Create()
    {
        return new FormFlowInfo(
            _observableCollectionExFactory.Value,
            _cache);
    }
}
